/*
 * Represents one object on a portable device by id, name and size, with a settable parent folder
 * that links objects into a tree; GetFolderPath walks that parent chain upward to build a
 * backslash-joined path.
 */
using PortableDeviceApiLib;
using PortableDeviceTypesLib;

namespace PortableDevices
{
    public abstract class PDeviceObject
    {
        protected PDeviceObject(string id, string name)
        {
            Id = id;
            Name = name;
            Size = 0;
        }

        protected PDeviceObject(string id, string name, ulong size)
        {
            Id = id;
            Name = name;
            Size = size;
        }

        public string GetFolderPath()
        {
            string folderPath = "";
            PDeviceFolder folder;
            // A folder starts the path from itself, while any other object starts from its parent,
            // so a file's path never includes its own name.
            if (GetType() == typeof (PDeviceFolder))
            {
                folder = this as PDeviceFolder;
            }
            else
            {
                folder = ParentFolder;
            }
            // The topmost folder's name is left out, because the loop stops once a folder has no
            // parent; for root, Music, Rock the result is "Music\Rock".
            while (folder.ParentFolder != null)
            {
                if (folderPath != "")
                {
                    folderPath = folder.Name + "\\" + folderPath;
                }
                else
                {
                    folderPath = folder.Name;
                }
                folder = folder.ParentFolder;
            }
            return folderPath;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public PDeviceFolder ParentFolder { get; set; }
        public ulong Size { get; set; }
    }
}
