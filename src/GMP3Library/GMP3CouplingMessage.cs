/*
 * Builds, sends and parses GMP3 messages, each a type byte plus an ordered list of named
 * byte-array fields, and derives an identifier for this PC. A sender creates a message with a
 * type, adds fields through Set and writes ToBytes. A receiver checks IsMessage at an offset, then
 * rebuilds the message with FromBytes, which turns any malformed frame into a GMP3Exception.
 * ToString renders a message for a log. GMP3Helper works the PC identifier out once and keeps it
 * in a static field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using Normevio;

namespace GMP3Coupling
{
    /// <summary>
    /// Travels as the single type byte after the marker; FromBytes casts any received byte to this
    /// enum, so a value outside this list is kept as a bare number rather than rejected.
    /// </summary>
    public enum GMP3MessageType : byte
    {
        InitRequest = 1,
        InitResponse = 2,
        KeyRequest = 3,
        KeyResponse = 4,
        CloseRequest = 5,
        CloseResponse = 6,
        EchoRequest = 7,
        EchoResponse = 8,
        Command = 9,
        CommandResponse = 10,
        CouplingQuery = 11,
        CouplingQueryResponse = 12
    }

    /// <summary>
    /// A GMP3 message: its type and its named fields (tags). In a frame it travels as the marker
    /// 0xFE, the type, the field count, then each field as its name length, the ASCII name, the
    /// value length (2 bytes, high first) and the value.
    /// </summary>
    public class GMP3CouplingMessage
    {
        public const byte Marker = 0xFE;

        /// <summary>
        /// A list rather than a dictionary, so ToBytes writes fields in the order they were added.
        /// Set keeps names unique, but FromBytes appends fields as they arrive, so a parsed frame
        /// can hold a name twice and GetBytes then returns the first.
        /// </summary>
        private readonly List<KeyValuePair<string, byte[]>> fields = new List<KeyValuePair<string, byte[]>>();

        public GMP3CouplingMessage(GMP3MessageType type)
        {
            MessageType = type;
        }

        public GMP3MessageType MessageType { get; private set; }

        public void Set(string tag, byte[] value)
        {
            // Replacing removes the old entry and appends the new one, so setting a tag again
            // moves it to the end of the frame; a null value is stored as an empty array, so
            // ToBytes never meets null.
            fields.RemoveAll(f => f.Key == tag);
            fields.Add(new KeyValuePair<string, byte[]>(tag, value ?? new byte[0]));
        }

        public void Set(string tag, string value)
        {
            // A null string becomes an empty field; text is stored as UTF-8.
            Set(tag, Encoding.UTF8.GetBytes(value ?? ""));
        }

        /// <summary>
        /// The value of the field, or null when the message has no such field.
        /// </summary>
        public byte[] GetBytes(string tag)
        {
            // An empty field gives an empty array, not null, so a caller can tell an empty value
            // from a missing tag.
            return fields.Where(f => f.Key == tag).Select(f => f.Value).FirstOrDefault();
        }

        public string GetString(string tag)
        {
            byte[] value = GetBytes(tag);
            return value == null ? null : Encoding.UTF8.GetString(value);
        }

        public byte[] ToBytes()
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte(Marker);
            ms.WriteByte((byte)MessageType);
            // The count is written as one byte, so a frame describes 0 to 255 fields; each name
            // length below is also one byte.
            ms.WriteByte((byte)fields.Count);
            foreach (KeyValuePair<string, byte[]> f in fields)
            {
                byte[] name = Encoding.ASCII.GetBytes(f.Key);
                ms.WriteByte((byte)name.Length);
                ms.Write(name, 0, name.Length);
                // Value length as two bytes, high byte first: a 300-byte value writes 0x01 then
                // 0x2C, so a value holds at most 65535 bytes.
                ms.WriteByte((byte)(f.Value.Length >> 8));
                ms.WriteByte((byte)f.Value.Length);
                ms.Write(f.Value, 0, f.Value.Length);
            }
            return ms.ToArray();
        }

        public static bool IsMessage(byte[] data, int offset)
        {
            // Checks only the marker and that the three header bytes exist; the fields are checked
            // while FromBytes reads them.
            return data.Length >= offset + 3 && data[offset] == Marker;
        }

        public static GMP3CouplingMessage FromBytes(byte[] data, int offset)
        {
            try
            {
                if (!IsMessage(data, offset))
                    throw new GMP3Exception(GMP3Error.InvalidMessage);
                GMP3CouplingMessage msg = new GMP3CouplingMessage((GMP3MessageType)data[offset + 1]);
                int count = data[offset + 2];
                int p = offset + 3;
                for (int i = 0; i < count; i++)
                {
                    // Each field starts with its name length at p: with data[p] = 3, the name is
                    // the 3 bytes after it and p moves on by 4 to the value length.
                    string name = Encoding.ASCII.GetString(data, p + 1, data[p]);
                    p += 1 + data[p];
                    // Reads the length high byte first, matching ToBytes; bytes left after the
                    // last counted field are ignored.
                    int len = (data[p] << 8) | data[p + 1];
                    p += 2;
                    byte[] value = new byte[len];
                    Array.Copy(data, p, value, 0, len);
                    p += len;
                    msg.fields.Add(new KeyValuePair<string, byte[]>(name, value));
                }
                return msg;
            }
            catch (ArgumentException)
            {
                throw new GMP3Exception(GMP3Error.InvalidMessage);
            }
            catch (IndexOutOfRangeException)
            {
                throw new GMP3Exception(GMP3Error.InvalidMessage);
            }
        }

        /// <summary>
        /// The type and one line a field; a value that is not plain text is shown in hex.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("Message type: " + MessageType + "\r\n");
            foreach (KeyValuePair<string, byte[]> f in fields)
            {
                string text = Encoding.UTF8.GetString(f.Value);
                // A value counts as text when it has no control characters other than CR and LF
                // and no U+FFFD, which UTF-8 decoding puts in place of invalid bytes; otherwise it
                // is shown as dash-separated hex such as 01-2C.
                bool plain = text.All(c => !char.IsControl(c) || c == '\r' || c == '\n') && !text.Contains('\uFFFD');
                sb.Append(f.Key + " (" + f.Value.Length + "): " + (plain ? text : BitConverter.ToString(f.Value)) + "\r\n");
            }
            return sb.ToString();
        }
    }

    public static class GMP3Helper
    {
        private static string pcUniqueId;

        /// <summary>
        /// A stable id of this PC: a hash of its network adapters' hardware addresses and its
        /// name, 16 hex digits, worked out once.
        /// </summary>
        public static string GetPcUniqueId()
        {
            // Worked out on the first call only; later calls return the stored string.
            if (pcUniqueId == null)
                pcUniqueId = ComputePcUniqueId();
            return pcUniqueId;
        }

        private static string ComputePcUniqueId()
        {
            // Loopback adapters and empty addresses are left out, and the addresses are sorted so
            // the order in which adapters are listed does not change the id.
            string hw = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a));
            using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(hw + "|" + Environment.MachineName));
                // The first 8 of the 32 hash bytes, with the dashes removed, give the 16 hex
                // digits.
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }
    }
}
