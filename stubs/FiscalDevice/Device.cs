// Stand-in for the fiscal cash register: its state and its answers to the frames of ServiceTool.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using GMP3Coupling;

namespace FiscalDevice
{
    /// <summary>
    /// The device's state and its answers. A frame is start byte, length (2 bytes, high first),
    /// data (code page 1254) and LRC (XOR of length and data); it is answered with ACK and a reply
    /// frame whose text starts with '0' when done, else with '1' and the reason, or with NAK when
    /// the LRC is wrong.
    /// </summary>
    public class Device
    {
        private const byte ACK = 0x06, NAK = 0x15;
        private static readonly Encoding enc = Encoding.GetEncoding(1254);
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        private readonly byte start;
        private readonly string password;
        private readonly bool busy;
        private readonly TextWriter log;
        private readonly object sync = new object();
        private readonly Random random = new Random();

        public string Serial = "FD00000001";
        public string Vat = "1234567890";
        public bool Fiscalized;
        public string[] ParamsP = { "1", "1000", "20", "21", "0" };
        public string[] Paramsp = { "1", "0", "1", "0", "0", "0" };
        public string Operator = "";
        public readonly string[][] Slots = new string[5][];
        private readonly HashSet<string> uniqueNumbers = new HashSet<string>();
        private string[] pendingCoupling;
        private Receipt receipt;
        private List<string> lastReceipt;

        private static readonly string[] payNames = { "Cash", "Credit card", "Coupon", "US Dollar", "Euro", "Pound", "Swiss Franc",
            "Yen", "Ruble", "Meal card", "Gift card", "Bank transfer", "Cheque", "Voucher", "Other" };
        private static readonly string[] payAbbr = { "", "", "", "USD", "EUR", "GBP", "CHF", "JPY", "RUB", "", "", "", "", "", "" };

        private class Receipt
        {
            public int Type;
            public string Unique;
            public bool Fiscal;
            public decimal Total;
            public readonly List<string> Lines = new List<string>();
            public readonly List<KeyValuePair<int, decimal>> Payments = new List<KeyValuePair<int, decimal>>();

            public decimal Paid
            {
                get { return Payments.Sum(p => p.Value); }
            }
        }

        private class Refused : Exception
        {
            public Refused(string message) : base(message)
            {
            }
        }

        public Device(byte start, string password, bool busy, TextWriter log)
        {
            this.start = start;
            this.password = password;
            this.busy = busy;
            this.log = log;
        }

        private void Print(string line)
        {
            lock (log)
                log.WriteLine(line);
        }

        /// <summary>
        /// Answers the frames and raw bytes of one connection until it ends.
        /// </summary>
        public void Serve(Stream s)
        {
            try
            {
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b == start)
                    {
                        int hi = s.ReadByte(), lo = s.ReadByte();
                        byte[] data = new byte[(hi << 8) | lo];
                        int got = 0;
                        while (got < data.Length)
                        {
                            int n = s.Read(data, got, data.Length - got);
                            if (n <= 0)
                                return;
                            got += n;
                        }
                        int lrc = s.ReadByte();
                        if (lrc != (Lrc(new byte[] { (byte)hi, (byte)lo }) ^ Lrc(data)))
                        {
                            Print("<- frame with a wrong LRC, NAK");
                            s.WriteByte(NAK);
                            continue;
                        }
                        byte[] reply;
                        lock (sync)
                            reply = Process(data);
                        byte[] frame = new byte[reply.Length + 5];
                        frame[0] = ACK;
                        frame[1] = start;
                        frame[2] = (byte)(reply.Length >> 8);
                        frame[3] = (byte)reply.Length;
                        Array.Copy(reply, 0, frame, 4, reply.Length);
                        frame[frame.Length - 1] = (byte)(frame[2] ^ frame[3] ^ Lrc(reply));
                        s.Write(frame, 0, frame.Length);
                    }
                    else if (b == 0x16)
                    {
                        Print("<- exclusive mode asked, " + (busy ? "another PC holds it (0x18)" : "granted (0x11)"));
                        s.WriteByte(busy ? (byte)0x18 : (byte)0x11);
                    }
                    else if (b == 0x19 || b == 0x1A)
                    {
                        Print("<- exclusive mode ended (0x" + b.ToString("X2") + ")");
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        private static byte Lrc(byte[] data)
        {
            byte lrc = 0;
            foreach (byte b in data)
                lrc ^= b;
            return lrc;
        }

        /// <summary>
        /// The reply to one frame's data: '0' and the answer, or '1' and why it was refused.
        /// </summary>
        public byte[] Process(byte[] data)
        {
            try
            {
                if (GMP3CouplingMessage.IsMessage(data, 0))
                {
                    GMP3CouplingMessage answer = ProcessGmp3(GMP3CouplingMessage.FromBytes(data, 0));
                    return new byte[] { (byte)'0' }.Concat(answer.ToBytes()).ToArray();
                }
                string command = enc.GetString(data);
                Print("<- " + command);
                string reply = Execute(command);
                Print("-> " + reply);
                return enc.GetBytes("0" + reply);
            }
            catch (Exception ex)
            {
                Print("-> refused: " + ex.Message);
                return enc.GetBytes("1" + ex.Message);
            }
        }

        private void CheckPassword(string pw)
        {
            if (pw != password)
                throw new Refused("Wrong password.");
        }

        private static decimal Dec(string s)
        {
            decimal d;
            if (!decimal.TryParse(s, NumberStyles.Number, inv, out d))
                throw new Refused("Invalid number: " + s);
            return d;
        }

        private Receipt OpenReceipt(bool fiscal)
        {
            if (receipt == null)
                throw new Refused("No receipt is open.");
            if (receipt.Fiscal != fiscal)
                throw new Refused(fiscal ? "The open receipt is not fiscal." : "The open receipt is fiscal.");
            return receipt;
        }

        private void Line(string line)
        {
            receipt.Lines.Add(line);
            Print("   | " + line);
        }

        private string Execute(string c)
        {
            if (c.Length == 0)
                throw new Refused("Empty command.");
            string rest = c.Substring(1);
            string[] f = rest.Split(';');
            switch (c[0])
            {
                case '`':
                    return "SN" + Serial;
                case 'a':
                    return Vat;
                case '@':
                    if (f.Length != 2 || f[1].Trim().Length == 0)
                        throw new Refused("Malformed command.");
                    CheckPassword(f[0]);
                    if (Fiscalized)
                        throw new Refused("The device is fiscalized, the serial number can not change.");
                    Serial = f[1].Trim();
                    return "OK";
                case 'A':
                    if (f.Length == 3 && f[1] == "1" && f[2].Trim().Length > 0)
                    {
                        CheckPassword(f[0]);
                        Vat = f[2].Trim();
                        return "OK";
                    }
                    if (f.Length == 2 && f[1] == "2")
                    {
                        CheckPassword(f[0]);
                        if (Fiscalized)
                            throw new Refused("The device is fiscalized already.");
                        Fiscalized = true;
                        Print("   | FISCALIZATION " + Serial + " VAT " + Vat);
                        return "OK";
                    }
                    throw new Refused("Malformed command.");
                case 'e':
                    if (rest == "P")
                        return "eP;" + string.Join(";", ParamsP);
                    if (rest == "p")
                        return "ep;" + string.Join(";", Paramsp);
                    break;
                case 'E':
                    if (rest.Length > 1 && (rest[0] == 'P' || rest[0] == 'p') && rest[1] == ';')
                    {
                        string[] target = rest[0] == 'P' ? ParamsP : Paramsp;
                        string[] v = rest.Substring(2).Split(';');
                        if (v.Length != target.Length)
                            throw new Refused("Malformed command.");
                        // A '"' keeps the value the device has.
                        for (int i = 0; i < v.Length; i++)
                        {
                            if (v[i] != "\"")
                                target[i] = v[i].Trim();
                        }
                        return "OK";
                    }
                    break;
                case 'Z':
                    if (rest == "K;2")
                    {
                        string unique = random.Next(10000000, 99999999).ToString() + random.Next(10, 99);
                        uniqueNumbers.Add(unique);
                        return "ZK;" + unique;
                    }
                    if (f.Length >= 5 && f[0] == "5")
                    {
                        Operator = f[4].Trim();
                        Print("   | LOGIN " + Operator);
                        return "OK";
                    }
                    break;
                case 'S':
                    return "S;" + (receipt != null && receipt.Fiscal ? 1 : 0) + ";" + (receipt != null && !receipt.Fiscal ? 1 : 0) + ";" + (Fiscalized ? 1 : 0);
                case '0':
                    return Open(f);
                case '1':
                    if (receipt == null)
                        throw new Refused("No receipt is open.");
                    Line("*** RECEIPT CANCELLED ***");
                    receipt = null;
                    return "OK";
                case '2':
                    return Close(OpenReceipt(true));
                case '3':
                    {
                        Receipt r = OpenReceipt(true);
                        if (r.Paid < r.Total)
                            Pay(0, r.Total - r.Paid);
                        return Close(r);
                    }
                case 'N':
                    OpenReceipt(false);
                    return Close(receipt);
                case '4':
                    return SellDepartment(rest);
                case '5':
                    return SellArticle(f);
                case '6':
                    {
                        if (f.Length < 2)
                            throw new Refused("Malformed command.");
                        Receipt r = OpenReceipt(true);
                        int type = int.Parse(f[0]);
                        decimal amount = Dec(f[1]);
                        if (type < 0 || type >= payNames.Length || amount <= 0)
                            throw new Refused("Invalid payment.");
                        if (r.Total == 0)
                            throw new Refused("Nothing is sold yet.");
                        Pay(type, amount);
                        return "6;" + Math.Max(0, r.Total - r.Paid).ToString(inv);
                    }
                case '7':
                    {
                        Receipt r = OpenReceipt(true);
                        if (r.Payments.Count == 0)
                            throw new Refused("No payment to cancel.");
                        r.Payments.RemoveAt(r.Payments.Count - 1);
                        Line("PAYMENT CANCELLED");
                        return "OK";
                    }
                case '8':
                    {
                        Receipt r = OpenReceipt(true);
                        if (r.Payments.Count == 0)
                            throw new Refused("No payment to cancel.");
                        r.Payments.Clear();
                        Line("ALL PAYMENTS CANCELLED");
                        return "OK";
                    }
                case '9':
                    {
                        int type;
                        if (!int.TryParse(rest, out type) || type < 0 || type >= payNames.Length)
                            throw new Refused("No such payment type.");
                        return "9;" + payNames[type] + ";" + (payAbbr[type].Length > 0 ? 1 : 0) + ";" + payAbbr[type];
                    }
                case 'T':
                    if (receipt == null)
                        throw new Refused("No receipt is open.");
                    Line(rest);
                    return "OK";
                case 'D':
                    if (lastReceipt == null)
                        throw new Refused("No receipt to copy.");
                    Print("   | *** DUPLICATE ***");
                    foreach (string line in lastReceipt)
                        Print("   | " + line);
                    return "OK";
                case 'Y':
                    {
                        string[] slot = Slots[SlotIndex(rest)];
                        return "Y;" + (slot == null ? ";;;" : string.Join(";", slot));
                    }
                case 'y':
                    Slots[SlotIndex(rest)] = null;
                    return "OK";
                case 'P':
                    Print("   | COUPLED PCS");
                    for (int i = 0; i < Slots.Length; i++)
                        Print("   | " + (i + 1) + ". " + (Slots[i] == null ? "-" : string.Join(" ", Slots[i].Take(3))));
                    return "OK";
            }
            throw new Refused("Unknown command.");
        }

        private static int SlotIndex(string s)
        {
            int slot;
            if (!int.TryParse(s, out slot) || slot < 1 || slot > 5)
                throw new Refused("No such coupling slot.");
            return slot - 1;
        }

        private string Open(string[] f)
        {
            if (receipt != null)
                throw new Refused("A receipt is open already.");
            int type;
            if (f.Length < 5 || !int.TryParse(f[2], out type))
                throw new Refused("Malformed command.");
            Receipt r = new Receipt { Type = type, Fiscal = type != 6 && type != 8 && type != 9 && type != 11 };
            string unique = f.Length > 8 ? f[8] : "";
            if (unique.Length > 0 && !uniqueNumbers.Remove(unique))
                throw new Refused("Unknown unique number.");
            r.Unique = unique.Length > 0 ? unique : random.Next(10000000, 99999999).ToString() + random.Next(10, 99);
            string[] kinds = { "", "SALE", "INVOICE", "ADVANCE PAYMENT", "VOID SALE", "VOID INVOICE", "NON FISCAL", "VOID VAT",
                "CAR PARK", "FOOD", "BILL FISCAL", "BILL", "FOOD FISCAL", "TICKET SALE" };
            if (type < 1 || type >= kinds.Length)
                throw new Refused("Unknown receipt type.");
            string info = f.Length > 5 ? f[5] : "";
            if (type == 2 && info.Trim().Length == 0)
                throw new Refused("Invoice number is missing.");
            decimal amount = f.Length > 6 ? Dec(f[6]) : 0;
            if (type == 9)
            {
                amount = Dec(info);
                info = "";
            }
            if ((type == 3 || type == 9) && amount <= 0)
                throw new Refused("Invalid amount.");
            receipt = r;
            Line("**** " + kinds[type] + " ****  " + Serial);
            Line("UNIQUE NO " + r.Unique + (info.Length > 0 ? "  NO " + info : ""));
            if (amount > 0)
            {
                r.Total = amount;
                Line("AMOUNT " + amount.ToString("0.00", inv));
            }
            return "0;" + r.Unique;
        }

        private string SellDepartment(string rest)
        {
            Receipt r = OpenReceipt(true);
            string[] f = rest.Split(';');
            if (f.Length != 3 || f[1].Length != 1)
                throw new Refused("Malformed command.");
            int group = enc.GetBytes(f[1])[0] - 0x80;
            string[] pq = f[2].Split('*');
            decimal price = Dec(pq[0]), qty = pq.Length > 1 ? Dec(pq[1]) : 1;
            if (price <= 0 || qty <= 0)
                throw new Refused("Invalid price or quantity.");
            r.Total += price * qty;
            Line(f[0].Trim() + "  %" + group + "  " + qty.ToString(inv) + " x " + price.ToString("0.00", inv) + " = " + (price * qty).ToString("0.00", inv));
            return "OK";
        }

        private string SellArticle(string[] f)
        {
            Receipt r = OpenReceipt(true);
            if (f.Length != 8)
                throw new Refused("Malformed command.");
            decimal price = Dec(f[4]), qty = Dec(f[5]), discount = Dec(f[6]);
            if (price <= 0 || qty <= 0 || discount < 0)
                throw new Refused("Invalid price, quantity or discount.");
            decimal amount = price * qty;
            decimal off = f[7] == "1" ? Math.Round(amount * discount / 100, 2) : discount;
            if (off > amount)
                throw new Refused("The discount is larger than the amount.");
            r.Total += amount - off;
            Line(f[0] + " (" + f[2] + ")  " + qty.ToString(inv) + " " + f[3] + " x " + price.ToString("0.00", inv) + " = " + amount.ToString("0.00", inv));
            if (off > 0)
                Line("  DISCOUNT " + (f[7] == "1" ? discount.ToString(inv) + "% " : "") + "-" + off.ToString("0.00", inv));
            return "OK";
        }

        private void Pay(int type, decimal amount)
        {
            receipt.Payments.Add(new KeyValuePair<int, decimal>(type, amount));
            Line("PAYMENT " + payNames[type] + " " + amount.ToString("0.00", inv));
        }

        private string Close(Receipt r)
        {
            if (r.Fiscal && r.Paid < r.Total)
                throw new Refused("Payment is short by " + (r.Total - r.Paid).ToString("0.00", inv) + ".");
            if (r.Fiscal)
            {
                Line("TOTAL " + r.Total.ToString("0.00", inv));
                if (r.Paid > r.Total)
                    Line("CHANGE " + (r.Paid - r.Total).ToString("0.00", inv));
            }
            Line("**** END ****");
            lastReceipt = r.Lines;
            receipt = null;
            return "OK";
        }

        private GMP3CouplingMessage ProcessGmp3(GMP3CouplingMessage m)
        {
            Print("<- GMP3 " + m.MessageType);
            GMP3CouplingMessage answer;
            string pcId = m.GetString("PcId");
            switch (m.MessageType)
            {
                case GMP3MessageType.EchoRequest:
                    CheckSerial(m);
                    answer = new GMP3CouplingMessage(GMP3MessageType.EchoResponse);
                    answer.Set("Data", m.GetBytes("Data"));
                    break;
                case GMP3MessageType.InitRequest:
                    CheckSerial(m);
                    if (string.IsNullOrEmpty(pcId))
                        throw new Refused("The PC id is missing.");
                    pendingCoupling = new[] { pcId, m.GetString("Model"), m.GetString("Vendor"), m.GetString("UniqueValue") };
                    answer = new GMP3CouplingMessage(GMP3MessageType.InitResponse);
                    answer.Set("SerialNumber", Serial);
                    break;
                case GMP3MessageType.KeyRequest:
                    if (pendingCoupling == null)
                        throw new Refused("Coupling is not started.");
                    foreach (string name in new[] { "RootCertificate", "SubRootCertificate" })
                    {
                        try
                        {
                            new X509Certificate2(m.GetBytes(name) ?? new byte[0]);
                        }
                        catch (Exception)
                        {
                            throw new Refused("The " + name + " is not a valid certificate.");
                        }
                    }
                    answer = new GMP3CouplingMessage(GMP3MessageType.KeyResponse);
                    answer.Set("Result", "OK");
                    break;
                case GMP3MessageType.CloseRequest:
                    if (pendingCoupling == null || pendingCoupling[0] != pcId)
                        throw new Refused("Coupling is not started.");
                    int slot = Array.FindIndex(Slots, s => s != null && s[0] == pcId);
                    if (slot < 0)
                        slot = Array.FindIndex(Slots, s => s == null);
                    if (slot < 0)
                        throw new Refused("All coupling slots are in use.");
                    Slots[slot] = pendingCoupling;
                    pendingCoupling = null;
                    Print("   PC " + pcId + " coupled in slot " + (slot + 1));
                    answer = new GMP3CouplingMessage(GMP3MessageType.CloseResponse);
                    answer.Set("Slot", (slot + 1).ToString());
                    break;
                case GMP3MessageType.CouplingQuery:
                    answer = new GMP3CouplingMessage(GMP3MessageType.CouplingQueryResponse);
                    answer.Set("Coupled", Slots.Any(s => s != null && s[0] == pcId) ? "1" : "0");
                    break;
                case GMP3MessageType.Command:
                    if (!Slots.Any(s => s != null && s[0] == pcId))
                        throw new Refused("This PC is not coupled.");
                    answer = new GMP3CouplingMessage(GMP3MessageType.CommandResponse);
                    answer.Set("Reply", Process(m.GetBytes("Command") ?? new byte[0]));
                    break;
                default:
                    throw new Refused("Unknown GMP3 message.");
            }
            return answer;
        }

        private void CheckSerial(GMP3CouplingMessage m)
        {
            if (m.GetString("SerialNumber") != Serial)
                throw new Refused("Wrong serial number.");
        }
    }
}
