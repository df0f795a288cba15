/*
 * Describes one file transfer as a source path, a target path and a FileTransferStatus, and maps
 * each status to the text shown for it. Both constructors start at None, which displays as an
 * empty string. A status without its own case shows its enum name.
 */
using System;
using System.Linq;

namespace Normevio.ServiceTool.BObjects
{
    public class FileTransfer
    {
        public string From { get; set; }
        public string To { get; set; }
        public FileTransferStatus Status { get; set; }

        public FileTransfer()
        {
            From = "";
            To = "";
            Status = FileTransferStatus.None;
        }

        public FileTransfer(string from, string to)
        {
            From = from;
            To = to;
            Status = FileTransferStatus.None;
        }
    }

    public static class FileTransferStatusExtensions
    {
        public static String ToFriendlyString(this FileTransferStatus me)
        {
            switch (me)
            {
                case FileTransferStatus.None:
                    return "";
                case FileTransferStatus.OK:
                    return "Transfer OK";
                case FileTransferStatus.FAIL:
                    return "Transfer FAIL";
                case FileTransferStatus.Uploading:
                    return "Uploading...";
                default:
                    return me.ToString();
            }
        }
    }
}
