/*
 * A Windows Forms user control that shows the local file system and a portable device side by
 * side. It copies single files in either direction, creates and deletes folders and files on both
 * sides, and keeps an editable list of file transfers. Each row of that list has a source (From),
 * a destination folder on the device (To) and a Status. The list is held in listTransfer, shown in
 * dgvTransferList through bsTransfer, saved and loaded as XML, and run as one batch by
 * UploadToDevice. The PC tree loads lazily, one level ahead of what is expanded. The device tree
 * is rebuilt in full on each refresh. Both the batch upload and the device refresh connect
 * Program.pdev at the start, then disconnect and dispose it in a finally block.
 */
using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using PortableDevices;
	using ServiceTool.Controls;
	using Normevio.ServiceTool.BObjects;
	
	namespace ServiceTool.Controls
	{
    /// <summary>
    /// File transfer control between PC and portable device
    /// </summary>
    public class UCFileTransferBB : UCBase
    {
            #region [ Variables ]

            /// <summary>
            /// Rows of the transfer list. LoadXml replaces this instance with a new one, so it must
            /// then point bsTransfer back at the current instance, or the grid keeps showing the
            /// old rows.
            /// </summary>
            private BindingList<FileTransfer> listTransfer = new BindingList<FileTransfer>();
            private IContainer components;
            private SplitContainer splitContainer1;
            private Button butRefreshPcTree;
            private Label label1;
            private Button butDeletePc;
            private TreeView treePC;
            private Button butNewFolderPc;
            private Button butUpload;
            private Button butRefreshPdTree;
            private Label label2;
            private Button butDeletePD;
            private Button butNewFolderPD;
            private TreeView treePD;
            private Button butDownload;
            private ImageList treeImages;
            private DataGridView dgvTransferList;
            private Button butPCtoList;
            private Button butBBtoList;
            /// <summary>
            /// Binds listTransfer to the grid. The grid's DataSource is only set in New and
            /// LoadXml, so no rows show until one of them runs.
            /// </summary>
            public BindingSource bsTransfer;
            private DataGridViewTextBoxColumn dgvColFrom;
            private DataGridViewTextBoxColumn dgvColStatus;
            private DataGridViewTextBoxColumn dgvColTo;

            #endregion

            #region [ Constructors ]

            public UCFileTransferBB()
            {
                this.InitializeComponent();

                // These handlers give the PC tree lazy loading: expanding a node fills its child
                // folders, and collapsing trims them again.
                this.treePC.BeforeExpand += this.treePC_BeforeExpand;
                this.treePC.BeforeCollapse += this.treePC_BeforeCollapse;

                // The PC roots are built at construction, so the tree is usable before any
                // refresh.
                this.LoadTreePcRoots();

                this.bsTransfer.DataSource = this.listTransfer;
                // Maps the designer columns to the FileTransfer properties of the same names.
                // Turning auto-generation off keeps the grid to these three columns, in the order
                // From, Status, To.
                this.dgvColFrom.DataPropertyName = "From";
                this.dgvColTo.DataPropertyName = "To";
                this.dgvColStatus.DataPropertyName = "Status";
                this.dgvTransferList.AutoGenerateColumns = false;
            }

            #endregion

            #region [ Public Methods ]

            /// <summary>
            /// Uploads all files from the transfer list to the portable device.
            /// </summary>
            public override void UploadToDevice()
            {
                // Statuses from an earlier run are cleared first, so every row starts the run as
                // None.
                foreach (FileTransfer transfer in this.listTransfer)
                {
                    transfer.Status = FileTransferStatus.None;
                }

                // The whole list is checked before any connection is made. A single row with an
                // empty From or To stops the run, and no file is sent.
                foreach (FileTransfer transfer in this.listTransfer)
                {
                    if ((String.IsNullOrEmpty(transfer.From)) || (String.IsNullOrEmpty(transfer.To)))
                    {
                        this.SetError("The list is not correct!");
                        return;
                    }
                }

                try
                {
                    this.StartLoading("Uploading files to device...");
                    // Connects Program.pdev. The finally block below disconnects and disposes it,
                    // even when a transfer fails.
                    Program.ConnectPDev();

                    foreach (FileTransfer transfer in this.listTransfer)
                    {
                        FileInfo fi = new FileInfo(transfer.From);

	                    // Marking the row and pumping messages with DoEvents lets the grid repaint
	                    // between files, because the loop runs on the UI thread.
	                    transfer.Status = FileTransferStatus.Uploading;
	                    this.dgvTransferList.Invalidate();
	                    Application.DoEvents();

	                    this.SetInfo("Uploading file " + fi.Name + "  to device...");
	                    try
	                    {
	                        // The To path string is resolved on the device, and any missing
	                        // folders along it are created.
	                        PDeviceFolder destinationFolder = Program.pdev.FindOrCreateFolder(null, transfer.To);

	                        // Only an item whose type is exactly PDeviceFile counts as a clash. A
	                        // matching file is deleted first, so the upload replaces it.
	                        PDeviceObject fileWithNameExists = destinationFolder.Items.Where(f => f.Name == fi.Name && f.GetType() == typeof(PDeviceFile)).FirstOrDefault();
	                        if (fileWithNameExists != null)
	                        {
	                            Program.pdev.DeleteFile((PDeviceFile)fileWithNameExists);
	                        }

	                        Program.pdev.CopyFileToDevice(fi.Name, fi.Directory.FullName, destinationFolder);
	                        transfer.Status = FileTransferStatus.OK;
	                    }
	                    catch (Exception e)
	                    {
	                        transfer.Status = FileTransferStatus.FAIL;
	                        this.dgvTransferList.Invalidate();
	                        Application.DoEvents();

	                        throw new Exception("Error while writing  " + fi.Name + "! " + e.Message);
	                    }
                    }
                    // Repaints once more so the OK status of the last row shows.
                    this.dgvTransferList.Invalidate();
                    this.SetSuccess("Files uploaded successfully.");
                }
                catch (Exception e)
                {
                    this.SetError("Error while transfering file to device! " + e.Message);
                }
                finally
                {
                    // Program.pdev may be null if connecting failed, so the cleanup checks it
                    // first.
                    if (Program.pdev != null)
                    {
                        Program.pdev.Disconnect();
                        Program.pdev.Dispose();
                    }
                }

            }

            /// <summary>
            /// Defines base class method
            /// </summary>
            public override void New()
            {
                // Adds a blank transfer. Its From and To are filled in later by the two "to list"
                // buttons.
                FileTransfer newTransfer = new FileTransfer();
                this.listTransfer.Add(newTransfer);

                this.bsTransfer.DataSource = this.listTransfer;
                this.dgvTransferList.DataSource = this.bsTransfer;
                // The new row is the last one. Selecting its first cell makes it the current row,
                // which butPCtoList_Click and butBBtoList_Click then write into.
                this.dgvTransferList.CurrentCell = this.dgvTransferList.Rows[this.dgvTransferList.Rows.Count - 1].Cells[0];
            }

            /// <summary>
            /// Defines base class method
            /// </summary>
            public override void Delete()
            {
                // The grid row index is used directly as the list index. This relies on grid rows
                // keeping the list's order.
                if (this.dgvTransferList.CurrentRow != null && this.dgvTransferList.CurrentRow.Index > -1)
                {
                    try
                    {
                        // Any error during removal is swallowed, and the list is left as it was.
                        this.listTransfer.RemoveAt(this.dgvTransferList.CurrentRow.Index);
                    }
                    catch { }
                    // Rebinds the grid to the list itself rather than to bsTransfer. Both expose
                    // the same items.
                    this.dgvTransferList.DataSource = this.listTransfer;
                }
            }

            /// <summary>
            /// Defines base class method
            /// </summary>
            public override void OpenFile()
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Title = "Select XML file";
                dlg.Filter = "XML File | *.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The list is replaced only when the user confirms the dialog.
                    this.LoadXml(dlg.FileName);
                }
            }

            /// <summary>
            /// Defines base class method
            /// </summary>
            public override void Save()
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Title = "Select XML file";
                dlg.Filter = "XML File | *.xml";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Nothing is written unless the user confirms the dialog.
                    this.SaveXml(dlg.FileName);
                }
            }

            #endregion

            #region [ Private Methods ]

            /// <summary>
            /// Load file transfer list from XML file
            /// </summary>
            /// <param name="filename"></param>
            public void LoadXml(string filename)
            {
                // Uses the same serialized type as SaveXml, so files written by SaveXml load back
                // here.
                XmlSerializer xs = new XmlSerializer(typeof(BindingList<FileTransfer>));
                try
                {
                    this.SetInfo("Loading transfer list... please wait...");
                    using (TextReader r = new StreamReader(filename))
                    {
                        // Deserialize runs before the field is assigned. If the XML is unreadable,
                        // the exception leaves the current list untouched.
                        this.listTransfer = new BindingList<FileTransfer>(
                            ((IList<FileTransfer>)xs.Deserialize(r)).ToList());

                        // Loaded rows have not been transferred in this session, so every status
                        // is reset to None.
                        foreach (FileTransfer transfer in this.listTransfer)
                        {
                            transfer.Status = FileTransferStatus.None;
                        }

                        r.Close();
                    }

                    // Re-points the binding source and the grid at the new list instance.
                    this.bsTransfer.DataSource = this.listTransfer;
                    this.dgvTransferList.DataSource = this.bsTransfer;
                    this.SetSuccess("List loaded successfully.");
                }
                catch (Exception e)
                {
                    this.SetError("Error while loading file. " + e.Message);
                }
            }

            /// <summary>
            /// Save file transfer list to XML file
            /// </summary>
            /// <param name="filename"></param>
            public void SaveXml(string filename)
            {
                // An empty list writes no file and shows no message.
                if (this.listTransfer.Count > 0)
                {
                    try
                    {
                        this.SetInfo("Saving the list... please wait...");
                        XmlSerializer xs = new XmlSerializer(typeof(BindingList<FileTransfer>));
                        using (TextWriter w = new StreamWriter(filename))
                        {
                            // Writes the whole list, using the same serialized type that LoadXml
                            // reads.
                            xs.Serialize(w, this.listTransfer);
                            w.Close();
                        }
                        this.SetSuccess("Transfer list saved successfully.");
                    }
                    catch (Exception e)
                    {
                        this.SetError("Error while saving transfer list. " + e.Message);
                    }
                }
            }

            #endregion

            #region [ Events ]

            /// <summary>
            /// Copy selected path from treePC to listTransfer
            /// </summary>
            private void butPCtoList_Click(object sender, EventArgs e)
            {
                if (this.treePC.SelectedNode != null)
                {
                    // Only a file node can be a source, not a folder, and only when a grid row is
                    // current. The current row index is taken as the list index, as in Delete.
                    if (this.treePC.SelectedNode.Tag.GetType() == typeof(FileInfo)
                        && this.dgvTransferList.CurrentRow != null && this.dgvTransferList.CurrentRow.Index > -1)
                    {
                        FileTransfer ft = this.listTransfer[this.dgvTransferList.CurrentRow.Index];
	                    ft.From = ((FileInfo)this.treePC.SelectedNode.Tag).FullName;

	                    // Rebinding the grid resets the current cell, so the row index is saved
	                    // now and restored just below.
	                    int selectedRow = this.dgvTransferList.CurrentCell.RowIndex;
                        this.dgvTransferList.DataSource = this.listTransfer;
                        // Column 0 is From, the cell that was just changed. Refresh makes the new
                        // value show.
                        this.dgvTransferList.CurrentCell = this.dgvTransferList.Rows[selectedRow].Cells[0];
                        this.dgvTransferList.Refresh();
                    }
                }
            }

            /// <summary>
            /// Copy selected path from treePD to listTransfer
            /// </summary>
            private void butBBtoList_Click(object sender, EventArgs e)
            {
                if (this.treePD.SelectedNode != null)
                {
                    // Only a device folder can be a destination. The `is` test also accepts
                    // subtypes, unlike the exact type checks used elsewhere.
                    if (this.treePD.SelectedNode.Tag is PDeviceFolder
                        && this.dgvTransferList.CurrentRow != null && this.dgvTransferList.CurrentRow.Index > -1)
                    {
                        FileTransfer ft = this.listTransfer[this.dgvTransferList.CurrentRow.Index];
	                    // The folder's path is stored as a string. UploadToDevice later turns it
	                    // back into a folder with FindOrCreateFolder.
	                    ft.To = ((PDeviceFolder)this.treePD.SelectedNode.Tag).GetFolderPath();
	                    
	                    int selectedRow = this.dgvTransferList.CurrentCell.RowIndex;
                        this.dgvTransferList.DataSource = this.listTransfer;
                        // Column index 2 is To, because the grid's columns are From, Status, To.
                        this.dgvTransferList.CurrentCell = this.dgvTransferList.Rows[selectedRow].Cells[2];
	                    this.dgvTransferList.Refresh();
                    }
                }
            }

            /// <summary>
            /// Reloads PC tree structure
            /// </summary>
            private void butRefreshPcTree_Click(object sender, EventArgs e)
            {
                // Rebuilds every root from scratch, so any expansion state of the tree is lost.
                this.LoadTreePcRoots();
            }

            /// <summary>
            /// Reloads Portable device file structure
            /// </summary>
            private void butRefreshPdTree_Click(object sender, EventArgs e)
            {
                this.SetInfo("Loading portable device file structure...");
                try
                {
                    // LoadPDtree throws when no device is found. The message is shown here, and
                    // LoadPDtree's finally has already run its cleanup.
                    this.LoadPDtree();
                    this.SetSuccess("Loading successful");
                }
                catch (Exception ex)
                {
                    this.SetError("Error while loading BB file content. " + ex.Message);
                }
            }

            /// <summary>
            /// Shows a status message, then lets the device download the file into path. It returns
            /// the local file that was written.
            /// </summary>
            private FileInfo DownloadFile(PDeviceFile file, string path)
            {
                this.SetInfo("Downloading...");

                return Program.pdev.DownloadFile(file, path);
            }

            /// <summary>
            /// Shows a status message, then copies the local file into destinationFolder on the
            /// device. It returns the new device file.
            /// </summary>
            private PDeviceFile CopyFileToDevice(string fileName, string filePath, PDeviceFolder destinationFolder)
            {
                this.SetInfo("Uploading...");

                return Program.pdev.CopyFileToDevice(fileName, filePath, destinationFolder);
            }

            private void butDownload_Click(object sender, EventArgs e)
            {
                try
                {
                    // A source on the device and a target on the PC must both be selected.
                    // Otherwise only a hint is shown.
                    if (this.treePD.SelectedNode != null && this.treePC.SelectedNode != null)
                    {
                        // Only a device file can be downloaded; a selected folder does nothing.
                        if (this.treePD.SelectedNode.Tag is PDeviceFile)
                        {
                            PDeviceFile file = (PDeviceFile)this.treePD.SelectedNode.Tag;
                            DirectoryInfo destFolder = null;
                            TreeNode destNode = null;

                            // The PC target is either the selected folder, or the folder that
                            // holds the selected file. The matching tree node is kept so the view
                            // can be updated.
                            if (this.treePC.SelectedNode.Tag.GetType() == typeof(DirectoryInfo))
                            {
                                destFolder = (DirectoryInfo)this.treePC.SelectedNode.Tag;
                                destNode = this.treePC.SelectedNode;
                            }
                            else if (this.treePC.SelectedNode.Tag.GetType() == typeof(FileInfo))
                            {
                                destFolder = (DirectoryInfo)this.treePC.SelectedNode.Parent.Tag;
                                destNode = this.treePC.SelectedNode.Parent;
                            }

                            FileInfo tempFile = this.DownloadFile(file, destFolder.FullName);

                            // AddPcChildNodes then clears destNode's children and lists them again
                            // from disk. The node added here is replaced by that fresh listing,
                            // which already includes the downloaded file.
                            TreeNode newNode = destNode.Nodes.Add(file.Name);
                            newNode.Tag = tempFile;
                            newNode.ImageIndex = 1;
                            this.AddPcChildNodes(newNode.Parent, destFolder);
                        }
                    }
                    else
                    {
                        this.SetInfo("Select PC destination folder and file from device!");
                    }
                }
                catch (Exception ex)
                {
                    this.SetError("Error while transfering file from device to PC!\n" + ex.Message);
                }
            }

            private void butUpload_Click(object sender, EventArgs e)
            {
                try
                {
                    // Both trees need a selection. The device selection is the destination, and
                    // the PC selection is the source.
                    if (this.treePD.SelectedNode != null && this.treePC.SelectedNode != null)
                    {
                        PDeviceFolder destFolder = null;
                        TreeNode destNode = this.treePD.SelectedNode;

                        // If a file is selected on the device, its parent folder becomes the
                        // destination, and the new node goes under the file's parent node.
                        PDeviceObject obj = (PDeviceObject)this.treePD.SelectedNode.Tag;
                        if (obj is PDeviceFolder)
                        {
                            destFolder = (PDeviceFolder)obj;
                        }
                        else
                        {
                            destFolder = obj.ParentFolder;
                            destNode = destNode.Parent;
                        }

                        // Only a PC file is uploaded. If a PC folder is selected, nothing happens.
                        if (this.treePC.SelectedNode.Tag.GetType() == typeof(FileInfo))
                        {
                            FileInfo file = (FileInfo)this.treePC.SelectedNode.Tag;
                            // This path does not look for or remove a device file of the same name
                            // before copying, as UploadToDevice does.
                            PDeviceFile pmemFile = this.CopyFileToDevice(file.Name, file.Directory.FullName, destFolder);

                            // The node is added at the end of the children, not in sorted
                            // position. LoadPDtree restores the sorted order on the next refresh.
                            TreeNode newNode = destNode.Nodes.Add(file.Name);
                            newNode.ImageIndex = 1;
                            newNode.Tag = pmemFile;
                        }

                    }
                    else
                    {
                        this.SetInfo("Select file from PC and destination folder from device!");
                    }
                }
                catch (Exception ex)
                {
                    this.SetError("Error while trasnfering file from PC to device!\n" + ex.Message);
                }
            }

            private void butNewFolderPc_Click(object sender, EventArgs e)
            {
                try
                {
                    if (this.treePC.SelectedNode != null)
                    {
                        TreeNode parentNode = null;
                        // The new folder goes under the selected folder, or under the folder that
                        // holds the selected file.
                        if (this.treePC.SelectedNode.Tag.GetType() == typeof(FileInfo))
                        {
                            parentNode = this.treePC.SelectedNode.Parent;
                        }
                        else if (this.treePC.SelectedNode.Tag.GetType() == typeof(DirectoryInfo))
                        {
                            parentNode = this.treePC.SelectedNode;
                        }

                        DirectoryInfo parentFolder = (DirectoryInfo)parentNode.Tag;

                        FormInput form = new FormInput("Folder name");
                        // A null or empty answer from the prompt is taken as a cancel, and nothing
                        // is created.
                        string folderName = (string)form.Start();
                        if (!string.IsNullOrEmpty(folderName))
                        {
                            // CreateDirectory also succeeds when the folder already exists. In
                            // that case a second node with the same name is added to the tree.
                            DirectoryInfo newFolder = Directory.CreateDirectory(Path.Combine(parentFolder.FullName, folderName));
                            // No ImageIndex is set, so the node uses the tree's default image,
                            // index 0, the folder icon.
                            TreeNode newNode = parentNode.Nodes.Add(newFolder.Name);
                            newNode.Tag = newFolder;
                        }
                    }
                    else
                    {
                    this.SetError("Select parent folder first!");
                    }
                }
                catch (Exception ex)
                {
                    this.SetError("Error while creating new folder on PC!\n" + ex.Message);
                }
            }

            private void butNewFolderPD_Click(object sender, EventArgs e)
            {
                try
                {
                    if (this.treePD.SelectedNode != null)
                    {
                        PDeviceFolder parentFolder = null;
                        TreeNode parentNode = null;
                        // The parent is worked out the same way as on the PC side: a file gives
                        // its parent node and folder, and a folder gives itself.
                        if (this.treePD.SelectedNode.Tag.GetType() == typeof(PDeviceFile))
                        {
                            parentFolder = (PDeviceFolder)this.treePD.SelectedNode.Parent.Tag;
                            parentNode = this.treePD.SelectedNode.Parent;
                        }
                        else if (this.treePD.SelectedNode.Tag.GetType() == typeof(PDeviceFolder))
                        {
                            parentFolder = (PDeviceFolder)this.treePD.SelectedNode.Tag;
                            parentNode = this.treePD.SelectedNode;
                        }

                        FormInput form = new FormInput("Folder name");
                        string folderName = (string)form.Start();
                        if (!string.IsNullOrEmpty(folderName))
                        {
                            // Creates the folder on the device through Program.pdev, under the
                            // folder resolved above.
                            PDeviceFolder newFolder = Program.pdev.CreateFolder(folderName, parentFolder);
                            TreeNode newNode = parentNode.Nodes.Add(folderName);
                            newNode.Tag = newFolder;

                            // Selecting the new folder means a following upload or new folder
                            // targets it.
                            this.treePD.SelectedNode = newNode;
                        }
                    }
                    else
                    {
                        this.SetError("Select parent folder first!");
                    }
                }
                catch (Exception ex)
                {
                    this.SetError("Error while creating new folder on device!\n" + ex.Message);
                }
            }

            private void butDeletePc_Click(object sender, EventArgs e)
            {
                // The confirmation is asked first. The selection checks only run after the user
                // answers Yes, because && stops at the first false test.
                if (MessageBox.Show("Are you sure?", "Confirmation", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes && this.treePC.SelectedNode != null && this.treePC.SelectedNode.Tag != null)
                {
                    if (this.treePC.SelectedNode.Tag.GetType() == typeof(FileInfo))
                    {
                        FileInfo file = (FileInfo)this.treePC.SelectedNode.Tag;
                        try
                        {
                            File.Delete(file.FullName);

                            // The tree node is removed only after the disk delete succeeds, so a
                            // failure leaves the tree unchanged.
                            this.treePC.SelectedNode.Remove();
                            SetSuccess("File deleted successfully.");
                        }
                        catch (Exception ex)
                        {
                            this.SetError("Error while deleting file!\n" + ex.Message);
                        }
                    }
                    else if (this.treePC.SelectedNode.Tag.GetType() == typeof(DirectoryInfo))
                    {
                        DirectoryInfo folder = (DirectoryInfo)this.treePC.SelectedNode.Tag;
                        try
                        {
                            // This overload of Directory.Delete is not recursive. A folder that
                            // still has content throws, and the error is shown.
                            Directory.Delete(folder.FullName);

                            this.treePC.SelectedNode.Remove();
                            this.SetSuccess("Folder deleted successfully.");
                        }
                        catch (Exception ex)
                        {
                            this.SetError("Error while deleting folder!\n" + ex.Message);
                        }
                    }
                }
            }

            private void butDeletePD_Click(object sender, EventArgs e)
            {
                if (MessageBox.Show("Are you sure?", "Confirmation", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes && this.treePD.SelectedNode != null && this.treePD.SelectedNode.Tag != null)
                {
                    if (this.treePD.SelectedNode.Tag.GetType() == typeof(PDeviceFile))
                    {
                        PDeviceFile file = (PDeviceFile)this.treePD.SelectedNode.Tag;
                        try
                        {
                            Program.pdev.DeleteFile(file);

                            this.treePD.SelectedNode.Remove();
                            SetSuccess("File deleted successfully.");
                        }
                        catch (Exception ex)
                        {
                            this.SetError("Can not delete file!\n" + ex.Message);
                        }
                    }
                    else if (this.treePD.SelectedNode.Tag.GetType() == typeof(PDeviceFolder))
                    {
                        PDeviceFolder folder = (PDeviceFolder)this.treePD.SelectedNode.Tag;
                        try
                        {
                            // Only an empty folder is deleted. Emptiness is judged from the Items
                            // held by the folder object stored in the tree.
                            if (folder.Items.Count == 0)
                            {
                                Program.pdev.DeleteFolder(folder);

                                this.treePD.SelectedNode.Remove();
                                this.SetSuccess("Folder deleted successfully.");
                            }
                            else
                            {
                                this.SetError("Can not delete folder!\nFolder is not empty!");
                            }
                        }
                        catch (Exception ex)
                        {
                            this.SetError("Can not delete folder!\n" + ex.Message);
                        }
                    }
                }
            }

            #endregion

            #region [ treePC events & methods ]

            /// <summary>
            /// Clears child nodes before collapse
            /// </summary>
            private void treePC_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
            {
                // Clears the grandchildren and keeps the direct children. A collapsed node still
                // shows its entries, and the next expand reloads one level below them.
                for (int i = e.Node.Nodes.Count; i > 0; i--)
                {
                    TreeNode node = e.Node.Nodes[i - 1];
                    node.Nodes.Clear();
                }
            }

            /// <summary>
            /// Expands PC tree node
            /// </summary>
            private void treePC_BeforeExpand(object sender, TreeViewCancelEventArgs e)
            {
                // Fills each child folder with its own entries, one level ahead, so each child
                // shows an expand marker when it has content. For example, expanding "C:\" lists
                // the contents of every folder directly under C:\. File nodes have nothing to load
                // and are skipped.
                for (int i = 0; i < e.Node.Nodes.Count; i++)
                {
                    TreeNode node = e.Node.Nodes[i];
                    if (node.Tag.GetType() == typeof(DirectoryInfo))
                    {
                        this.AddPcChildNodes(node, (DirectoryInfo)node.Tag);
                    }
                }
            }

            /// <summary>
            /// Loads root nodes in PC treeView
            /// </summary>
            private void LoadTreePcRoots()
            {
                this.treePC.Nodes.Clear();
                this.treePC.SuspendLayout();

                // Desktop and My Documents take root indices 0 and 1, so drive i goes at root
                // index i + 2.
                int start = 2; //Skip Desktop and Documents

                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                TreeNode desktopNode = this.treePC.Nodes.Add("Desktop");
                DirectoryInfo desktop = new DirectoryInfo(desktopPath);
                desktopNode.Tag = desktop;
                // The two special folders have their children loaded at once, like the drives
                // below.
                this.AddPcChildNodes(desktopNode, desktop);

                string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                TreeNode docNode = this.treePC.Nodes.Add("My Documents");
                DirectoryInfo docs = new DirectoryInfo(documentsPath);
                docNode.Tag = docs;
                this.AddPcChildNodes(docNode, docs);

                // Only fixed drives are listed. Removable, network and optical drives are left
                // out.
                DriveInfo[] drives = DriveInfo.GetDrives().Where(d => d.DriveType == System.IO.DriveType.Fixed).ToArray();

                // All drive nodes are added first, and their contents are filled in the next loop.
                // With two fixed drives, C:\ and D:\, they become root nodes 2 and 3.
                for (int i = 0; i < drives.Length; i++)
                {
                    DriveInfo di = drives[i];
                    this.treePC.Nodes.Add(di.Name);
                    this.treePC.Nodes[i + start].Tag = new DirectoryInfo(di.Name);
                }

                for (int i = 0; i < drives.Length; i++)
                {
                    DriveInfo di = drives[i];
                    this.AddPcChildNodes(this.treePC.Nodes[i + start], new DirectoryInfo(di.Name));
                }

                // Resumes layout without forcing an immediate relayout.
                this.treePC.ResumeLayout(false);
            }

            #endregion

            #region [ treePD events & methods ]

            /// <summary>
            /// Loads portable devices tree
            /// </summary>
            private void LoadPDtree()
            {
                try
                {
                    // ConnectPDev may leave Program.pdev null when no device is attached. That
                    // case is turned into an exception for the caller.
                    Program.ConnectPDev();
                    if (Program.pdev == null)
                    {
                        throw new Exception("USB cable not connected!");
                    }

                    Program.pdev.Connect();

                    this.treePD.SuspendLayout();
                    this.treePD.Nodes.Clear();
                    // The root node shows the device's friendly name and gets no Tag. Device
                    // folders and files hang below it.
                    this.treePD.Nodes.Add(Program.pdev.FriendlyName);
                    TreeNode node = this.treePD.Nodes[0];
                    // The whole device contents are read now, and the tree is built from them
                    // recursively.
                    PDeviceFolder folder = Program.pdev.GetContents();
                    AddPDevNodeRecursive(node, folder);

                    this.treePD.ResumeLayout(true);
                    this.treePD.Nodes[0].Expand();
                }
                finally
                {
                    // Runs whether or not loading succeeded. Any exception still reaches the
                    // caller after this cleanup.
                    if (Program.pdev != null)
                    {
                        Program.pdev.Disconnect();
                        Program.pdev.Dispose();
                    }

                    Cursor.Current = Cursors.Default;
                }
            }

            /// <summary>
            /// Recursive method adding nodes to device tree node node
            /// </summary>
            private static void AddPDevNodeRecursive(TreeNode node, PDeviceFolder obj)
            {
                // The node is cleared first, so rebuilding a node never leaves duplicate entries.
                node.Nodes.Clear();

                // Sorts by the type's full name in descending order, then by Name. If both types
                // share a namespace, PDeviceFolder ('o') sorts after PDeviceFile ('i'), so the
                // descending order lists folders before files.
                foreach (PDeviceObject o in obj.Items.OrderByDescending(f => f.GetType().ToString()).ThenBy(f => f.Name))
                {
                    // Folders get image 0 and recurse to any depth. Files get image 1. An item
                    // that is neither type is skipped.
                    if (o is PDeviceFolder)
                    {
                        TreeNode newNode = node.Nodes.Add(o.Name);
                        newNode.Tag = o;
                        newNode.ImageIndex = 0;
                        AddPDevNodeRecursive(newNode, (PDeviceFolder)o);
                    }
                    if (o is PDeviceFile)
                    {
                        TreeNode newNode = node.Nodes.Add(o.Name);
                        newNode.Tag = o;
                        newNode.ImageIndex = 1;
                    }
                }
            }
            #endregion

            #region [ TreePC&&TreeBB events & methods ]

            /// <summary>
            /// Add child nodes to tree node node
            /// </summary>
            /// <param name="node"></param>
            /// <param name="di"></param>
            private void AddPcChildNodes(TreeNode node, DirectoryInfo di)
            {
                // Clears first because the loops below place nodes by index: node i is folder i,
                // and node folders.Length + i is file i.
                node.Nodes.Clear();
                FileInfo[] files = null;
                DirectoryInfo[] folders = null;

                // A folder that cannot be read, for example because access is denied or the drive
                // is not ready, throws here. The error is swallowed.
                try
                {
                    files = di.GetFiles();
                    folders = di.GetDirectories();
                }
                catch { }

                // If either call failed, folders is still null, so the node is left empty and no
                // error is shown.
                if (folders != null)
                {
                    for (int i = 0; i < folders.Length; i++)
                    {
                        DirectoryInfo dir = folders[i];
                        node.Nodes.Add(dir.Name);
                        node.Nodes[i].Tag = dir;
                        node.Nodes[i].ImageIndex = 0;
                    }

                    // Files go after the folders. With 2 folders and 3 files, the files take node
                    // indices 2, 3 and 4.
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo file = files[i];
                        node.Nodes.Add(file.Name);
                        node.Nodes[i + folders.Length].Tag = file;
                        node.Nodes[i + folders.Length].ImageIndex = 1;
                    }
                }
            }

            #endregion

            #region [ Designer ]

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
            protected override void Dispose(bool disposing)
            {
                // components holds treeImages and bsTransfer, because both were created with it in
                // InitializeComponent.
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            // Required method for Designer support - do not modify
            // the contents of this method with the code editor.
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCFileTransferBB));
            	this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            	this.butPCtoList = new System.Windows.Forms.Button();
            	this.butRefreshPcTree = new System.Windows.Forms.Button();
            	this.label1 = new System.Windows.Forms.Label();
            	this.butDeletePc = new System.Windows.Forms.Button();
            	this.treePC = new System.Windows.Forms.TreeView();
            	this.treeImages = new System.Windows.Forms.ImageList(this.components);
            	this.butNewFolderPc = new System.Windows.Forms.Button();
            	this.butUpload = new System.Windows.Forms.Button();
            	this.butBBtoList = new System.Windows.Forms.Button();
            	this.butRefreshPdTree = new System.Windows.Forms.Button();
            	this.label2 = new System.Windows.Forms.Label();
            	this.butDeletePD = new System.Windows.Forms.Button();
            	this.butNewFolderPD = new System.Windows.Forms.Button();
            	this.treePD = new System.Windows.Forms.TreeView();
            	this.butDownload = new System.Windows.Forms.Button();
            	this.dgvTransferList = new System.Windows.Forms.DataGridView();
            	this.dgvColFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            	this.dgvColStatus = new System.Windows.Forms.DataGridViewStatusColumn();
            	this.dgvColTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            	this.bsTransfer = new System.Windows.Forms.BindingSource(this.components);
            	this.splitContainer1.Panel1.SuspendLayout();
            	this.splitContainer1.Panel2.SuspendLayout();
            	this.splitContainer1.SuspendLayout();
            	((System.ComponentModel.ISupportInitialize)(this.dgvTransferList)).BeginInit();
            	((System.ComponentModel.ISupportInitialize)(this.bsTransfer)).BeginInit();
            	this.SuspendLayout();
            	// 
            	// splitContainer1
            	// 
            	this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            	            | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.splitContainer1.Location = new System.Drawing.Point(4, 267);
            	this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            	this.splitContainer1.Name = "splitContainer1";
            	// 
            	// splitContainer1.Panel1
            	// 
            	this.splitContainer1.Panel1.Controls.Add(this.butPCtoList);
            	this.splitContainer1.Panel1.Controls.Add(this.butRefreshPcTree);
            	this.splitContainer1.Panel1.Controls.Add(this.label1);
            	this.splitContainer1.Panel1.Controls.Add(this.butDeletePc);
            	this.splitContainer1.Panel1.Controls.Add(this.treePC);
            	this.splitContainer1.Panel1.Controls.Add(this.butNewFolderPc);
            	this.splitContainer1.Panel1.Controls.Add(this.butUpload);
            	// 
            	// splitContainer1.Panel2
            	// 
            	this.splitContainer1.Panel2.Controls.Add(this.butBBtoList);
            	this.splitContainer1.Panel2.Controls.Add(this.butRefreshPdTree);
            	this.splitContainer1.Panel2.Controls.Add(this.label2);
            	this.splitContainer1.Panel2.Controls.Add(this.butDeletePD);
            	this.splitContainer1.Panel2.Controls.Add(this.butNewFolderPD);
            	this.splitContainer1.Panel2.Controls.Add(this.treePD);
            	this.splitContainer1.Panel2.Controls.Add(this.butDownload);
            	this.splitContainer1.Size = new System.Drawing.Size(869, 372);
            	this.splitContainer1.SplitterDistance = 434;
            	this.splitContainer1.TabIndex = 1;
            	// 
            	// butPCtoList
            	// 
            	this.butPCtoList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            	this.butPCtoList.BackgroundImage = global::ServiceTool.Properties.Resources.navigate_up2;
            	this.butPCtoList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butPCtoList.Location = new System.Drawing.Point(336, 1);
            	this.butPCtoList.Name = "butPCtoList";
            	this.butPCtoList.Size = new System.Drawing.Size(30, 30);
            	this.butPCtoList.TabIndex = 14;
            	this.butPCtoList.UseVisualStyleBackColor = true;
            	this.butPCtoList.Click += new System.EventHandler(this.butPCtoList_Click);
            	// 
            	// butRefreshPcTree
            	// 
            	this.butRefreshPcTree.BackColor = System.Drawing.Color.White;
            	this.butRefreshPcTree.BackgroundImage = global::ServiceTool.Properties.Resources.refresh;
            	this.butRefreshPcTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butRefreshPcTree.Location = new System.Drawing.Point(1, 1);
            	this.butRefreshPcTree.Name = "butRefreshPcTree";
            	this.butRefreshPcTree.Size = new System.Drawing.Size(30, 30);
            	this.butRefreshPcTree.TabIndex = 13;
            	this.butRefreshPcTree.UseVisualStyleBackColor = false;
            	this.butRefreshPcTree.Click += new System.EventHandler(this.butRefreshPcTree_Click);
            	// 
            	// label1
            	// 
            	this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.label1.Location = new System.Drawing.Point(117, 10);
            	this.label1.Name = "label1";
            	this.label1.Size = new System.Drawing.Size(216, 13);
            	this.label1.TabIndex = 12;
            	this.label1.Text = "PC file structure";
            	this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            	// 
            	// butDeletePc
            	// 
            	this.butDeletePc.BackgroundImage = global::ServiceTool.Properties.Resources.delete2;
            	this.butDeletePc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butDeletePc.Location = new System.Drawing.Point(77, 1);
            	this.butDeletePc.Name = "butDeletePc";
            	this.butDeletePc.Size = new System.Drawing.Size(30, 30);
            	this.butDeletePc.TabIndex = 11;
            	this.butDeletePc.UseVisualStyleBackColor = true;
            	this.butDeletePc.Click += new System.EventHandler(this.butDeletePc_Click);
            	// 
            	// treePC
            	// 
            	this.treePC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            	            | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.treePC.ImageIndex = 0;
            	this.treePC.ImageList = this.treeImages;
            	this.treePC.Location = new System.Drawing.Point(2, 34);
            	this.treePC.Name = "treePC";
            	this.treePC.SelectedImageKey = "selected.png";
            	this.treePC.Size = new System.Drawing.Size(394, 338);
            	this.treePC.TabIndex = 10;
            	// 
            	// treeImages
            	// 
            	this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
            	this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            	this.treeImages.Images.SetKeyName(0, "folder.png");
            	this.treeImages.Images.SetKeyName(1, "file.png");
            	this.treeImages.Images.SetKeyName(2, "selected.png");
            	// 
            	// butNewFolderPc
            	// 
            	this.butNewFolderPc.BackgroundImage = global::ServiceTool.Properties.Resources.folder_add;
            	this.butNewFolderPc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butNewFolderPc.Location = new System.Drawing.Point(39, 1);
            	this.butNewFolderPc.Name = "butNewFolderPc";
            	this.butNewFolderPc.Size = new System.Drawing.Size(30, 30);
            	this.butNewFolderPc.TabIndex = 10;
            	this.butNewFolderPc.UseVisualStyleBackColor = true;
            	this.butNewFolderPc.Click += new System.EventHandler(this.butNewFolderPc_Click);
            	// 
            	// butUpload
            	// 
            	this.butUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            	this.butUpload.BackgroundImage = global::ServiceTool.Properties.Resources.navigate_right2;
            	this.butUpload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butUpload.Location = new System.Drawing.Point(402, 34);
            	this.butUpload.Name = "butUpload";
            	this.butUpload.Size = new System.Drawing.Size(30, 30);
            	this.butUpload.TabIndex = 8;
            	this.butUpload.UseVisualStyleBackColor = true;
            	this.butUpload.Click += new System.EventHandler(this.butUpload_Click);
            	// 
            	// butBBtoList
            	// 
            	this.butBBtoList.BackgroundImage = global::ServiceTool.Properties.Resources.navigate_up2;
            	this.butBBtoList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butBBtoList.Location = new System.Drawing.Point(68, 0);
            	this.butBBtoList.Name = "butBBtoList";
            	this.butBBtoList.Size = new System.Drawing.Size(30, 30);
            	this.butBBtoList.TabIndex = 15;
            	this.butBBtoList.UseVisualStyleBackColor = true;
            	this.butBBtoList.Click += new System.EventHandler(this.butBBtoList_Click);
            	// 
            	// butRefreshPdTree
            	// 
            	this.butRefreshPdTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            	this.butRefreshPdTree.BackColor = System.Drawing.Color.White;
            	this.butRefreshPdTree.BackgroundImage = global::ServiceTool.Properties.Resources.refresh;
            	this.butRefreshPdTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butRefreshPdTree.Location = new System.Drawing.Point(323, 1);
            	this.butRefreshPdTree.Name = "butRefreshPdTree";
            	this.butRefreshPdTree.Size = new System.Drawing.Size(30, 30);
            	this.butRefreshPdTree.TabIndex = 14;
            	this.butRefreshPdTree.UseVisualStyleBackColor = false;
            	this.butRefreshPdTree.Click += new System.EventHandler(this.butRefreshPdTree_Click);
            	// 
            	// label2
            	// 
            	this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.label2.Location = new System.Drawing.Point(104, 12);
            	this.label2.Name = "label2";
            	this.label2.Size = new System.Drawing.Size(210, 13);
            	this.label2.TabIndex = 13;
            	this.label2.Text = "BB file structure";
            	this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            	// 
            	// butDeletePD
            	// 
            	this.butDeletePD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            	this.butDeletePD.BackgroundImage = global::ServiceTool.Properties.Resources.delete2;
            	this.butDeletePD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butDeletePD.Location = new System.Drawing.Point(400, 1);
            	this.butDeletePD.Name = "butDeletePD";
            	this.butDeletePD.Size = new System.Drawing.Size(30, 30);
            	this.butDeletePD.TabIndex = 12;
            	this.butDeletePD.UseVisualStyleBackColor = true;
            	this.butDeletePD.Click += new System.EventHandler(this.butDeletePD_Click);
            	// 
            	// butNewFolderPD
            	// 
            	this.butNewFolderPD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            	this.butNewFolderPD.BackgroundImage = global::ServiceTool.Properties.Resources.folder_add;
            	this.butNewFolderPD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butNewFolderPD.Location = new System.Drawing.Point(362, 1);
            	this.butNewFolderPD.Name = "butNewFolderPD";
            	this.butNewFolderPD.Size = new System.Drawing.Size(30, 30);
            	this.butNewFolderPD.TabIndex = 11;
            	this.butNewFolderPD.UseVisualStyleBackColor = true;
            	this.butNewFolderPD.Click += new System.EventHandler(this.butNewFolderPD_Click);
            	// 
            	// treePD
            	// 
            	this.treePD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            	            | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.treePD.ImageIndex = 0;
            	this.treePD.ImageList = this.treeImages;
            	this.treePD.Location = new System.Drawing.Point(38, 34);
            	this.treePD.Name = "treePD";
            	this.treePD.SelectedImageKey = "selected.png";
            	this.treePD.Size = new System.Drawing.Size(393, 338);
            	this.treePD.TabIndex = 9;
            	// 
            	// butDownload
            	// 
            	this.butDownload.BackgroundImage = global::ServiceTool.Properties.Resources.navigate_left2;
            	this.butDownload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            	this.butDownload.Location = new System.Drawing.Point(2, 34);
            	this.butDownload.Name = "butDownload";
            	this.butDownload.Size = new System.Drawing.Size(30, 30);
            	this.butDownload.TabIndex = 9;
            	this.butDownload.UseVisualStyleBackColor = true;
            	this.butDownload.Click += new System.EventHandler(this.butDownload_Click);
            	// 
            	// dgvTransferList
            	// 
            	this.dgvTransferList.AllowUserToAddRows = false;
            	this.dgvTransferList.AllowUserToDeleteRows = false;
            	this.dgvTransferList.AllowUserToResizeColumns = false;
            	this.dgvTransferList.AllowUserToResizeRows = false;
            	this.dgvTransferList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            	            | System.Windows.Forms.AnchorStyles.Right)));
            	this.dgvTransferList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            	this.dgvTransferList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            	        this.dgvColFrom,
            	        this.dgvColStatus,
            	        this.dgvColTo});
            	this.dgvTransferList.Location = new System.Drawing.Point(4, 36);
            	this.dgvTransferList.Name = "dgvTransferList";
            	this.dgvTransferList.ReadOnly = true;
            	this.dgvTransferList.RowHeadersVisible = false;
            	this.dgvTransferList.Size = new System.Drawing.Size(869, 228);
            	this.dgvTransferList.TabIndex = 15;
            	// 
            	// dgvColFrom
            	// 
            	this.dgvColFrom.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            	this.dgvColFrom.HeaderText = "From";
            	this.dgvColFrom.Name = "dgvColFrom";
            	this.dgvColFrom.ReadOnly = true;
            	// 
            	// dgvColStatus
            	// 
            	this.dgvColStatus.HeaderText = "Status";
            	this.dgvColStatus.Name = "dgvColStatus";
            	this.dgvColStatus.ReadOnly = true;
            	// 
            	// dgvColTo
            	// 
            	this.dgvColTo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            	this.dgvColTo.HeaderText = "To";
            	this.dgvColTo.Name = "dgvColTo";
            	this.dgvColTo.ReadOnly = true;
            	// 
            	// UCFileTransferBB
            	// 
            	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            	this.Controls.Add(this.dgvTransferList);
            	this.Controls.Add(this.splitContainer1);
            	this.Name = "UCFileTransferBB";
            	this.Size = new System.Drawing.Size(880, 667);
            	this.Controls.SetChildIndex(this.splitContainer1, 0);
            	this.Controls.SetChildIndex(this.dgvTransferList, 0);
            	this.splitContainer1.Panel1.ResumeLayout(false);
            	this.splitContainer1.Panel2.ResumeLayout(false);
            	this.splitContainer1.ResumeLayout(false);
            	((System.ComponentModel.ISupportInitialize)(this.dgvTransferList)).EndInit();
            	((System.ComponentModel.ISupportInitialize)(this.bsTransfer)).EndInit();
            	this.ResumeLayout(false);
            	this.PerformLayout();
            }

            #endregion
    }
	}
