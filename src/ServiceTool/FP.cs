using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GMP3Coupling;
using Normevio;
using Normevio.FP;

namespace ServiceTool
{
    /// <summary>
    /// Driver of the fiscal device. A command is sent as one frame: start byte, length (2 bytes,
    /// high first), the command text in code page 1254, and the LRC, the XOR of the length and
    /// text bytes. The device answers ACK and its reply frame, or NAK when the LRC is wrong. The
    /// reply text starts with '0' when the command was done, else with another character and the
    /// device's message.
    /// </summary>
    public class FP
    {
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        public FPPort port;

        /// <summary>
        /// How long a reply may take, in milliseconds.
        /// </summary>
        public int Timeout = 3000;

        /// <summary>
        /// How many times a frame is sent again after a NAK.
        /// </summary>
        public int Retries = 3;

        /// <summary>
        /// Commands travel inside GMP3 messages while this is on.
        /// </summary>
        public bool GMP3 { get; set; }

        private static readonly Encoding enc = Encoding.GetEncoding(1254);

        public FP(FPPort port)
        {
            this.port = port;
            if (!port.IsOpen)
                port.Open();
        }

        private byte StartByte
        {
            get { return (byte)Properties.Settings.Default.StartByte; }
        }

        public static byte Lrc(byte[] frame, int from, int count)
        {
            byte lrc = 0;
            for (int i = from; i < from + count; i++)
                lrc ^= frame[i];
            return lrc;
        }

        public byte[] BuildFrame(byte[] data)
        {
            byte[] frame = new byte[data.Length + 4];
            frame[0] = StartByte;
            frame[1] = (byte)(data.Length >> 8);
            frame[2] = (byte)data.Length;
            Array.Copy(data, 0, frame, 3, data.Length);
            frame[frame.Length - 1] = Lrc(frame, 1, data.Length + 2);
            return frame;
        }

        /// <summary>
        /// Sends one block and returns the data of the device's reply frame.
        /// </summary>
        public byte[] Exchange(byte[] data)
        {
            byte[] frame = BuildFrame(data);
            port.ReadTimeout = Timeout;
            for (int attempt = 0; ; attempt++)
            {
                port.DiscardInBuffer();
                port.Write(frame, 0, frame.Length);
                int answer = ReadByte();
                if (answer == ACK)
                    return ReadFrame();
                if (answer != NAK)
                    throw new Exception(FPLibError.BAD_RESPONSE + ": the device answered 0x" + answer.ToString("X2") + ".");
                if (attempt >= Retries)
                    throw new Exception(FPLibError.NACK + ": the device refused the frame " + (Retries + 1) + " times.");
            }
        }

        private int ReadByte()
        {
            try
            {
                return port.ReadByte();
            }
            catch (TimeoutException)
            {
                throw new Exception(FPLibError.TIMEOUT + ": the device did not answer in time.");
            }
        }

        private byte[] ReadFrame()
        {
            if (ReadByte() != StartByte)
                throw new Exception(FPLibError.BAD_RESPONSE + ": wrong start byte of the reply.");
            byte[] head = new byte[] { (byte)ReadByte(), (byte)ReadByte() };
            byte[] data = new byte[(head[0] << 8) | head[1]];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)ReadByte();
            byte lrc = (byte)(Lrc(head, 0, 2) ^ Lrc(data, 0, data.Length));
            if (ReadByte() != lrc)
                throw new Exception(FPLibError.CRC + ": wrong LRC of the reply.");
            return data;
        }

        /// <summary>
        /// Sends the command text and returns the whole reply text, its status character first.
        /// </summary>
        private string Send(string format, object[] args)
        {
            string command = args.Length == 0 ? format : string.Format(format, args);
            byte[] data = enc.GetBytes(command);
            byte[] reply;
            if (GMP3)
            {
                GMP3CouplingMessage msg = new GMP3CouplingMessage(GMP3MessageType.Command);
                msg.Set("PcId", GMP3Helper.GetPcUniqueId());
                msg.Set("Command", data);
                reply = Exchange(msg.ToBytes());
                if (reply.Length > 0 && reply[0] == '0')
                    reply = GMP3CouplingMessage.FromBytes(reply, 1).GetBytes("Reply");
            }
            else
            {
                reply = Exchange(data);
            }
            if (reply.Length == 0)
                throw new Exception(FPLibError.BAD_RESPONSE + ": empty reply.");
            return enc.GetString(reply);
        }

        /// <summary>
        /// Sends the command text and returns the reply text; a refused command throws with the
        /// device's message.
        /// </summary>
        public string SendCommandGetString(string format, params object[] args)
        {
            string reply = Send(format, args);
            if (reply[0] != '0')
                throw new Exception(reply.Substring(1));
            return reply.Substring(1);
        }

        public string[] SendCommandGetArray(string format, params object[] args)
        {
            return SendCommandGetString(format, args).Split(';');
        }

        /// <summary>
        /// Sends the command; with checkResult a command the device refuses throws, without it the
        /// refusal is ignored.
        /// </summary>
        public void SendCommand(bool checkResult, string format, params object[] args)
        {
            string reply = Send(format, args);
            if (checkResult && reply[0] != '0')
                throw new Exception(reply.Substring(1));
        }

        public string GetFactoryNumber()
        {
            return SendCommandGetString("`").Split(';')[0].Substring(2);
        }

        private static string Num(decimal d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        #region Receipts

        public Status GetStatus()
        {
            string[] r = SendCommandGetArray("S");
            return new Status { OpenFiscalReceipt = r[1] == "1", OpenNonFiscalReceipt = r[2] == "1", Fiscalized = r[3] == "1" };
        }

        /// <summary>
        /// Opens a receipt of the given ReceiptType and returns its unique number; info is what the
        /// receipt type needs (the invoice number, the food total).
        /// </summary>
        public string OpenFiscalReceipt(int operatorNo, string operatorPassword, int receiptType, bool detailed, int tillNo,
            string info, decimal amount, int customerNo, string uniqueNumber)
        {
            return SendCommandGetArray("0{0:D2};{1};{2};{3};{4};{5};{6};{7};{8}", operatorNo, operatorPassword, receiptType,
                detailed ? 1 : 0, tillNo, info, Num(amount), customerNo, uniqueNumber)[1];
        }

        public void CancelFiscalReceipt()
        {
            SendCommand(true, "1");
        }

        public void CloseFiscalReceipt()
        {
            SendCommand(true, "2");
        }

        /// <summary>
        /// Pays what is left in cash and closes the receipt.
        /// </summary>
        public void CloseReceiptInCash()
        {
            SendCommand(true, "3");
        }

        public void CloseNonFiscalReceipt()
        {
            SendCommand(true, "N");
        }

        /// <summary>
        /// Sells an article; discount is an amount, or a percent when percent is set.
        /// </summary>
        public void SellItem(string name, string productGroup, string plu, string unit, decimal price, decimal quantity,
            decimal discount, bool percent)
        {
            SendCommand(true, "5{0};{1};{2};{3};{4};{5};{6};{7}", name, productGroup, plu, unit, Num(price), Num(quantity),
                Num(discount), percent ? 1 : 0);
        }

        /// <summary>
        /// Pays an amount; returns what is still to be paid.
        /// </summary>
        public decimal Payment(FPPaymentType type, decimal amount, bool foreignChange, FPChangeType changeType)
        {
            string[] r = SendCommandGetArray("6{0};{1};{2};{3}", (int)type, Num(amount), foreignChange ? 1 : 0, (int)changeType);
            return decimal.Parse(r[1], CultureInfo.InvariantCulture);
        }

        public void TCancelLastPayment()
        {
            SendCommand(true, "7");
        }

        public void TCancelAllPayments()
        {
            SendCommand(true, "8");
        }

        public TPayType TGetPayType(int payType)
        {
            string[] r = SendCommandGetArray("9{0}", payType);
            return new TPayType { Name = r[1], IsCurrency = r[2] == "1", CurrencyAbbr = r[3] };
        }

        public void PrintText(string text)
        {
            SendCommand(true, "T{0}", text);
        }

        public void PrintDuplicate()
        {
            SendCommand(true, "D");
        }

        #endregion

        #region GMP3

        /// <summary>
        /// Sends a GMP3 message and returns the device's answer. pcIsServer tells the device which
        /// side of the link the PC is: the side that listens (true) or the one that connects.
        /// </summary>
        private GMP3CouplingMessage Gmp3Exchange(GMP3CouplingMessage request, bool pcIsServer)
        {
            request.Set("PcRole", pcIsServer ? "server" : "client");
            byte[] reply = Exchange(request.ToBytes());
            if (reply.Length == 0)
                throw new Exception(FPLibError.BAD_RESPONSE + ": empty reply.");
            if (reply[0] != '0')
                throw new GMP3Exception(GMP3Error.DeviceRefused, enc.GetString(reply, 1, reply.Length - 1));
            return GMP3CouplingMessage.FromBytes(reply, 1);
        }

        /// <summary>
        /// Sends an echo; the device must return the same data.
        /// </summary>
        public void DoGMP3Echo(string serial, string version, byte[] data, bool pcIsServer)
        {
            GMP3Library.GMP3EchoRequest = null;
            GMP3Library.GMP3EchoResponse = null;
            GMP3CouplingMessage request = new GMP3CouplingMessage(GMP3MessageType.EchoRequest);
            request.Set("SerialNumber", serial);
            request.Set("Version", version);
            request.Set("Data", data);
            GMP3Library.GMP3EchoRequest = request;
            GMP3Library.GMP3EchoResponse = Gmp3Exchange(request, pcIsServer);
            byte[] back = GMP3Library.GMP3EchoResponse.GetBytes("Data");
            if (back == null || !back.SequenceEqual(data))
                throw new GMP3Exception(GMP3Error.EchoDataMismatch);
        }

        /// <summary>
        /// Couples a PC with the device in three steps, init, key (the two certificates) and close,
        /// keeping each request and response in GMP3Library.
        /// </summary>
        public void DoGMP3ServiceCoupling(string serial, string vendor, string model, string pcId, string rootCertPath,
            string subRootCertPath, string uniqueValue, bool pcIsServer)
        {
            GMP3Library.ClearCouplingMessages();
            GMP3Library.IsGMP3Coupled = false;
            CouplingInit(serial, vendor, model, pcId, uniqueValue, pcIsServer);

            byte[] root, subRoot;
            try
            {
                root = File.ReadAllBytes(rootCertPath);
                subRoot = File.ReadAllBytes(subRootCertPath);
            }
            catch (Exception ex)
            {
                throw new GMP3Exception(GMP3Error.CertificateFile, ex.Message);
            }
            GMP3CouplingMessage key = new GMP3CouplingMessage(GMP3MessageType.KeyRequest);
            key.Set("RootCertificate", root);
            key.Set("SubRootCertificate", subRoot);
            GMP3Library.GMP3KeyReqMsg = key;
            GMP3Library.GMP3KeyReqResp = Gmp3Exchange(key, pcIsServer);

            CouplingClose(pcId, pcIsServer);
            GMP3Library.CoupledSerialNumber = serial;
        }

        /// <summary>
        /// Couples this PC, by its own id, so that the device takes commands in GMP3 mode from it.
        /// </summary>
        public void DoGMP3Coupling(string serial, bool pcIsServer)
        {
            string pcId = GMP3Helper.GetPcUniqueId();
            GMP3Library.ClearCouplingMessages();
            GMP3Library.IsGMP3Coupled = false;
            CouplingInit(serial, Environment.MachineName, "ServiceTool", pcId, "", pcIsServer);
            CouplingClose(pcId, pcIsServer);
            GMP3Library.CoupledSerialNumber = serial;
            GMP3Library.IsGMP3Coupled = true;
        }

        private void CouplingInit(string serial, string vendor, string model, string pcId, string uniqueValue, bool pcIsServer)
        {
            GMP3CouplingMessage init = new GMP3CouplingMessage(GMP3MessageType.InitRequest);
            init.Set("SerialNumber", serial);
            init.Set("Vendor", vendor);
            init.Set("Model", model);
            init.Set("PcId", pcId);
            init.Set("UniqueValue", uniqueValue);
            GMP3Library.GMP3InitMsg = init;
            GMP3Library.GMP3InitMsgResponse = Gmp3Exchange(init, pcIsServer);
        }

        private void CouplingClose(string pcId, bool pcIsServer)
        {
            GMP3CouplingMessage close = new GMP3CouplingMessage(GMP3MessageType.CloseRequest);
            close.Set("PcId", pcId);
            GMP3Library.GMP3CloseRequest = close;
            GMP3Library.GMP3CloseResponse = Gmp3Exchange(close, pcIsServer);
        }

        /// <summary>
        /// True when the device does not know this PC yet.
        /// </summary>
        public bool CheckIfGMP3CouplingIsRequired()
        {
            GMP3CouplingMessage query = new GMP3CouplingMessage(GMP3MessageType.CouplingQuery);
            query.Set("PcId", GMP3Helper.GetPcUniqueId());
            return Gmp3Exchange(query, false).GetString("Coupled") != "1";
        }

        /// <summary>
        /// Reads coupling slot 1-5 of the device.
        /// </summary>
        public void GetGMP3CouplingInformation(int slot, ref string pcId, ref string pcModel, ref string pcVendor, ref string uniqueValue)
        {
            string[] r = SendCommandGetArray("Y{0}", slot);
            pcId = r[1];
            pcModel = r[2];
            pcVendor = r[3];
            uniqueValue = r[4];
        }

        public void DeleteGMP3CouplingInformation(int slot)
        {
            SendCommand(true, "y{0}", slot);
        }

        public void PrintGMP3CouplingInformation()
        {
            SendCommand(true, "P");
        }

        #endregion
    }
}
