using System.Collections.Generic;
using System.IO;

namespace Meterbox.Devices.USBIOController
{
    public class UsbDevice
    {
        /// <summary>
        /// The full paths of partPathName on every ready removable drive that holds it; empty when
        /// none does.
        /// </summary>
        public List<string> checkUsbDevice(string partPathName)
        {
            List<string> list = new List<string>();
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType != DriveType.Removable || !drive.IsReady)
                    continue;
                string path = Path.Combine(drive.RootDirectory.FullName, partPathName);
                if (File.Exists(path))
                    list.Add(path);
            }
            return list;
        }

        /// <summary>
        /// The lines of the file in the order they stand (read as UTF-8 unless a BOM says otherwise).
        /// </summary>
        public string[] readRemovableText(string path)
        {
            return File.ReadAllLines(path);
        }
    }
}
