/*
 * Folder node in a device tree whose Size tracks the total of its direct file children. Size stays
 * in step only through AddItem, RemoveItem and ClearItems. Adding to Items directly or replacing
 * the list leaves Size unchanged, and subfolders never add to it.
 */
using System.Collections.Generic;
using System.Linq;

namespace PortableDevices
{
    public class PDeviceFolder : PDeviceObject
    {
        public PDeviceFolder(string id, string name) : base(id, name)
        {
            Items = new List<PDeviceObject>();
            Size = 0;
        }

        public IList<PDeviceObject> Items { get; set; }

        public PDeviceFile FindFile(string filename)
        {
            // The match ignores case through ToLower and returns null when no file matches.
            // Folders with the same name are skipped.
            return (PDeviceFile)Items.Where(f => f.Name.ToLower() == filename.ToLower() && f is PDeviceFile).FirstOrDefault();
        }

        public void AddItem(PDeviceObject obj)
        {
            if (obj is PDeviceFile)
            {
                this.Size += obj.Size;
            }
            Items.Add(obj);
        }

        public void RemoveItem(PDeviceObject obj)
        {
            if (obj is PDeviceFile)
            {
                this.Size -= obj.Size;
            }
            Items.Remove(obj);
        }

        public void ClearItems()
        {
            Items.Clear();
            Size = 0;
        }
    }
}
