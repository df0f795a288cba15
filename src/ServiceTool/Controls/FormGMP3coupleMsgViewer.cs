using System;
using System.Windows.Forms;
using GMP3Coupling;

namespace ServiceTool.Controls
{
    /// <summary>
    /// Shows GMP3 messages as text, or serves as the coupling log window. pcIsServer names the
    /// side of the link the PC was on when the messages went.
    /// </summary>
    public partial class FormGMP3coupleMsgViewer : Form
    {
        public FormGMP3coupleMsgViewer(bool pcIsServer)
        {
            InitializeComponent();
            this.Text = "GMP3 coupling log";
        }

        public FormGMP3coupleMsgViewer(GMP3CouplingMessage message, bool pcIsServer)
            : this(new GMP3CouplingMessage[] { message }, pcIsServer)
        {
        }

        public FormGMP3coupleMsgViewer(GMP3CouplingMessage[] messages, bool pcIsServer)
            : this(pcIsServer)
        {
            this.Text = "GMP3 messages";
            Add("PC side of the link: " + (pcIsServer ? "server" : "client"));
            for (int i = 0; i < messages.Length; i++)
            {
                Add("");
                Add(messages[i] == null ? "Message not available." : messages[i].ToString());
            }
        }

        public void Add(string line)
        {
            tbLog.AppendText(line + Environment.NewLine);
        }

        public void Add(string caption, string text)
        {
            Add(caption + " " + text);
        }

        /// <summary>
        /// The log window is kept for the next coupling, so closing only hides it.
        /// </summary>
        private void FormGMP3coupleMsgViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !Modal)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
