/*
 * Edits the operator list kept in an operators.xml file. Download copies the file from a connected
 * portable device into the executable's folder, and Reload parses it into TOperator lists. A
 * BindingListView shows those lists in the grid and in the bound edit fields. Edits are only
 * flagged on each TOperator through NewRecord, IsChanged and Deleted, and Save writes the flagged
 * ones into the loaded XmlDocument and onto disk. Upload then copies the file back to the device.
 * Save and Search do nothing useful until a Download or Reload has created XmlDoc and the
 * BindingListView.
 */
using Equin.ApplicationFramework;
using PortableDevices;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Normevio.ServiceTool.BObjects.Operators;
using Normevio.ServiceTool.BObjects.Roles;
using Normevio.Instruments;
using System.Drawing;

namespace ServiceTool.Controls
{
    public partial class UCOperators : UserControl
    {
        public UCOperators()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Editable operators shown in the grid. Each Reload replaces the whole list, so unsaved
        /// flags are lost. btnNew adds entries and Save removes deleted ones.
        /// </summary>
        List<TOperator> Operators = new List<TOperator>();
        /// <summary>
        /// Filled through the out parameter of LoadOperators. These operators are never shown, but
        /// utbPassword_Validating treats their passwords as taken.
        /// </summary>
        List<TOperator> OperatorsSystem = new List<TOperator>();     
        /// <summary>
        /// Choices for ucbRole. AddRoles fills it once on Load, before Reload selects its first
        /// item.
        /// </summary>
        List<TRole> Roles = new List<TRole>();

        /// <summary>
        /// Idicator for changed status in user control - all operators are considered for change
        /// </summary>
        public bool IsTabChanged
        {
            // functionality:
            // – if Deleted or IsChanged is true for any operator status in user control is changed
            get
            {
                // Any flagged operator counts as a change. For example, a row added with New is
                // counted before Save, because btnNew_Click sets IsChanged.
                var changedOperators = Operators.Where(a => a.Deleted || a.IsChanged).ToList();
                if (changedOperators.Count == 0)
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Created by Reload and edited in place by Save, which writes it back to disk. It stays
        /// null until the first successful Reload.
        /// </summary>
        XmlDocument XmlDoc;

        /// <summary>
        /// Walks the device tree Storage Card, then DAL, then operators.xml, and downloads that
        /// file into the executable's directory. If the Storage Card or DAL folder is missing, a
        /// null dereference lands in the catch block.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            tssl.Text = "Downloading Operators. Please wait...";
            tssl.Invalidate();

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Program.ConnectPDev();

                var deviceStorage = (PDeviceFolder)Program.pdev.GetContents().Items.Where(f => f.Name == "Storage Card").FirstOrDefault();
                var folder = (PDeviceFolder)deviceStorage.Items.FirstOrDefault(ff => ff.Name == "DAL");

                // Find it
                var file = (PDeviceFile)folder.Items.FirstOrDefault(ff => ff.Name == "operators.xml");

                // The destination where to copy it
                var copyPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

                // Download it
                Program.pdev.DownloadFile(file, copyPath);

                // bError is read after the finally block to decide whether Reload runs. Reload
                // sits outside the try, so its exceptions are not caught here.
                bError = false;
                tssl.Text = "Database has been downloaded successfully.";
                tssl.BackColor = Color.LightGreen;
            }
            catch (Exception err)
            {
                bError = true;
                tssl.Text = "An error was detected during the database download. " + err.Message;
                tssl.BackColor = Color.Pink;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // effect :: - populate user control with new data
            if (!bError)
                Reload(); // function cleans valid. errors on user control   
        }
        
        /// <summary>
        /// Resets the role list, re-reads the XML file and rebuilds the view. SelectedIndex = 0
        /// needs a non-empty Roles list, which AddRoles ensures during Load.
        /// </summary>
        private void Reload()
        {
            ucbRole.DataSource = Roles;
            ucbRole.SelectedIndex = 0;

            XmlDoc = new XmlDocument();
            // A relative path, so it is resolved against the current working directory.
            XmlDoc.Load("operators.xml");

            // get data for user control
            Operators = TOperator.LoadOperators(XmlDoc, out OperatorsSystem);

            // populate user control with data
            Rebind();

            ep1.Clear(); //reset user control validation state = set valid
        }



        private void Rebind()
        {
            // Each call wraps the list in a new view, so any filter applied by Search is dropped
            // and every operator is shown again.
            bsOperators.DataSource = new BindingListView<TOperator>(Operators);
        }

        /// <summary>
        /// Add roles
        /// </summary>
        private void AddRoles()
        {
            // This guard stops repeated Load events from adding the three roles twice.
            if (Roles.Count > 0)
                return;
            TRole r = new TRole();
            r.Role = "Program";
            Roles.Add(r);
            r = new TRole();
            r.Role = "Reports";
            Roles.Add(r);
            r = new TRole();
            r.Role = "Sales";
            Roles.Add(r);
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                Reload();
            }
            catch (Exception err)
            {
                // No operators.xml yet, before the first download, lands here.
                tssl.Text = "An error was detected during the reload. " + err.Message;
                tssl.BackColor = Color.Pink;
            }
        }

        bool bError = false;

        private void UCOperators_Load(object sender, EventArgs e)
        {
            // Runtime setup such as device access and role filling is skipped inside the designer.
            if (this.DesignMode)
                return; //if in designer mode just return

            // effect :: - characterize columns in datagridview if changed in any of them
            dgvOperators.SetColumnsToPaintIfObjectIsChanged(new List<DataGridViewColumn> {
                dgv_role, dgv_userName, dgv_password, dgv_Column1   
            });

            AddRoles();

            // -> fill roles ucb
            ucbRole.DisplayMember = "Role";
            // The Role string is both shown and stored, so the SelectedValue binding writes the
            // role name into TOperator.Role.
            ucbRole.ValueMember = "Role";//role

        }

        private void ucbRole_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Repaints the grid so the edited role appears there.
            dgvOperators.Invalidate();
        }

        private void ucbRole_Leave(object sender, EventArgs e)
        {
            dgvOperators.Invalidate();
        }

        private void utbControl_Leave(object sender, EventArgs e)
        {
            // An empty grid has no current row, and indexing it would throw.
            if (dgvOperators.CurrentRow == null)
                return;
            dgvOperators.InvalidateRow(dgvOperators.CurrentRow.Index);
        }

        private void utbControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvOperators.CurrentRow == null)
                return;
            // Only Return forces the repaint; other keys wait for Leave.
            if (e.KeyCode == Keys.Return)
                dgvOperators.InvalidateRow(dgvOperators.CurrentRow.Index);
        }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Search((sender as TextBox).Text);//search
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search(tbSearch.Text); //search
        }

        /// <summary>
        /// Filters the current view in place with a predicate. A later Rebind or New clears the
        /// filter.
        /// </summary>
        private void Search(string s)
        {
            // Before the first Reload the DataSource is a Type, so this cast yields null and there
            // is nothing to search.
            var view = (bsOperators.DataSource as BindingListView<TOperator>);
            if (view == null)
                return;
            //Filters
            TOperatorFilters filter = new TOperatorFilters(s);
            view.ApplyFilter(filter.OperatorMatches);
        }

        //search class
        public class TOperatorFilters : Normevio.Interfaces.ASearchFilter 
        {
            public TOperatorFilters(string s) : base(s) { }

            public bool OperatorMatches(TOperator bv)
            {
                // Starts from the base class flag. Only when that flag is false and the text is
                // not empty are UserName, Role and Password tested, and one match in any of them
                // keeps the row.
                bool b = skipObjFilteringAndRetTrue;
                if (!b && !searchText.IsEmpty())
                {
                    b = Matches(bv.UserName) || Matches(bv.Role) || Matches(bv.Password);
                }
                return b;
            }
        }

        /// <summary>
        /// Appends a flagged new operator, rebuilds the view so the grid sees it, and selects it so
        /// the bound fields edit it. CurrentChanged is unhooked while the data source is swapped,
        /// so the swap does not raise it.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //add new operator
            TOperator ot = new TOperator();
            ot.NewRecord = true;   //indicator for new operator
            ot.IsChanged = true;   // change operator
            ot.Deleted = false;
            Operators.Add(ot);

            bsOperators.CurrentChanged -= bsOperators_CurrentChanged;
            bsOperators.DataSource = new BindingListView<TOperator>(Operators);
            bsOperators.CurrentChanged += bsOperators_CurrentChanged;
            // move to last row
            bsOperators.MoveLast();
            // MoveLast has just made the new row current, so CurrentRow is not null here.
            dgvOperators.InvalidateRow(dgvOperators.CurrentRow.Index);
        }

        private void bsOperators_CurrentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The password must parse as an int and must be unused. It may equal the value the current
        /// operator already holds. For example, if the current operator has 1234, typing 1234
        /// passes. Typing 5678 fails when another editable operator or any system operator has
        /// 5678. Setting e.Cancel keeps the focus in the field.
        /// </summary>
        private void utbPassword_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int realPasswd;
            if (!int.TryParse(utbPassword.uText, out realPasswd))
            {
                ep1.SetError(utbPassword, "Incorrect password.");
                utbPassword.Invalidate();
                e.Cancel = true;
                return;
            }
            // With no current operator there is nothing to compare against, so validation ends
            // here without setting or clearing an error.
            if (bsOperators.Current == null)
                return;
            int currPass = bsOperators.Current.To<TOperator>().Password;

            var onSameRows = Operators.FirstOrDefault(o => o.Password == int.Parse(utbPassword.uText) && o.Password != currPass);
            var onReadonlyRows = OperatorsSystem.FirstOrDefault(o => o.Password == int.Parse(utbPassword.uText));

            if (onSameRows != null || onReadonlyRows != null)
            {
                ep1.SetError(utbPassword, "Incorrect password.");
                e.Cancel = true;
                return;
            }
            e.Cancel = false;
            ep1.Clear();
        }

        /// <summary>
        /// Only flags the operator. Save removes it from the list and the XML, and until then the
        /// row stays in the grid.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (bsOperators.Current == null)
                return;

            var ot = bsOperators.Current.To<TOperator>();
            ot.Deleted = true;
            dgvOperators.InvalidateRow(dgvOperators.CurrentRow.Index);
        }

        /// <summary>
        /// After confirmation, this removes any existing operators.xml in the DAL folder and then
        /// copies the local file from the executable's directory into that folder.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(this, "This operation will replace original operators.xml.", "Operators upload", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (res == DialogResult.Cancel)
                return;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Program.ConnectPDev();

                var deviceStorage = (PDeviceFolder)Program.pdev.GetContents().Items.Where(f => f.Name == "Storage Card").FirstOrDefault();
                var deviceDALFolder = (PDeviceFolder)deviceStorage.Items.FirstOrDefault(ff => ff.Name == "DAL"); // Find it
                var file = (PDeviceFile)deviceDALFolder.Items.FirstOrDefault(ff => ff.Name == "operators.xml");

                // The source file
                var copyPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
                //The target
                if (file != null) Program.pdev.DeleteFile(file);
                Program.pdev.CopyFileToDevice("operators.xml", copyPath, deviceDALFolder);

                tssl.Text = "Operators.xml has been uploaded successfully.";
                tssl.BackColor = Color.LightGreen;

            }
            catch (Exception err)
            {
                tssl.Text = "An error was detected during the uploading. " + err.Message;
                tssl.BackColor = Color.Pink;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes each flagged operator into XmlDoc according to four cases, then saves the file
        /// and rebinds. A new row that is also deleted is only dropped from the list. A new row
        /// that is changed becomes an Operator element with Password, UserName and Role attributes.
        /// An existing row that is deleted has its element removed. An existing row that is changed
        /// gets its attributes overwritten.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvOperators.Rows.Count < 1)       //check for rows empty
                return;

            // ToList takes a snapshot, so the loop below can remove items from Operators without
            // breaking the enumeration.
            var changedOperators = Operators.Where(a => a.Deleted || a.IsChanged).ToList();
            if (changedOperators.Count == 0) //if no change detected
                return;

            // The changes go into the operators.xml that a download or reload has loaded.
            if (XmlDoc == null || XmlDoc.DocumentElement == null)
            {
                tssl.Text = "Download or reload the operators before saving.";
                tssl.BackColor = Color.Pink;
                return;
            }

            // //save
            foreach (var co in changedOperators)
            {
                if (co.NewRecord == true && co.Deleted == true) //remove new record if indicated for deleting
                {
                    Operators.Remove(co);
                }
                else if (co.NewRecord == true && co.IsChanged == true && co.Deleted == false)
                {
                    //if record is new and changed - write it to file
                    XmlNode node = XmlDoc.SelectSingleNode("ArrayOfOperator");

                    //creates operator node
                    XmlNode elem = XmlDoc.CreateElement("Operator"); //create xml element

                    //---##---
                    //creates attributes
                    XmlAttribute attr = XmlDoc.CreateAttribute("Password");
                    attr.Value = co.Password.ToString();
                    elem.Attributes.Append(attr);

                    attr = XmlDoc.CreateAttribute("UserName");
                    attr.Value = co.UserName;
                    elem.Attributes.Append(attr);

                    attr = XmlDoc.CreateAttribute("Role");
                    attr.Value = co.Role;
                    elem.Attributes.Append(attr);
                    //---##---

                    //add child element
                    node.AppendChild(elem);
                    //change indicator
                    co.NewRecord = false;
                    // SavedPassword records the password now stored in the file. Later saves
                    // locate the element by this value, because the Password property may be
                    // edited afterwards.
                    co.SavedPassword = co.Password;
                    co.IsChanged = false;
                }
                else if (co.NewRecord == false && co.Deleted == true) //operator is not new and marked for deleting - remove it
                {
                    var node = XmlDoc.SelectSingleNode("ArrayOfOperator");
                    // The element is matched on the password value last written to the file;
                    // utbPassword_Validating rejects a password that another operator in the list
                    // already holds.
                    var el = node.SelectSingleNode("/ArrayOfOperator/Operator[@Password='" + co.SavedPassword + "']");
                    node.RemoveChild(el);

                    Operators.Remove(co);
                }
                else if (co.NewRecord == false && co.IsChanged == true && co.Deleted == false)
                {   
                    //if record is not new and is changed            
                    var node0 = XmlDoc.SelectSingleNode("ArrayOfOperator");
                    // The element is located by the Password value the file holds, in the same
                    // decimal text form that is written on insert.
                    var el0 = node0.SelectSingleNode("/ArrayOfOperator/Operator[@Password='" + co.SavedPassword + "']");
                    el0.Attributes["UserName"].Value = co.UserName;
                    el0.Attributes["Role"].Value = co.Role;
                    el0.Attributes["Password"].Value = co.Password.ToString();
                    co.SavedPassword = co.Password;

                    co.IsChanged = false;
                }
            }
            // Writes to the relative path. Rebind then shows the list without the removed
            // operators and clears any filter.
            XmlDoc.Save("operators.xml");
            Rebind();
        }

        private void statusStrip1_Click(object sender, EventArgs e)
        {
            // A click on the status strip clears both the message and its color.
            tssl.Text = string.Empty;
            tssl.BackColor = System.Drawing.Color.Transparent;
        }
    }
}
