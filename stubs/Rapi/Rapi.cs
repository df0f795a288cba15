// Stand-in for Microsoft.WindowsMobile.Rapi, the library that reaches a Windows CE handheld over
// ActiveSync, which needs Windows and the device. Only the members ServiceTool calls. A device
// exists while its registry file <name>.reg is in the folder that the environment variable
// SERVICETOOL_HANDHELDS names. The file holds key lines "[HKEY_LOCAL_MACHINE\path]" followed by
// "name=value" lines; numbers are DWORD values, other values are strings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.WindowsMobile.Rapi
{
    public class RapiException : Exception
    {
        public RapiException(string message) : base(message)
        {
        }
    }

    public sealed class RapiManager
    {
        private static readonly RapiManager instance = new RapiManager();

        public static RapiManager Instance
        {
            get { return instance; }
        }

        public DeviceCollection Devices
        {
            get { return new DeviceCollection(); }
        }
    }

    public class DeviceCollection
    {
        public Device GetByName(string name)
        {
            string file = Path.Combine(Environment.GetEnvironmentVariable("SERVICETOOL_HANDHELDS") ?? "", name + ".reg");
            if (!File.Exists(file))
                throw new RapiException("No device named " + name + " is connected.");
            return new Device(file);
        }
    }

    public class Device : IDisposable
    {
        private readonly string file;

        internal Device(string file)
        {
            this.file = file;
        }

        public DeviceSession Session
        {
            get { return new DeviceSession(file); }
        }

        public void Refresh()
        {
            if (!File.Exists(file))
                throw new RapiException("The device is not connected.");
        }

        public void Dispose()
        {
        }
    }

    public class DeviceSession
    {
        internal readonly string File;

        internal DeviceSession(string file)
        {
            File = file;
        }
    }

    public static class CERegistry
    {
        public static CERegistryKey LocalMachine(DeviceSession session)
        {
            return new CERegistryKey(session.File, "HKEY_LOCAL_MACHINE");
        }
    }

    public class CERegistryKey
    {
        private readonly string file;
        private readonly string path;

        internal CERegistryKey(string file, string path)
        {
            this.file = file;
            this.path = path;
        }

        private List<string> Lines()
        {
            return System.IO.File.ReadAllLines(file).ToList();
        }

        private int KeyLine(List<string> lines, string key)
        {
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + key + "]", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The sub key, or null when the device has no such key.
        /// </summary>
        public CERegistryKey OpenSubKey(string name)
        {
            string sub = path + "\\" + name;
            bool exists = Lines().Any(l => l.Trim().StartsWith("[" + sub + "]", StringComparison.OrdinalIgnoreCase)
                || l.Trim().StartsWith("[" + sub + "\\", StringComparison.OrdinalIgnoreCase));
            return exists ? new CERegistryKey(file, sub) : null;
        }

        /// <summary>
        /// The value, or null when the key has no such value.
        /// </summary>
        public object GetValue(string name)
        {
            List<string> lines = Lines();
            int i = KeyLine(lines, path);
            if (i < 0)
                return null;
            for (i++; i < lines.Count && !lines[i].TrimStart().StartsWith("["); i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    string value = lines[i].Substring(eq + 1).Trim();
                    int number;
                    // A value whose text parses as an int comes back as an int, even when it was
                    // written as a string, so "0042" is read back as 42. The device's registry
                    // keeps each value's type (REG_SZ or REG_DWORD), so a string made of digits
                    // stays a string there.
                    return int.TryParse(value, out number) ? (object)number : value;
                }
            }
            return null;
        }

        public void SetValue(string name, object value)
        {
            List<string> lines = Lines();
            int i = KeyLine(lines, path);
            if (i < 0)
            {
                lines.Add("[" + path + "]");
                i = lines.Count - 1;
            }
            int at = i + 1;
            for (int j = i + 1; j < lines.Count && !lines[j].TrimStart().StartsWith("["); j++)
            {
                int eq = lines[j].IndexOf('=');
                if (eq > 0 && string.Equals(lines[j].Substring(0, eq).Trim(), name, StringComparison.OrdinalIgnoreCase))
                {
                    lines.RemoveAt(j);
                    at = j;
                    break;
                }
            }
            lines.Insert(at, name + "=" + value);
            System.IO.File.WriteAllLines(file, lines);
        }

        public void Close()
        {
        }
    }
}
