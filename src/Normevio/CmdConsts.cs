/*
 * Byte codes for the command frame that CmdNew builds. CmdAction is written as the third frame
 * byte and CmdDataType as the fourth, each cast straight to byte.
 */
namespace Normevio
{
    public enum CmdAction
    {
        GiveMe = 0x3C,
        Execute = 0x3D,
        TakeThis = 0x3E
    }

    public enum CmdDataType
    {
        Hide = 0x48,
        Show = 0x53,
        Database = 0x64,
        FBSellDetailsDownload = 0x66,
        
        SslCertificate = 0x63,
        SslPrivateKey = 0x6B,
        RootCertificate = 0x72,
        SubRootCertificate = 0x73,
        TubitakCertificate = 0x74,

        UpdateFB = 0x75,
        RaSign = 0x78,
        RaCertificate = 0x79,
        TsmSign = 0x7A
    }
}
