/*
 * Checks the Turkish translation layer: a tab-separated file in code page 1254 loads pairs of
 * English and Turkish text, Tr looks texts up while Turkish.On is set, and TranslateChildren walks
 * a control tree. Each test sets the static Turkish.On flag and resets it in a finally block.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using ServiceTool.Properties;
using Xunit;

namespace ServiceTool.Tests
{
    public class TurkishTests
    {
        private static readonly Encoding cp1254 = Encoding.GetEncoding(1254);

        /// <summary>
        /// Each line is the English text, a tab, then the Turkish text; it is written and read in
        /// the same encoding so Turkish letters survive.
        /// </summary>
        private static void Load(string lines)
        {
            string file = Path.Combine(TestUtil.TempDir(), "tr_st.txt");
            File.WriteAllText(file, lines, cp1254);
            Turkish.LoadTranslationFile(file, cp1254);
        }

        [Fact]
        public void TrTranslatesOnlyWithTheSettingOnAndNotesMissingTextsOnce()
        {
            // Untranslated texts go to to_translate.txt in the current directory, so a fresh
            // directory keeps that file to this test.
            Directory.SetCurrentDirectory(TestUtil.TempDir());
            Load("Open receipt\tFiş aç\r\nŞifre test\tŞİFRE ğüşıöç\r\n");
            Turkish.On = false;
            Settings.Default.Turkish = true;
            // The setting alone does not translate; Turkish.On must also be set.
            Assert.Equal("Open receipt", Turkish.Tr("Open receipt"));
            Turkish.On = true;
            try
            {
                Assert.Equal("Fiş aç", Turkish.Tr("Open receipt"));
                // The Turkish text has no entry of its own and comes back unchanged.
                Assert.Equal("Fiş aç", Turkish.Tr(Turkish.Tr("Open receipt")));
                Assert.Equal("ŞİFRE ğüşıöç", Turkish.Tr("Şifre test"));
                // A missing text is returned as is and noted only once, though asked for twice.
                Assert.Equal("Not translated yet", Turkish.Tr("Not translated yet"));
                Assert.Equal("Not translated yet", Turkish.Tr("Not translated yet"));
                Assert.Equal(new[] { "Not translated yet" }, File.ReadAllLines("to_translate.txt", cp1254));
            }
            finally
            {
                Settings.Default.Turkish = false;
                Turkish.On = false;
            }
            Assert.Throws<FileNotFoundException>(() => Turkish.LoadTranslationFile("missing.txt", Encoding.UTF8));
        }

        [Fact]
        public void TranslateChildrenReachesNestedCaptionsItemsAndHeadersButNotInput()
        {
            // The TextBox holds typed input, so its text is left although an entry exists; nested
            // captions, tool strip items, grid headers and tab pages are translated.
            Load("Caption\tBaşlık\r\nPress\tBas\r\nItem\tÖğe\r\nHeader\tSütun\r\nPage\tSayfa\r\nTyped\tYazılan\r\n");
            Form form = new Form();
            GroupBox group = new GroupBox { Text = "Caption" };
            group.Controls.Add(new Button { Text = "Press" });
            TextBox box = new TextBox { Text = "Typed" };
            group.Controls.Add(box);
            Panel panel = new Panel();
            panel.Controls.Add(group);
            form.Controls.Add(panel);
            ToolStrip strip = new ToolStrip();
            strip.Items.Add(new ToolStripButton("Item"));
            form.Controls.Add(strip);
            DataGridView grid = new DataGridView();
            grid.Columns.Add("c", "Header");
            form.Controls.Add(grid);
            TabControl tabs = new TabControl();
            tabs.TabPages.Add(new TabPage("Page"));
            form.Controls.Add(tabs);

            Turkish.On = true;
            try
            {
                form.TranslateChildren();
            }
            finally
            {
                Turkish.On = false;
            }
            Assert.Equal("Başlık", group.Text);
            Assert.Equal("Bas", group.Controls[0].Text);
            Assert.Equal("Typed", box.Text);
            Assert.Equal("Öğe", strip.Items[0].Text);
            Assert.Equal("Sütun", grid.Columns[0].HeaderText);
            Assert.Equal("Sayfa", tabs.TabPages[0].Text);
        }
    }
}
