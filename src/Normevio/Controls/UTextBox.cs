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
    public class UTextBox : UCaptionedControl
    {
        private readonly TextBox tb = new TextBox();

        public UTextBox()
        {
            tb.TextChanged += (s, e) => OnTextChanged(e);
            tb.KeyPress += tb_KeyPress;
            AddInput(tb);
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
