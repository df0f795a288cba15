namespace Normevio.FP
{
    /// <summary>
    /// The state of the fiscal device as its status command reports it.
    /// </summary>
    public class Status
    {
        public bool OpenFiscalReceipt { get; set; }
        public bool OpenNonFiscalReceipt { get; set; }
        public bool Fiscalized { get; set; }
    }

    /// <summary>
    /// A payment type of the device; a currency is shown by its abbreviation.
    /// </summary>
    public class TPayType
    {
        public string Name { get; set; }
        public bool IsCurrency { get; set; }
        public string CurrencyAbbr { get; set; }
    }
}
