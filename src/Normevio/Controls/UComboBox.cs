/*
 * Wraps a WinForms ComboBox inside the captioned base control and passes its list, selection and
 * style properties straight through to the inner box, so from outside it is set up like a plain
 * ComboBox. The inner box is created with the field and handed to the base through AddInput in the
 * constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Normevio.Controls
{
    /// <summary>
    /// A combo box with its caption above it; SelectedValue can be bound.
    /// </summary>
    public class UComboBox : UCaptionedControl
    {
        private readonly ComboBox cb = new ComboBox();

        public event EventHandler SelectedIndexChanged;

        public UComboBox()
        {
            // Raises the event again with this control as sender, so handlers see the UComboBox
            // rather than the inner box; with no subscribers nothing happens.
            cb.SelectedIndexChanged += (s, e) => { if (SelectedIndexChanged != null) SelectedIndexChanged(this, e); };
            AddInput(cb);
        }

        /// <summary>
        /// Reads and writes the inner box's text, not the Text of this control.
        /// </summary>
        public string uText
        {
            get { return cb.Text; }
            set { cb.Text = value; }
        }

        public object DataSource
        {
            get { return cb.DataSource; }
            set { cb.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return cb.DisplayMember; }
            set { cb.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return cb.ValueMember; }
            set { cb.ValueMember = value; }
        }

        public int SelectedIndex
        {
            get { return cb.SelectedIndex; }
            set { cb.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return cb.SelectedItem; }
            set { cb.SelectedItem = value; }
        }

        /// <summary>
        /// Marked bindable so it can take part in data binding; the value is read through
        /// ValueMember from the selected item.
        /// </summary>
        [Bindable(true)]
        public object SelectedValue
        {
            get { return cb.SelectedValue; }
            set { cb.SelectedValue = value; }
        }

        public string SelectedText
        {
            get { return cb.SelectedText; }
            set { cb.SelectedText = value; }
        }

        public ComboBoxStyle uDropDownStyle
        {
            get { return cb.DropDownStyle; }
            set { cb.DropDownStyle = value; }
        }

        public int MaxDropDownItems
        {
            get { return cb.MaxDropDownItems; }
            set { cb.MaxDropDownItems = value; }
        }
    }
}
