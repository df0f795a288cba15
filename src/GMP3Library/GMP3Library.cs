using System;
using GMP3Coupling;

namespace Normevio
{
    /// <summary>
    /// The coupling state of this PC: the last request and response of each coupling step, kept
    /// until the next run of that step.
    /// </summary>
    public static class GMP3Library
    {
        public static GMP3CouplingMessage GMP3InitMsg;
        public static GMP3CouplingMessage GMP3InitMsgResponse;
        public static GMP3CouplingMessage GMP3KeyReqMsg;
        public static GMP3CouplingMessage GMP3KeyReqResp;
        public static GMP3CouplingMessage GMP3CloseRequest;
        public static GMP3CouplingMessage GMP3CloseResponse;
        public static GMP3CouplingMessage GMP3EchoRequest;
        public static GMP3CouplingMessage GMP3EchoResponse;

        /// <summary>
        /// True once this PC is coupled with the device it talks to.
        /// </summary>
        public static bool IsGMP3Coupled;

        /// <summary>
        /// The serial number of the device of the last coupling.
        /// </summary>
        public static string CoupledSerialNumber;

        /// <summary>
        /// Forgets the device of the last coupling; the kept messages stay for viewing.
        /// </summary>
        public static void ResetCouplingVariables()
        {
            CoupledSerialNumber = null;
        }

        /// <summary>
        /// Forgets the messages of the coupling steps before a new coupling.
        /// </summary>
        public static void ClearCouplingMessages()
        {
            GMP3InitMsg = GMP3InitMsgResponse = GMP3KeyReqMsg = GMP3KeyReqResp = GMP3CloseRequest = GMP3CloseResponse = null;
        }

        public static string GetVersion()
        {
            return typeof(GMP3Library).Assembly.GetName().Version.ToString();
        }
    }

    public enum GMP3Error
    {
        AlreadySomePcInExclusiveMode = 1,
        InvalidMessage,
        EchoDataMismatch,
        CertificateFile,
        DeviceRefused
    }

    public class GMP3Exception : Exception
    {
        public GMP3Exception(GMP3Error error) : this(error, null)
        {
        }

        public GMP3Exception(GMP3Error error, string detail)
            : base(Describe(error) + (string.IsNullOrEmpty(detail) ? "" : " " + detail))
        {
        }

        private static string Describe(GMP3Error error)
        {
            switch (error)
            {
                case GMP3Error.AlreadySomePcInExclusiveMode: return "Another PC is using the device in exclusive mode.";
                case GMP3Error.InvalidMessage: return "Invalid GMP3 message.";
                case GMP3Error.EchoDataMismatch: return "The echo came back with other data.";
                case GMP3Error.CertificateFile: return "The certificate file can not be read.";
                default: return "The device refused the GMP3 message.";
            }
        }
    }
}
