/*
 * Represents a file on a portable device, adding a settable Path and an Extension taken from the
 * name.
 */
using System;
using System.Linq;

namespace PortableDevices
{
    public class PDeviceFile : PDeviceObject
    {
        public PDeviceFile(string id, string name)
            : base(id, name)
        {
            // Takes the text after the last dot. A name without a dot yields the whole name:
            // "photo.jpg" gives "jpg", and "README" gives "README".
            Extension = name.Split('.').LastOrDefault();
        }

        public PDeviceFile(string id, string name, ulong size)
            : base(id, name, size)
        {
            Extension = name.Split('.').LastOrDefault();
        }
        public string Path
        {
            get;
            set;
        }

        public string Extension { get; private set; }
    }
}
