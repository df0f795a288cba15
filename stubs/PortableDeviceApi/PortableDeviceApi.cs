// Stand-in for the COM interop of Windows Portable Devices (PortableDeviceApiLib and
// PortableDeviceTypesLib), which needs Windows. Only the members PDevice calls, with the real
// interop's shapes. The devices are the subfolders of the folder that the environment variable
// SERVICETOOL_HANDHELDS names; a subfolder's name is the device id, and its files and folders are
// the device content. An object id is "DEVICE" for the root, else the path under the device
// folder with '/' between the names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace PortableDeviceApiLib
{
    public struct _tagpropertykey
    {
        public Guid fmtid;
        public uint pid;
    }

    public struct tag_inner_PROPVARIANT
    {
        internal object value;

        internal tag_inner_PROPVARIANT(object value)
        {
            this.value = value;
        }
    }

    public interface IPortableDeviceValues
    {
        void GetStringValue(ref _tagpropertykey key, out string pValue);
        void GetGuidValue(ref _tagpropertykey key, out Guid pValue);
        void GetUnsignedLargeIntegerValue(ref _tagpropertykey key, out ulong pValue);
        void GetValue(ref _tagpropertykey key, out tag_inner_PROPVARIANT pValue);
        void SetStringValue(ref _tagpropertykey key, string Value);
        void SetGuidValue(ref _tagpropertykey key, ref Guid Value);
        void SetUnsignedLargeIntegerValue(ref _tagpropertykey key, ulong Value);
    }

    public interface IPortableDevicePropVariantCollection
    {
        void GetCount(ref uint pcElems);
        void GetAt(uint dwIndex, ref tag_inner_PROPVARIANT pValue);
        void Add(ref tag_inner_PROPVARIANT pValue);
    }

    public interface IPortableDeviceKeyCollection
    {
    }

    public interface IEnumPortableDeviceObjectIDs
    {
        void Next(uint cObjects, out string pObjIDs, ref uint pcFetched);
    }

    public interface IPortableDeviceProperties
    {
        void GetValues(string pszObjectID, IPortableDeviceKeyCollection pKeys, out IPortableDeviceValues ppValues);
    }

    public interface IStream
    {
    }

    public interface IPortableDeviceResources
    {
        void GetStream(string pszObjectID, ref _tagpropertykey key, uint dwMode, ref uint pdwOptimalBufferSize, out IStream ppStream);
    }

    public interface IPortableDeviceContent
    {
        void EnumObjects(uint dwFlags, string pszParentObjectID, IPortableDeviceValues pFilter, out IEnumPortableDeviceObjectIDs ppenum);
        void Properties(out IPortableDeviceProperties ppProperties);
        void Transfer(out IPortableDeviceResources ppResources);
        void CreateObjectWithPropertiesOnly(IPortableDeviceValues pValues, ref string ppszObjectID);
        void CreateObjectWithPropertiesAndData(IPortableDeviceValues pValues, out IStream ppData, ref uint pdwOptimalWriteBufferSize, ref string ppszCookie);
        void Delete(uint dwOptions, IPortableDevicePropVariantCollection pObjectIDs, ref IPortableDevicePropVariantCollection ppResults);
    }

    public class PortableDeviceManager
    {
        /// <summary>
        /// Does nothing in this stub, because GetDevices rereads the folder on every call; the real
        /// manager sees newly connected devices only after this refresh.
        /// </summary>
        public void RefreshDeviceList()
        {
        }

        /// <summary>
        /// With pPnPDeviceIDs null only the count is given back.
        /// </summary>
        public void GetDevices(string[] pPnPDeviceIDs, ref uint pcPnPDeviceIDs)
        {
            string[] ids = Store.Root == null || !Directory.Exists(Store.Root)
                ? new string[0]
                : Directory.GetDirectories(Store.Root).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            if (pPnPDeviceIDs != null)
            {
                for (int i = 0; i < ids.Length && i < pcPnPDeviceIDs; i++)
                    pPnPDeviceIDs[i] = ids[i];
            }
            pcPnPDeviceIDs = (uint)ids.Length;
        }
    }

    public class PortableDeviceClass
    {
        private Store store;

        public void Open(string pszPnPDeviceID, IPortableDeviceValues pClientInfo)
        {
            string dir = Path.Combine(Store.Root ?? "", pszPnPDeviceID);
            if (!Directory.Exists(dir))
                throw new IOException("The device " + pszPnPDeviceID + " is not connected.");
            store = new Store(dir);
        }

        public void Close()
        {
            store = null;
        }

        public void Content(out IPortableDeviceContent ppContent)
        {
            if (store == null)
                throw new InvalidOperationException("The device is not open.");
            ppContent = store;
        }
    }

    /// <summary>
    /// The content of one device folder.
    /// </summary>
    internal class Store : IPortableDeviceContent, IPortableDeviceProperties, IPortableDeviceResources
    {
        public static readonly Guid ObjectProperties = new Guid("EF6B490D-5CD8-437A-AFFC-DA8B60EE4A3C");
        public static readonly Guid DeviceProperties = new Guid("26D4979A-E643-4626-9E2B-736DC0C92FDC");
        public static readonly Guid Folder = new Guid("27E2E392-A111-48E0-AB0C-E17705A05F85");
        public static readonly Guid FunctionalObject = new Guid("99ED0160-17FF-4C44-9D98-1D7A6F941921");
        public static readonly Guid GenericFile = new Guid("0085E0A6-8D34-45D7-BC5C-447E59C73D48");
        public const uint ParentId = 3, Name = 4, ContentType = 7, Size = 11, OriginalFileName = 12, FriendlyName = 12;

        public static string Root
        {
            get { return Environment.GetEnvironmentVariable("SERVICETOOL_HANDHELDS"); }
        }

        private readonly string dir;

        public Store(string dir)
        {
            this.dir = dir;
        }

        private string PathOf(string id)
        {
            return id == "DEVICE" ? dir : Path.Combine(dir, id.Replace('/', Path.DirectorySeparatorChar));
        }

        private static string Child(string parentId, string name)
        {
            return parentId == "DEVICE" ? name : parentId + "/" + name;
        }

        public void EnumObjects(uint dwFlags, string pszParentObjectID, IPortableDeviceValues pFilter, out IEnumPortableDeviceObjectIDs ppenum)
        {
            string path = PathOf(pszParentObjectID);
            List<string> ids = new List<string>();
            if (Directory.Exists(path))
            {
                foreach (string entry in Directory.GetFileSystemEntries(path).OrderBy(e => e))
                    ids.Add(Child(pszParentObjectID, Path.GetFileName(entry)));
            }
            ppenum = new Enumerator(ids);
        }

        public void Properties(out IPortableDeviceProperties ppProperties)
        {
            ppProperties = this;
        }

        public void Transfer(out IPortableDeviceResources ppResources)
        {
            ppResources = this;
        }

        /// <summary>
        /// Ignores pKeys and always returns the same fixed set of properties, whereas the real call
        /// returns values for the keys asked for.
        /// </summary>
        public void GetValues(string pszObjectID, IPortableDeviceKeyCollection pKeys, out IPortableDeviceValues ppValues)
        {
            string path = PathOf(pszObjectID);
            if (!File.Exists(path) && !Directory.Exists(path))
                throw new FileNotFoundException("No object " + pszObjectID + " on the device.");
            PortableDeviceTypesLib.PortableDeviceValues v = new PortableDeviceTypesLib.PortableDeviceValues();
            string name = pszObjectID == "DEVICE" ? Path.GetFileName(dir) : Path.GetFileName(path);
            v.Set(ObjectProperties, Name, name);
            v.Set(ObjectProperties, OriginalFileName, name);
            v.Set(DeviceProperties, FriendlyName, Path.GetFileName(dir));
            int slash = pszObjectID.LastIndexOf('/');
            v.Set(ObjectProperties, ParentId, pszObjectID == "DEVICE" ? "" : slash < 0 ? "DEVICE" : pszObjectID.Substring(0, slash));
            if (File.Exists(path))
            {
                v.Set(ObjectProperties, ContentType, GenericFile);
                v.Set(ObjectProperties, Size, (ulong)new FileInfo(path).Length);
            }
            else
            {
                v.Set(ObjectProperties, ContentType, pszObjectID.Contains('/') || pszObjectID == "DEVICE" ? Folder : FunctionalObject);
            }
            ppValues = v;
        }

        /// <summary>
        /// Ignores key and dwMode and always opens the file read-only, whereas the real call opens
        /// the resource in the mode asked for.
        /// </summary>
        public void GetStream(string pszObjectID, ref _tagpropertykey key, uint dwMode, ref uint pdwOptimalBufferSize, out IStream ppStream)
        {
            pdwOptimalBufferSize = 4096;
            ppStream = new FileStreamAdapter(File.OpenRead(PathOf(pszObjectID)));
        }

        private static string NewObjectPath(IPortableDeviceValues values, string dir, Func<string, string> pathOf, out string id)
        {
            _tagpropertykey parentKey = new _tagpropertykey { fmtid = ObjectProperties, pid = ParentId };
            _tagpropertykey nameKey = new _tagpropertykey { fmtid = ObjectProperties, pid = OriginalFileName };
            string parent, name;
            values.GetStringValue(ref parentKey, out parent);
            values.GetStringValue(ref nameKey, out name);
            id = Child(parent, name);
            return pathOf(id);
        }

        public void CreateObjectWithPropertiesOnly(IPortableDeviceValues pValues, ref string ppszObjectID)
        {
            string id;
            string path = NewObjectPath(pValues, dir, PathOf, out id);
            if (Directory.Exists(path) || File.Exists(path))
                throw new IOException("An object named " + Path.GetFileName(path) + " exists already.");
            Directory.CreateDirectory(path);
            ppszObjectID = id;
        }

        /// <summary>
        /// Creates the file at once, whereas the real device creates the object only when the
        /// returned stream is committed.
        /// </summary>
        public void CreateObjectWithPropertiesAndData(IPortableDeviceValues pValues, out IStream ppData, ref uint pdwOptimalWriteBufferSize, ref string ppszCookie)
        {
            string id;
            string path = NewObjectPath(pValues, dir, PathOf, out id);
            pdwOptimalWriteBufferSize = 4096;
            ppszCookie = id;
            ppData = new FileStreamAdapter(new FileStream(path, FileMode.Create, FileAccess.Write));
        }

        /// <summary>
        /// Deletes files and empty folders; a folder with content is refused.
        /// </summary>
        public void Delete(uint dwOptions, IPortableDevicePropVariantCollection pObjectIDs, ref IPortableDevicePropVariantCollection ppResults)
        {
            // Ignores dwOptions and never sets ppResults, and throws at the first missing object
            // after the earlier ones are already deleted; the real call honours the recursion
            // option and reports a result per object in ppResults.
            uint count = 0;
            pObjectIDs.GetCount(ref count);
            for (uint i = 0; i < count; i++)
            {
                tag_inner_PROPVARIANT pv = new tag_inner_PROPVARIANT();
                pObjectIDs.GetAt(i, ref pv);
                string path = PathOf((string)pv.value);
                if (File.Exists(path))
                    File.Delete(path);
                else if (Directory.Exists(path))
                    Directory.Delete(path, false);
                else
                    throw new FileNotFoundException("No object " + pv.value + " on the device.");
            }
        }

        private class Enumerator : IEnumPortableDeviceObjectIDs
        {
            private readonly Queue<string> ids;

            public Enumerator(IEnumerable<string> ids)
            {
                this.ids = new Queue<string>(ids);
            }

            public void Next(uint cObjects, out string pObjIDs, ref uint pcFetched)
            {
                pcFetched = ids.Count > 0 ? 1u : 0u;
                pObjIDs = ids.Count > 0 ? ids.Dequeue() : null;
            }
        }
    }

    /// <summary>
    /// A file seen as the COM stream WPD hands out.
    /// </summary>
    internal class FileStreamAdapter : IStream, System.Runtime.InteropServices.ComTypes.IStream
    {
        private readonly FileStream fs;

        public FileStreamAdapter(FileStream fs)
        {
            this.fs = fs;
        }

        private static void Put(IntPtr p, int value)
        {
            if (p != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.WriteInt32(p, value);
        }

        public void Read(byte[] pv, int cb, IntPtr pcbRead) { Put(pcbRead, fs.Read(pv, 0, cb)); }
        public void Write(byte[] pv, int cb, IntPtr pcbWritten) { fs.Write(pv, 0, cb); Put(pcbWritten, cb); }
        public void Commit(int grfCommitFlags) { fs.Dispose(); }
        public void Revert() { }
        /// <summary>
        /// Never writes plibNewPosition, whereas a real IStream.Seek stores the new position there
        /// when the pointer is not null.
        /// </summary>
        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition) { fs.Seek(dlibMove, (SeekOrigin)dwOrigin); }
        public void SetSize(long libNewSize) { fs.SetLength(libNewSize); }
        public void CopyTo(System.Runtime.InteropServices.ComTypes.IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void LockRegion(long libOffset, long cb, int dwLockType) { }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
        /// <summary>
        /// Fills only cbSize and ignores grfStatFlag, whereas a real IStream.Stat also fills the
        /// type and other fields.
        /// </summary>
        public void Stat(out STATSTG pstatstg, int grfStatFlag) { pstatstg = new STATSTG { cbSize = fs.Length }; }
        public void Clone(out System.Runtime.InteropServices.ComTypes.IStream ppstm) { throw new NotSupportedException(); }
    }
}

namespace PortableDeviceTypesLib
{
    using System;
    using System.Collections.Generic;

    public class PortableDeviceValues : PortableDeviceApiLib.IPortableDeviceValues
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private static string K(PortableDeviceApiLib._tagpropertykey key)
        {
            return key.fmtid + "/" + key.pid;
        }

        internal void Set(Guid fmtid, uint pid, object value)
        {
            values[K(new PortableDeviceApiLib._tagpropertykey { fmtid = fmtid, pid = pid })] = value;
        }

        private object Get(PortableDeviceApiLib._tagpropertykey key)
        {
            object v;
            // A missing key throws KeyNotFoundException here, whereas the real
            // PortableDeviceValues fails with an HRESULT that interop raises as a COMException.
            if (!values.TryGetValue(K(key), out v))
                throw new KeyNotFoundException("The object has no property " + K(key) + ".");
            return v;
        }

        public void GetStringValue(ref PortableDeviceApiLib._tagpropertykey key, out string pValue) { pValue = (string)Get(key); }
        public void GetGuidValue(ref PortableDeviceApiLib._tagpropertykey key, out Guid pValue) { pValue = (Guid)Get(key); }
        public void GetUnsignedLargeIntegerValue(ref PortableDeviceApiLib._tagpropertykey key, out ulong pValue) { pValue = (ulong)Get(key); }
        public void GetValue(ref PortableDeviceApiLib._tagpropertykey key, out PortableDeviceApiLib.tag_inner_PROPVARIANT pValue) { pValue = new PortableDeviceApiLib.tag_inner_PROPVARIANT(Get(key)); }
        public void SetStringValue(ref PortableDeviceApiLib._tagpropertykey key, string Value) { values[K(key)] = Value; }
        public void SetGuidValue(ref PortableDeviceApiLib._tagpropertykey key, ref Guid Value) { values[K(key)] = Value; }
        public void SetUnsignedLargeIntegerValue(ref PortableDeviceApiLib._tagpropertykey key, ulong Value) { values[K(key)] = Value; }
    }

    public class PortableDevicePropVariantCollection : PortableDeviceApiLib.IPortableDevicePropVariantCollection
    {
        private readonly List<PortableDeviceApiLib.tag_inner_PROPVARIANT> items = new List<PortableDeviceApiLib.tag_inner_PROPVARIANT>();

        public void GetCount(ref uint pcElems) { pcElems = (uint)items.Count; }
        public void GetAt(uint dwIndex, ref PortableDeviceApiLib.tag_inner_PROPVARIANT pValue) { pValue = items[(int)dwIndex]; }
        public void Add(ref PortableDeviceApiLib.tag_inner_PROPVARIANT pValue) { items.Add(pValue); }
    }
}
