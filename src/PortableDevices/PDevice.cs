/*
 * Wraps one device reached through Windows Portable Devices: it reads the device's content tree
 * into PDeviceFolder and PDeviceFile objects and copies, creates and deletes files and folders
 * there. Every operation goes through Content(), which calls Connect first, so callers need not
 * open the device; Disconnect or Dispose closes it. Methods that change the device also add or
 * remove the matching node in the in-memory tree that GetContents returned. Properties are
 * addressed by keys made of a format GUID and a number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using PortableDeviceApiLib;

namespace PortableDevices
{
    /// <summary>
    /// One portable device over Windows Portable Devices. Every call opens the device first when it
    /// is not open.
    /// </summary>
    public class PDevice : IDisposable
    {
        /// <summary>
        /// The format GUIDs are combined with a number in Key to address a property; the
        /// content-type GUIDs are compared with an object's content type and set on new objects.
        /// </summary>
        private static readonly Guid ObjectProperties = new Guid("EF6B490D-5CD8-437A-AFFC-DA8B60EE4A3C");
        private static readonly Guid DeviceProperties = new Guid("26D4979A-E643-4626-9E2B-736DC0C92FDC");
        private static readonly Guid ResourceProperties = new Guid("E81E79BE-34F0-41BF-B53F-F1A06AE87842");
        private static readonly Guid ContentTypeFolder = new Guid("27E2E392-A111-48E0-AB0C-E17705A05F85");
        private static readonly Guid ContentTypeFunctionalObject = new Guid("99ED0160-17FF-4C44-9D98-1D7A6F941921");
        private static readonly Guid ContentTypeGenericFile = new Guid("0085E0A6-8D34-45D7-BC5C-447E59C73D48");

        private readonly PortableDeviceClass device;

        public PDevice(string deviceId)
        {
            DeviceId = deviceId;
            device = new PortableDeviceClass();
        }

        public string DeviceId { get; private set; }
        /// <summary>
        /// Tracks whether this wrapper has opened the device; Connect and Disconnect return early
        /// on it, so repeated calls do nothing.
        /// </summary>
        public bool IsConnected { get; private set; }

        public string FriendlyName
        {
            // "DEVICE" is the object id used for the device itself, the same id GetContents gives
            // its root folder.
            get { return GetString("DEVICE", Key(DeviceProperties, 12)); }
        }

        private static _tagpropertykey Key(Guid fmtid, uint pid)
        {
            return new _tagpropertykey { fmtid = fmtid, pid = pid };
        }

        public void Connect()
        {
            if (IsConnected)
                return;
            IPortableDeviceValues clientInfo = (IPortableDeviceValues)new PortableDeviceTypesLib.PortableDeviceValues();
            device.Open(DeviceId, clientInfo);
            IsConnected = true;
        }

        public void Disconnect()
        {
            if (!IsConnected)
                return;
            device.Close();
            IsConnected = false;
        }

        public void Dispose()
        {
            Disconnect();
        }

        /// <summary>
        /// Opens the device if needed before every use, so any public operation can be the first
        /// call.
        /// </summary>
        private IPortableDeviceContent Content()
        {
            Connect();
            IPortableDeviceContent content;
            device.Content(out content);
            return content;
        }

        /// <summary>
        /// With no key list given, all values of the object are fetched; callers pick the one they
        /// need by key.
        /// </summary>
        private IPortableDeviceValues Properties(string objectId)
        {
            IPortableDeviceProperties properties;
            Content().Properties(out properties);
            IPortableDeviceValues values;
            properties.GetValues(objectId, null, out values);
            return values;
        }

        private string GetString(string objectId, _tagpropertykey key)
        {
            string value;
            Properties(objectId).GetStringValue(ref key, out value);
            return value;
        }

        /// <summary>
        /// The whole content tree, from the device's root.
        /// </summary>
        public PDeviceFolder GetContents()
        {
            // The root node stands for the device object; its children are filled in by the
            // recursion below.
            PDeviceFolder root = new PDeviceFolder("DEVICE", "DEVICE");
            EnumerateContents(Content(), root);
            return root;
        }

        private void EnumerateContents(IPortableDeviceContent content, PDeviceFolder parent)
        {
            IEnumPortableDeviceObjectIDs objectIds;
            // Lists only the direct children of parent.Id; deeper levels come from the recursive
            // call.
            content.EnumObjects(0, parent.Id, null, out objectIds);
            uint fetched = 0;
            do
            {
                string objectId;
                // Fetches one id at a time; fetched falls to 0 when the list is exhausted, which
                // ends the loop. Each child is attached to its parent before its own children are
                // listed.
                objectIds.Next(1, out objectId, ref fetched);
                if (fetched > 0)
                {
                    PDeviceObject obj = WrapObject(objectId);
                    obj.ParentFolder = parent;
                    parent.AddItem(obj);
                    if (obj is PDeviceFolder)
                        EnumerateContents(content, (PDeviceFolder)obj);
                }
            } while (fetched > 0);
        }

        private PDeviceObject WrapObject(string objectId)
        {
            IPortableDeviceValues values = Properties(objectId);
            _tagpropertykey key = Key(ObjectProperties, 7);
            Guid contentType;
            // The content type decides the kind of node; functional objects are treated as
            // folders, so their content is listed like a folder's.
            values.GetGuidValue(ref key, out contentType);
            key = Key(ObjectProperties, 4);
            string name;
            values.GetStringValue(ref key, out name);
            if (contentType == ContentTypeFolder || contentType == ContentTypeFunctionalObject)
                return new PDeviceFolder(objectId, name);
            // Size is read only for objects that are not folders.
            key = Key(ObjectProperties, 11);
            ulong size;
            values.GetUnsignedLargeIntegerValue(ref key, out size);
            return new PDeviceFile(objectId, name, size);
        }

        /// <summary>
        /// Copies the device file into the PC folder.
        /// </summary>
        public FileInfo DownloadFile(PDeviceFile file, string saveToPath)
        {
            IPortableDeviceResources resources;
            Content().Transfer(out resources);
            IStream wpdStream;
            uint optimalBufferSize = 0;
            _tagpropertykey key = Key(ResourceProperties, 0);
            // The call fills in optimalBufferSize, which then sets the size of the copy buffer.
            resources.GetStream(file.Id, ref key, 0, ref optimalBufferSize, out wpdStream);
            System.Runtime.InteropServices.ComTypes.IStream source = (System.Runtime.InteropServices.ComTypes.IStream)wpdStream;
            // The PC file takes the device file's name; FileMode.Create overwrites a file already
            // there.
            string target = Path.Combine(saveToPath, file.Name);
            using (FileStream fs = new FileStream(target, FileMode.Create, FileAccess.Write))
            {
                byte[] buffer = new byte[optimalBufferSize];
                // IStream.Read reports how many bytes it read through an unmanaged int, so one is
                // allocated for it here.
                IntPtr read = Marshal.AllocHGlobal(sizeof(int));
                try
                {
                    int n;
                    do
                    {
                        source.Read(buffer, buffer.Length, read);
                        n = Marshal.ReadInt32(read);
                        // The loop ends after a read that returns 0 bytes; writing those 0 bytes
                        // changes nothing.
                        fs.Write(buffer, 0, n);
                    } while (n > 0);
                }
                finally
                {
                    Marshal.FreeHGlobal(read);
                    // In finally, so the unmanaged int is freed and the stream committed even when
                    // a read or write throws.
                    source.Commit(0);
                }
            }
            return new FileInfo(target);
        }

        /// <summary>
        /// Copies the PC file into the device folder and adds it there.
        /// </summary>
        public PDeviceFile CopyFileToDevice(string fileName, string filePath, PDeviceFolder destinationFolder)
        {
            FileInfo source = new FileInfo(Path.Combine(filePath, fileName));
            // The size of the new object is declared before any of its data is written.
            IPortableDeviceValues values = NewObjectValues(destinationFolder, fileName, ContentTypeGenericFile);
            _tagpropertykey key = Key(ObjectProperties, 11);
            values.SetUnsignedLargeIntegerValue(ref key, (ulong)source.Length);

            IStream wpdStream;
            uint optimalBufferSize = 0;
            string cookie = "";
            Content().CreateObjectWithPropertiesAndData(values, out wpdStream, ref optimalBufferSize, ref cookie);
            System.Runtime.InteropServices.ComTypes.IStream target = (System.Runtime.InteropServices.ComTypes.IStream)wpdStream;
            using (FileStream fs = source.OpenRead())
            {
                byte[] buffer = new byte[optimalBufferSize];
                int n;
                while ((n = fs.Read(buffer, 0, buffer.Length)) > 0)
                    target.Write(buffer, n, IntPtr.Zero);
            }
            // Committed only after the whole file has been written.
            target.Commit(0);

            PDeviceFile file = new PDeviceFile(cookie, fileName, (ulong)source.Length);
            file.ParentFolder = destinationFolder;
            destinationFolder.AddItem(file);
            return file;
        }

        /// <summary>
        /// The properties of a new object: its parent, its name and its content type.
        /// </summary>
        private static IPortableDeviceValues NewObjectValues(PDeviceFolder parent, string name, Guid contentType)
        {
            IPortableDeviceValues values = (IPortableDeviceValues)new PortableDeviceTypesLib.PortableDeviceValues();
            // Parent id, name and content type are set; the name goes under two keys, and the one
            // numbered 4 is the key WrapObject reads back as the name.
            _tagpropertykey key = Key(ObjectProperties, 3);
            values.SetStringValue(ref key, parent.Id);
            key = Key(ObjectProperties, 12);
            values.SetStringValue(ref key, name);
            key = Key(ObjectProperties, 4);
            values.SetStringValue(ref key, name);
            key = Key(ObjectProperties, 7);
            values.SetGuidValue(ref key, ref contentType);
            return values;
        }

        public void DeleteFile(PDeviceFile file)
        {
            DeleteObject(file);
        }

        /// <summary>
        /// Deletes an empty folder.
        /// </summary>
        public void DeleteFolder(PDeviceFolder folder)
        {
            DeleteObject(folder);
        }

        private void DeleteObject(PDeviceObject obj)
        {
            IPortableDeviceValues values = (IPortableDeviceValues)new PortableDeviceTypesLib.PortableDeviceValues();
            // The id is placed in a values bag only to get it back as a PROPVARIANT, the form the
            // delete collection takes.
            _tagpropertykey key = Key(ObjectProperties, 2);
            values.SetStringValue(ref key, obj.Id);
            tag_inner_PROPVARIANT variant;
            values.GetValue(ref key, out variant);
            IPortableDevicePropVariantCollection ids = (IPortableDevicePropVariantCollection)new PortableDeviceTypesLib.PortableDevicePropVariantCollection();
            ids.Add(ref variant);
            IPortableDevicePropVariantCollection results = null;
            Content().Delete(0, ids, ref results);
            // After the device delete, the node also leaves the in-memory tree when it has a
            // parent.
            if (obj.ParentFolder != null)
                obj.ParentFolder.RemoveItem(obj);
        }

        public PDeviceFolder CreateFolder(string folderName, PDeviceFolder parent)
        {
            string newId = "";
            // newId receives the id the device gives the new folder.
            Content().CreateObjectWithPropertiesOnly(NewObjectValues(parent, folderName, ContentTypeFolder), ref newId);
            PDeviceFolder folder = new PDeviceFolder(newId, folderName);
            folder.ParentFolder = parent;
            parent.AddItem(folder);
            return folder;
        }

        /// <summary>
        /// The folder at the path below start (the root when start is null), path as GetFolderPath
        /// gives it ("A\\B"); missing folders are made.
        /// </summary>
        public PDeviceFolder FindOrCreateFolder(PDeviceFolder start, string path)
        {
            // With no start folder, the whole tree is read from the device first.
            PDeviceFolder folder = start ?? GetContents();
            // Empty parts are dropped, so leading, trailing or doubled backslashes are ignored:
            // for "A\\B" it looks for A, making it if missing, then B inside it.
            foreach (string name in path.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                PDeviceFolder next = null;
                foreach (PDeviceObject o in folder.Items)
                {
                    // Names are compared exactly, case included, and the first matching folder
                    // wins.
                    if (o is PDeviceFolder && o.Name == name)
                    {
                        next = (PDeviceFolder)o;
                        break;
                    }
                }
                folder = next ?? CreateFolder(name, folder);
            }
            return folder;
        }
    }
}
