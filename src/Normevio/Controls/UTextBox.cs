using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Normevio.Controls
{
    /// <summary>
    /// What a UTextBox lets the user type: anything, digits only, or a number with up to two
    /// decimals.
    /// </summary>
    public enum Digits
    {
        None = 0,
        Numbers = 1,
        Two = 2
    }

    /// <summary>
    /// A text box with its caption above it. Text is the box's text; keys and edits of the box
    /// reach the handlers of this control.
    /// </summary>
    public class UTextBox : UserControl
    {
        private readonly Label label = new Label();
        protected readonly TextBox tb = new TextBox();

        public UTextBox()
        {
            label.AutoSize = true;
            label.Location = new Point(0, 0);
            tb.Location = new Point(0, 15);
            tb.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            tb.Width = Width;
            tb.TextChanged += (s, e) => OnTextChanged(e);
            tb.KeyDown += (s, e) => OnKeyDown(e);
            tb.KeyPress += tb_KeyPress;
            Controls.Add(label);
            Controls.Add(tb);
            Size = new Size(150, 36);
        }

        /// <summary>
        /// Raised before the data binding takes the text, so a handler that cancels keeps the bound
        /// object unchanged.
        /// </summary>
        public new event CancelEventHandler Validating;

        protected override void OnValidating(CancelEventArgs e)
        {
            if (Validating != null)
                Validating(this, e);
            if (!e.Cancel)
                base.OnValidating(e);
        }

        public string uLText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        [Browsable(true)]
        [Bindable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tb.Text; }
            set { tb.Text = value; }
        }

        /// <summary>
        /// The entered text.
        /// </summary>
        public string uText
        {
            get { return tb.Text; }
            set { tb.Text = value; }
        }

        public int MaxLength
        {
            get { return tb.MaxLength; }
            set { tb.MaxLength = value; }
        }

        public short MinLength { get; set; }
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        public bool ShowEmpty { get; set; }
        public bool CodeEnabled { get; set; }
        public bool CodeVisible { get; set; }
        public bool ResetStateEvenIfNoPermsSet { get; set; }
        public object BindingObject { get; set; }

        /// <summary>
        /// The binding the control was designed with; the designer adds it to DataBindings.
        /// </summary>
        public Binding DataBind { get; set; }

        public bool ReadOnly
        {
            get { return tb.ReadOnly; }
            set { tb.ReadOnly = value; }
        }

        public Color TbBackColor
        {
            get { return tb.BackColor; }
            set { tb.BackColor = value; }
        }

        public Digits uDigs { get; set; }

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

        private void tb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || uDigs == Digits.None || char.IsDigit(e.KeyChar))
                return;
            // Digits.Two also takes one decimal separator.
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (uDigs == Digits.Two && e.KeyChar.ToString() == sep && !tb.Text.Contains(sep))
                return;
            e.Handled = true;
        }
    }
}
