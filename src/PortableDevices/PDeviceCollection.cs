/*
 * Keeps the portable devices attached to this PC, read through the Windows Portable Device API
 * manager, and finds one by part of its id. The constructor fills the list; Refresh clears and
 * refills it.
 */
using System.Collections.ObjectModel;
using System.Linq;
using PortableDeviceApiLib;

namespace PortableDevices
{
    /// <summary>
    /// The portable devices attached to this PC.
    /// </summary>
    public class PDeviceCollection : Collection<PDevice>
    {
        private readonly PortableDeviceManager deviceManager;

        public PDeviceCollection()
        {
            deviceManager = new PortableDeviceManager();
            Refresh();
        }

        public void Refresh()
        {
            Clear();
            deviceManager.RefreshDeviceList();
            uint count = 0;
            // A null array asks only for the count; with no devices the list stays empty.
            deviceManager.GetDevices(null, ref count);
            if (count == 0)
                return;
            string[] ids = new string[count];
            deviceManager.GetDevices(ids, ref count);
            foreach (string id in ids)
                Add(new PDevice(id));
        }

        /// <summary>
        /// The first device whose id holds the name, or null.
        /// </summary>
        public PDevice GetDeviceByName(string name)
        {
            // Case is ignored; with several matches the one listed first wins.
            return this.FirstOrDefault(d => d.DeviceId.ToLower().Contains(name.ToLower()));
        }
    }
}
