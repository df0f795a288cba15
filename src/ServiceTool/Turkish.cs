using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ServiceTool
{
    /// <summary>
    /// Turkish texts of the program. A translation file holds one text a line: the English text,
    /// a tab, then the Turkish text. The to-translate file holds one English text a line that is
    /// still waiting for its translation. Empty lines are skipped.
    /// </summary>
    public static class Turkish
    {
        private static readonly Dictionary<string, string> translations = new Dictionary<string, string>();
        private static readonly HashSet<string> toTranslate = new HashSet<string>();

        public static string ToTranslateFile = "to_translate.txt";

        /// <summary>
        /// The Turkish setting as the program started: a change of the setting acts at the next start.
        /// </summary>
        public static bool On = Properties.Settings.Default.Turkish;

        public static void LoadTranslationFile(string file, Encoding encoding)
        {
            foreach (string line in File.ReadAllLines(file, encoding))
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                    translations[line.Substring(0, tab)] = line.Substring(tab + 1);
            }
        }

        public static void LoadToTranslateFile(string file, Encoding encoding)
        {
            foreach (string line in File.ReadAllLines(file, encoding))
            {
                if (line.Length > 0)
                    toTranslate.Add(line);
            }
        }

        /// <summary>
        /// The Turkish text while On and a translation exists, else the text itself. A text without
        /// a translation that is not a translation itself is noted once for translating.
        /// </summary>
        public static string Tr(string text)
        {
            if (!On || string.IsNullOrWhiteSpace(text))
                return text;
            string tr;
            if (translations.TryGetValue(text, out tr))
                return tr;
            if (!translations.ContainsValue(text) && toTranslate.Add(text) && Program.LOG)
                File.AppendAllText(ToTranslateFile, text.Replace("\r", "").Replace("\n", " ") + "\r\n", Program.Enc);
            return text;
        }

        /// <summary>
        /// Translates the captions of all child controls, their tool strip items and grid column
        /// headers; what the user types is left alone.
        /// </summary>
        public static void TranslateChildren(this Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c is Label || c is ButtonBase || c is GroupBox || c is TabPage)
                    c.Text = Tr(c.Text);
                ToolStrip ts = c as ToolStrip;
                if (ts != null)
                    TranslateItems(ts.Items);
                DataGridView dgv = c as DataGridView;
                if (dgv != null)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                        col.HeaderText = Tr(col.HeaderText);
                }
                c.TranslateChildren();
            }
        }

        private static void TranslateItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                if (!(item is ToolStripTextBox || item is ToolStripComboBox))
                    item.Text = Tr(item.Text);
                item.ToolTipText = Tr(item.ToolTipText);
                ToolStripDropDownItem dd = item as ToolStripDropDownItem;
                if (dd != null)
                    TranslateItems(dd.DropDownItems);
            }
        }
    }
}
