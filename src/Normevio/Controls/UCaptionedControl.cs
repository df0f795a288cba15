using System.Drawing;
using System.Windows.Forms;

namespace Normevio.Controls
{
    /// <summary>
    /// What the captioned Normevio controls share: the caption above the input and the designer
    /// settings.
    /// </summary>
    public class UCaptionedControl : UserControl
    {
        private readonly Label label = new Label();

        public UCaptionedControl()
        {
            label.AutoSize = true;
            label.Location = new Point(0, 0);
            Controls.Add(label);
            Size = new Size(150, 36);
        }

        /// <summary>
        /// Places the input under the caption, across the control.
        /// </summary>
        protected void AddInput(Control input)
        {
            input.Location = new Point(0, 15);
            input.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            input.Width = Width;
            input.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(input);
        }

        /// <summary>
        /// When a sibling's input fails its validation as this control is entered, Mono makes that
        /// sibling this control's active control; focus then goes back to it instead of activating
        /// it here, where it is not a child.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_SETFOCUS = 7;
            if (m.Msg == WM_SETFOCUS && ActiveControl != null && !Contains(ActiveControl))
                ActiveControl.Select();
            else
                base.WndProc(ref m);
        }

        public string uLText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public bool CodeEnabled { get; set; }
        public bool CodeVisible { get; set; }
        public bool ResetStateEvenIfNoPermsSet { get; set; }
        public object BindingObject { get; set; }

        /// <summary>
        /// The binding the control was designed with; the designer adds it to DataBindings.
        /// </summary>
        public Binding DataBind { get; set; }

        public bool UEnabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        public bool UVisible
        {
            get { return Visible; }
            set { Visible = value; }
        }
    }
}
