/*
 * Tests the handheld features of the service tool against a plain folder tree on disk. Each test
 * gets a fresh temporary root, which the constructor publishes through SERVICETOOL_HANDHELDS and
 * seeds with a device folder holding Storage Card\DAL\operators.xml, plus a WindowsCE.reg file.
 * The constructor then connects through Program.ConnectPDev, so Program.pdev is ready before any
 * test body runs. The tests work through PDevice content trees, the transfer-list control, the
 * operators tab and the auto-sleep parameters, and check every result by reading the files back
 * from disk. Dispose releases the device and clears the variable.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Normevio.ServiceTool.BObjects;
using PortableDevices;
using ServiceTool.Controls;
using ServiceTool.Properties;
using Xunit;

namespace ServiceTool.Tests
{
    /// <summary>
    /// The handheld jobs against the WPD and RAPI stand-ins on a temporary handhelds folder.
    /// </summary>
    public class HandheldTests : IDisposable
    {
        /// <summary>
        /// A new temporary folder for each test, because xUnit builds the class afresh for every
        /// test; it serves as the handhelds root.
        /// </summary>
        private readonly string root = TestUtil.TempDir();
        /// <summary>
        /// The on-disk path of the device's Storage Card\DAL folder, used to check what the
        /// device-side calls actually wrote.
        /// </summary>
        private readonly string dal;

        public HandheldTests()
        {
            // Set before ConnectPDev below, which looks for the device under this root;
            // MissingDeviceIsReported shows that pointing it elsewhere changes the outcome.
            Environment.SetEnvironmentVariable("SERVICETOOL_HANDHELDS", root);
            // The name of the first-level folder becomes the device's FriendlyName, as the first
            // test asserts.
            dal = Path.Combine(root, "samsung-electronicswindows-cewindowsce", "Storage Card", "DAL");
            Directory.CreateDirectory(dal);
            // Holds exactly one operator, so the download test can expect a binding source count
            // of 1.
            File.WriteAllText(Path.Combine(dal, "operators.xml"), "<ArrayOfOperator><Operator Password=\"1111\" UserName=\"AYSE\" Role=\"Program\" /></ArrayOfOperator>");
            // Both power values start at 300, which GetAutoSleep reads back as 5 (300 / 60).
            File.WriteAllText(Path.Combine(root, "WindowsCE.reg"), "[HKEY_LOCAL_MACHINE\\System\\CurrentControlSet\\Control\\Power]\nBattPowerOff=300\n"
                + "[HKEY_LOCAL_MACHINE\\System\\CurrentControlSet\\Control\\Power\\Timeouts]\nBattSuspendTimeout=300\n");
            // Runs last so it sees the complete tree; it fills Program.pdev, which every test
            // reads.
            Program.ConnectPDev();
        }

        public void Dispose()
        {
            // The null check covers a connection that never produced a device.
            if (Program.pdev != null)
                Program.pdev.Dispose();
            Environment.SetEnvironmentVariable("SERVICETOOL_HANDHELDS", null);
        }

        /// <summary>
        /// Walks two named levels down from the content root; Single throws if either name is
        /// missing or repeated, so it doubles as an assertion.
        /// </summary>
        private PDeviceFolder Dal(PDeviceFolder contents)
        {
            PDeviceFolder storage = (PDeviceFolder)contents.Items.Single(i => i.Name == "Storage Card");
            return (PDeviceFolder)storage.Items.Single(i => i.Name == "DAL");
        }

        [Fact]
        public void ContentTreeUploadDownloadAndDelete()
        {
            PDevice dev = Program.pdev;
            Assert.Equal("samsung-electronicswindows-cewindowsce", dev.FriendlyName);
            PDeviceFolder dal = Dal(dev.GetContents());
            PDeviceFile ops = dal.FindFile("operators.xml");
            Assert.Equal((ulong)new FileInfo(Path.Combine(this.dal, "operators.xml")).Length, ops.Size);
            Assert.Equal("Storage Card\\DAL", ops.GetFolderPath());

            string pc = TestUtil.TempDir();
            File.WriteAllText(Path.Combine(pc, "new.txt"), "abc");
            // The upload below must still succeed after Disconnect.
            dev.Disconnect();
            PDeviceFile up = dev.CopyFileToDevice("new.txt", pc, dal);
            Assert.Equal("abc", File.ReadAllText(Path.Combine(this.dal, "new.txt")));
            // Same instance: the folder's cached Items holds the very object that the upload
            // returned.
            Assert.Same(up, dal.FindFile("new.txt"));

            FileInfo down = dev.DownloadFile(ops, pc);
            Assert.Equal(File.ReadAllText(Path.Combine(this.dal, "operators.xml")), File.ReadAllText(down.FullName));

            PDeviceFolder sub = dev.CreateFolder("Sub", dal);
            Assert.True(Directory.Exists(Path.Combine(this.dal, "Sub")));
            dev.CopyFileToDevice("new.txt", pc, sub);
            // A folder that still holds a file refuses deletion with an IOException, so the file
            // is removed first.
            Assert.ThrowsAny<IOException>(() => dev.DeleteFolder(sub));
            dev.DeleteFile(sub.Items.OfType<PDeviceFile>().Single());
            dev.DeleteFolder(sub);
            Assert.False(Directory.Exists(Path.Combine(this.dal, "Sub")));
            // Deleting a folder also drops it from its parent's cached Items.
            Assert.DoesNotContain(sub, dal.Items);
        }

        [Fact]
        public void FindOrCreateFolderFollowsFolderPaths()
        {
            PDevice dev = Program.pdev;
            // A null parent starts at the device root; the missing New and Deep levels are created
            // along the path.
            PDeviceFolder made = dev.FindOrCreateFolder(null, "Storage Card\\DAL\\New\\Deep");
            Assert.True(Directory.Exists(Path.Combine(dal, "New", "Deep")));
            Assert.Equal("Storage Card\\DAL\\New\\Deep", made.GetFolderPath());
            // A second call with the same path finds the existing folder instead of creating
            // another one, as the matching Id shows.
            PDeviceFolder found = dev.FindOrCreateFolder(null, made.GetFolderPath());
            Assert.Equal(made.Id, found.Id);
            // Passing the content root explicitly resolves to the same folder as the null form.
            Assert.Equal(Dal(dev.GetContents()).Id, dev.FindOrCreateFolder(dev.GetContents(), "Storage Card\\DAL").Id);
        }

        [Fact]
        public void MissingDeviceIsReported()
        {
            // Points at a folder that does not exist, so ConnectPDev has no device to find.
            Environment.SetEnvironmentVariable("SERVICETOOL_HANDHELDS", Path.Combine(root, "none"));
            Assert.Equal("USB cable not connected!", Assert.Throws<Exception>(() => Program.ConnectPDev()).Message);
        }

        [Fact]
        public void TransferListUploadsEachRowAndMarksIt()
        {
            string pc = TestUtil.TempDir();
            File.WriteAllText(Path.Combine(pc, "a.txt"), "a");
            UCFileTransferBB uc = new UCFileTransferBB();
            BindingList<FileTransfer> list = TestUtil.Get<BindingList<FileTransfer>>(uc, "listTransfer");
            // Logs does not exist on the card yet; the upload creates it, as the file check below
            // shows.
            list.Add(new FileTransfer(Path.Combine(pc, "a.txt"), "Storage Card\\Logs"));
            // This row names a missing local file, so it ends FAIL while the first row still
            // uploads: one bad row does not stop the list.
            list.Add(new FileTransfer(Path.Combine(pc, "missing.txt"), "Storage Card"));
            uc.UploadToDevice();
            Assert.Equal(FileTransferStatus.OK, list[0].Status);
            Assert.Equal(FileTransferStatus.FAIL, list[1].Status);
            Assert.Equal("a", File.ReadAllText(Path.Combine(root, "samsung-electronicswindows-cewindowsce", "Storage Card", "Logs", "a.txt")));

            string xml = Path.Combine(pc, "list.xml");
            // Save, clear, load: the statuses are not kept, so every reloaded row comes back None
            // while its To path survives.
            uc.SaveXml(xml);
            list.Clear();
            uc.LoadXml(xml);
            BindingList<FileTransfer> loaded = TestUtil.Get<BindingList<FileTransfer>>(uc, "listTransfer");
            Assert.Equal(2, loaded.Count);
            Assert.All(loaded, t => Assert.Equal(FileTransferStatus.None, t.Status));
            Assert.Equal("Storage Card\\Logs", loaded[0].To);

            // A status cell without a value, as on a grid's new-row line, paints empty.
            DataGridView grid = new DataGridView();
            grid.Columns.Add(new DataGridViewStatusColumn());
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(100, 50))
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, 100, 50));

            // The device's own node is no folder, so it is not taken as a target.
            TestUtil.Call(uc, "LoadPDtree");
            TreeView tree = TestUtil.Get<TreeView>(uc, "treePD");
            // Node 0 is the device node; after the click, the first row's target must keep its
            // earlier value.
            tree.SelectedNode = tree.Nodes[0];
            TestUtil.Click(uc, "butBBtoList_Click");
            Assert.Equal("Storage Card\\Logs", loaded[0].To);
        }

        [Fact]
        public void OperatorsDownloadAndUploadReplaceTheDeviceFile()
        {
            // The operators tab reads and writes operators.xml in the working folder, so the
            // folder is set here and the file is deleted at the end.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));
            UCOperators uc = new UCOperators();
            Form form = new Form();
            form.Controls.Add(uc);
            form.Show();
            TestUtil.Click(uc, "btnDownload_Click");
            Assert.Equal(1, TestUtil.Get<BindingSource>(uc, "bsOperators").Count);
            Assert.Contains("AYSE", File.ReadAllText("operators.xml"));
            File.WriteAllText("operators.xml", "<ArrayOfOperator />");
            // Sets up an OK reply for the form shown during the upload click.
            TestUtil.Answer<Form>(f => f.DialogResult = DialogResult.OK);
            TestUtil.Click(uc, "btnUpload_Click");
            Assert.Equal("<ArrayOfOperator />", File.ReadAllText(Path.Combine(dal, "operators.xml")));
            File.Delete("operators.xml");
            form.Dispose();
        }

        [Fact]
        public void AutoSleepIsReadAndWrittenInMinutes()
        {
            UCParameters uc = new UCParameters();
            TestUtil.Call(uc, "GetAutoSleep");
            // 300 in the .reg file divided by 60 gives 5.
            Assert.Equal(5, uc.iAutoSleepTime);
            uc.iAutoSleepTime = 7;
            // Writes 7 × 60 = 420 to both BattPowerOff and BattSuspendTimeout.
            uc.SetAutoSleep();
            Assert.Contains("BattPowerOff=420", File.ReadAllText(Path.Combine(root, "WindowsCE.reg")));
            Assert.Contains("BattSuspendTimeout=420", File.ReadAllText(Path.Combine(root, "WindowsCE.reg")));

            Normevio.Controls.UTextBox box = TestUtil.Get<Normevio.Controls.UTextBox>(uc, "utbAutoLogOff");
            box.Text = "9";
            // Non-numeric text is rejected, and the box keeps the last numeric value.
            box.Text = "x";
            Assert.Equal("9", box.Text);

            File.Delete(Path.Combine(root, "WindowsCE.reg"));
            // Without the .reg file the read throws, and the message names the WindowsCE file.
            Assert.Contains("WindowsCE", Assert.ThrowsAny<Exception>(() => TestUtil.Call(uc, "GetAutoSleep")).Message);
        }
    }
}
