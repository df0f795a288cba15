/*
 * Tests the operators tab (UCOperators) and TOperator loading against a fixed four-operator XML.
 * Tab writes that XML as operators.xml into a fresh working folder, shows the tab on a form and
 * clicks Reload, after which bsOperators holds the three non-system operators. The tests then work
 * through the binding source, the password Validating handler, Search and Save, and read
 * operators.xml back to see what was written. Private handlers and fields are reached by name
 * through TestUtil.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Normevio.Instruments;
using Normevio.ServiceTool.BObjects.Operators;
using ServiceTool.Controls;
using Xunit;

namespace ServiceTool.Tests
{
    public class OperatorsTests
    {
        /// <summary>
        /// The Admin entry is the system operator, which stays out of the list; the other three
        /// fill the grid. Passwords 9999, 1111, 2222 and 3333 feed the validation and search
        /// checks.
        /// </summary>
        private const string Xml = "<ArrayOfOperator><Operator Password=\"9999\" UserName=\"SERVICE\" Role=\"Admin\" />"
            + "<Operator Password=\"1111\" UserName=\"AYSE\" Role=\"Program\" /><Operator Password=\"2222\" UserName=\"MEHMET\" Role=\"Reports\" />"
            + "<Operator Password=\"3333\" UserName=\"ZEYNEP\" Role=\"Sales\" /></ArrayOfOperator>";

        /// <summary>
        /// The tab on a shown form, loaded from operators.xml in a temporary working folder.
        /// </summary>
        private static UCOperators Tab(out Form form)
        {
            // The tab reads and writes operators.xml relative to the current directory, hence a
            // fresh temporary folder on each call.
            Directory.SetCurrentDirectory(TestUtil.TempDir());
            File.WriteAllText("operators.xml", Xml);
            form = new Form();
            UCOperators uc = new UCOperators { Dock = DockStyle.Fill };
            form.Controls.Add(uc);
            form.Show();
            // Lets the newly shown form process pending messages before and after Reload.
            Application.DoEvents();
            TestUtil.Click(uc, "btnReload_Click");
            Application.DoEvents();
            return uc;
        }

        private static BindingSource Bs(UCOperators uc)
        {
            return TestUtil.Get<BindingSource>(uc, "bsOperators");
        }

        /// <summary>
        /// Sets the text and calls the Validating handler directly with a fresh CancelEventArgs;
        /// Cancel set to true means the value was refused.
        /// </summary>
        private static bool PasswordRefused(UCOperators uc, string password)
        {
            TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbPassword").Text = password;
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            TestUtil.Call(uc, "utbPassword_Validating", null, e);
            return e.Cancel;
        }

        [Fact]
        public void AddEditDeleteAndSaveRoundTrip()
        {
            Form form;
            UCOperators uc = Tab(out form);
            using (form)
            {
                Assert.Equal(3, Bs(uc).Count);

                TestUtil.Click(uc, "btnNew_Click");
                // Calls the To extension method through reflection to get the new current row as a
                // TOperator; the same call is made directly further down.
                TOperator added = (TOperator)typeof(Normevio.Instruments.Extensions).GetMethod("To").MakeGenericMethod(typeof(TOperator)).Invoke(null, new[] { Bs(uc).Current });
                added.Password = 4444;
                added.UserName = "ALI";
                added.Role = "Sales";

                Bs(uc).Position = 0;
                // A second way in: the row's Object property holds the TOperator, which is edited
                // in place.
                TOperator ayse = Bs(uc).Current.GetType().GetProperty("Object").GetValue(Bs(uc).Current, null) as TOperator;
                ayse.Password = 5555;
                Bs(uc).Position = 1;
                Bs(uc).Current.To<TOperator>().Password = 6666;
                // The row whose password was just set to 6666 is deleted, so that edit never
                // reaches the file.
                TestUtil.Click(uc, "btnDelete_Click");
                Assert.True(uc.IsTabChanged);

                TestUtil.Click(uc, "btnSave_Click");
                Assert.False(uc.IsTabChanged);
                XmlDocument doc = new XmlDocument();
                doc.Load("operators.xml");
                string[] saved = doc.SelectNodes("//Operator").Cast<XmlElement>().Select(e => e.GetAttribute("Password") + e.GetAttribute("UserName")).ToArray();
                // Saved order is the system operator first, then the remaining operators, then the
                // added one. The deleted row is gone and the edits are kept, while the list itself
                // still shows only the three non-system operators.
                Assert.Equal(new[] { "9999SERVICE", "5555AYSE", "3333ZEYNEP", "4444ALI" }, saved);
                Assert.Equal(3, Bs(uc).Count);
            }
        }

        [Fact]
        public void PasswordMustBeANumberNotHeldByAnotherOperator()
        {
            Form form;
            UCOperators uc = Tab(out form);
            using (form)
            {
                Bs(uc).Position = 0;
                // Row 0 holds password 1111: non-numeric text and the passwords of other
                // operators, the system one included, are refused, while its own password or an
                // unused one passes.
                Assert.True(PasswordRefused(uc, "12a"));
                Assert.True(PasswordRefused(uc, "2222"));
                Assert.True(PasswordRefused(uc, "9999"));
                Assert.False(PasswordRefused(uc, "1111"));
                Assert.False(PasswordRefused(uc, "7777"));
            }
            using (Form empty = new Form())
            {
                UCOperators none = new UCOperators();
                empty.Controls.Add(none);
                empty.Show();
                // With nothing loaded there are no passwords to clash with, so the value passes.
                Assert.False(PasswordRefused(none, "1111"));
            }
        }

        [Fact]
        public void NothingLoadedYetIsReportedNotThrown()
        {
            // An empty working folder has no operators.xml, so Reload fails and reports in the
            // status label instead of throwing.
            Directory.SetCurrentDirectory(TestUtil.TempDir());
            using (Form form = new Form())
            {
                UCOperators uc = new UCOperators();
                form.Controls.Add(uc);
                form.Show();
                ToolStripStatusLabel tssl = TestUtil.Get<ToolStripStatusLabel>(uc, "tssl");
                TestUtil.Click(uc, "btnSearch_Click");
                TestUtil.Click(uc, "btnReload_Click");
                Assert.StartsWith("An error was detected during the reload.", tssl.Text);
                TestUtil.Click(uc, "btnNew_Click");
                // Save with nothing loaded only reports in the status label and writes no file.
                TestUtil.Click(uc, "btnSave_Click");
                Assert.Equal("Download or reload the operators before saving.", tssl.Text);
                Assert.False(File.Exists("operators.xml"));
            }
        }

        [Fact]
        public void SearchFiltersByNameRoleOrPassword()
        {
            Form form;
            UCOperators uc = Tab(out form);
            using (form)
            {
                // Selects a row that the filter will hide, to check that the grid's current row
                // resets to the first visible one.
                Bs(uc).Position = 2;
                // Matching ignores case and covers names, roles ("report") and passwords ("33");
                // an empty search brings back all three.
                TestUtil.Get<TextBox>(uc, "tbSearch").Text = "me";
                TestUtil.Click(uc, "btnSearch_Click");
                DataGridView grid = TestUtil.Get<DataGridView>(uc, "dgvOperators");
                Assert.Equal("MEHMET", grid.Rows.Cast<DataGridViewRow>().Single().Cells["dgv_userName"].Value);
                Assert.Equal(0, grid.CurrentRow.Index);
                TestUtil.Call(uc, "Search", "ze");
                Assert.Equal(1, Bs(uc).Count);
                TestUtil.Call(uc, "Search", "report");
                Assert.Equal(1, Bs(uc).Count);
                TestUtil.Call(uc, "Search", "33");
                Assert.Equal(1, Bs(uc).Count);
                TestUtil.Call(uc, "Search", "");
                Assert.Equal(3, Bs(uc).Count);
            }
        }

        [Fact]
        public void LoadOperatorsKeepsSystemOperatorsApart()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Xml);
            List<TOperator> system;
            // Ordinary operators are returned and the Admin one comes out through system; freshly
            // loaded operators start unchanged.
            List<TOperator> ops = TOperator.LoadOperators(doc, out system);
            Assert.Equal(new[] { "AYSE", "MEHMET", "ZEYNEP" }, ops.Select(o => o.UserName));
            Assert.Equal("SERVICE", system.Single().UserName);
            Assert.False(ops.Any(o => o.IsChanged));
        }
    }
}
