namespace Normevio
{
    public enum FPChangeType
    {
        Cash = 0,
        SameAsPayment = 1,
        ForeignCurrency = 2
    }

    /// <summary>
    /// Library errors are offset from 0x00010000 to keep them apart from device codes. Implicit
    /// members count on from the last explicit value: NO_PRINTER is 0x00010009, so PRINTER_BUSY is
    /// 0x0001000A and NBL_NOT_SAME 0x0001000B; 0x0001000C is unused, and BUSY_TIMEOUT is
    /// 0x0001000D.
    /// </summary>
    public enum FPLibError
    {
        SUCCESS,
        UNDEFINED = 0x00010000,                  // same as for the device
        BAD_INPUT_DATA,                          // same as for the device
        TIMEOUT,                                 // The device didn't respond during the specified time out
        NACK,                                    // The device responded with not correct
        CRC,                                     // Error during checking the checksum
        BAD_RECEIPT,                             // Error in device syntax
        BAD_RESPONSE,                            // Error in device response
        RETRIED,                                 // Resend has been made
        NO_PRINTER = 0x00010009,                 // The printer is not connected
        PRINTER_BUSY,                                 // The SEND or WAIT are making now
        NBL_NOT_SAME,               // NextBlockLengtt - values in SEND or WAIT
        BUSY_TIMEOUT = 0x0001000D,            // The timeout expired during waiting the BUSY status to be cleared
        UNKNOWN_DEVICE,          // will be sent by “default” (i.e “Unknown device”)
        PORT_NOT_OPEN,           // If the port is busy from other instance or application or It does not exist
        PAPER_EMPTY              // There is no more space in paper
    }

    public enum FPTextAlign
    {
        Center = 0,
        Right = 1,
        Left = 2
    }

    /// <summary>
    /// Numbering is zero-based and differs from the PaidPaymentType10 to 15 field names on
    /// receipts.
    /// </summary>
    public enum FPPaymentType
    {
        Cash = 0,
        Card = 1,
        Coupon = 2,

        Currency1 = 3,
        Currency2 = 4,
        Currency3 = 5,
        Currency4 = 6,
        Currency5 = 7,
        Currency6 = 8,

        P1 = 9,
        P2 = 10,
        P3 = 11,
        P4 = 12,
        P5 = 13,
        P6 = 14
    }
}
