/*
 * Device setting codes. ReceiptType counts up from SALE = 1 to TICK_SALE = 13. DepFlags sets the
 * top bit over the values 0 to 2, matching the ControlFreePrice numbers. A second namespace holds
 * the status of a file transfer.
 */
namespace Normevio.ServiceTool
{
    /// <summary>
    /// Later members take implicit values, so INVOICE is 2 and TICK_SALE is 13. Inserting a member
    /// shifts every number after it.
    /// </summary>
    public enum ReceiptType
    {
        SALE = 1,
        INVOICE,
        ADVANCE,
        VOID_SALE,
        VOID_INVOICE,
        NON_FISCAL,
        VOID_VAT,
        CARPARK,
        FOOD,
        BILL_FISCAL,
        BILL,
        FOOD_FISCAL,
        TICK_SALE
    }

    public enum ControlQty
    {
        Disabled = 0,
        NotNegative = 1,
        Negative = 2
    }

    public enum ControlFreePrice
    {
        Disabled = 0,
        Enabled = 1,
        Limited = 2
    }

    public enum DepFlags
    {
        Disable = 0x80,
        Enable = 0x81,
        Limited = 0x82        
    }

    public enum FPStartByte
    {
        GMP3_Not_Compatible = 0x02,
        GMP3_Compatible = 0x0C
    }

    public enum YesNo
    {
        No = 0,
        Yes = 1
    }
}

namespace Normevio.ServiceTool.BObjects
{
    public enum FileTransferStatus {
        None = 0,
        OK = 1,
        FAIL = 2,
        Uploading = 3
    }
}
