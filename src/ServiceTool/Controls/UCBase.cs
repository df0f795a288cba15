/*
 * Gives each list tab a shared tool strip and status line. Every tool strip button calls one
 * virtual method, which does nothing here until a derived tab overrides it. Derived tabs report
 * progress through SetInfo, SetError, SetSuccess and StartLoading, and all four end in SetStatus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceTool.Controls
{
    /// <summary>
    /// Base of the list tabs: a tool strip whose buttons call the virtual New, Delete, OpenFile,
    /// Save and UploadToDevice, and a status strip for messages.
    /// </summary>
    public partial class UCBase : UserControl
    {
        public UCBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty here, so a button does nothing on a tab that does not override its method.
        /// </summary>
        public virtual void New()
        {
        }

        public virtual void Delete()
        {
        }

        public virtual void OpenFile()
        {
        }

        public virtual void Save()
        {
        }

        public virtual void UploadToDevice()
        {
        }

        private void tsbNew_Click(object sender, EventArgs e)
        {
            New();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void tsbOpen_Click(object sender, EventArgs e)
        {
            OpenFile();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void tsbUpload_Click(object sender, EventArgs e)
        {
            UploadToDevice();
        }

        private void statusStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // A click anywhere on the status strip clears the message and its color.
            SetInfo("");
        }

        private void SetStatus(string text, Color color)
        {
            // Line breaks become spaces so a message of several lines fits the one status label.
            tssl.Text = Turkish.Tr(Turkish.Tr(text).Replace("\r", " ").Replace("\n", " "));
            tssl.BackColor = color;
            // Refresh paints at once, so the message shows even when the caller then blocks the UI
            // thread with a long job.
            statusStrip1.Invalidate();
            statusStrip1.Refresh();
        }

        protected void SetError(string text)
        {
            SetStatus(text, Color.Pink);
        }

        protected void SetInfo(string text)
        {
            SetStatus(text, Color.Transparent);
        }

        protected void SetSuccess(string text)
        {
            SetStatus(text, Color.LightGreen);
        }

        /// <summary>
        /// Shows the message and the wait cursor for a long job.
        /// </summary>
        protected void StartLoading(string text)
        {
            SetInfo(text);
            // The wait cursor lasts only until the form handles messages again, so it needs no
            // reset after the job.
            Cursor.Current = Cursors.WaitCursor;
        }

        private void UCBase_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, so the designer never sees or saves translated texts.
            if (!DesignMode && Turkish.On)
                this.TranslateChildren();
        }
    }
}
