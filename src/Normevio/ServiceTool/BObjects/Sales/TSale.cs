/*
 * Plain receipt record holding totals, per-payment amounts and change flags, filled by one of two
 * positional loaders. The text loader splits tab-separated lines, takes date and time as separate
 * fields, and reads the six PaidPaymentType amounts only when a line has more than 26 fields. The
 * DataTable loader reads a fixed 31-column layout with the date in a single column and the
 * payment-type columns always present. Both read fields strictly by position, so moving a property
 * assignment changes which column it takes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Normevio.Controls;
using System.Xml.Serialization;
using ServiceTool;

namespace Normevio.ServiceTool.BObjects.Sales
{
    public class TSale:IChangeable, ICanDelete
    {
        public TSale()
        { 
        }

        int m_ReceiptID;
        public int ReceiptID
        {
            get { return m_ReceiptID; }
            set { m_ReceiptID = value; }
        }

        int m_EJNo;
        public int EJNo
        {
            get { return m_EJNo; }
            set { m_EJNo = value; }
        }

        /// <summary>
        /// Dates from the text loader carry hour and minute only, and their seconds are always 0.
        /// </summary>
        DateTime m_Date;
        public DateTime Date
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        int m_ReceiptType;
        public int ReceiptType
        {
            get { return m_ReceiptType; }
            set { m_ReceiptType = value; }
        }

        int m_TypeReceiptDailyNumber;
        public int TypeReceiptDailyNumber
        {
            get { return m_TypeReceiptDailyNumber; }
            set { m_TypeReceiptDailyNumber = value; }
        }

        int m_ZReportNumber;
        public int ZReportNumber
        {
            get { return m_ZReportNumber; }
            set { m_ZReportNumber = value; }
        }

        string m_CashierName;
        public string CashierName
        {
            get { return m_CashierName; }
            set { m_CashierName = value; }
        }

        string m_InvoiceNumber;
        public string InvoiceNumber
        {
            get { return m_InvoiceNumber; }
            set { m_InvoiceNumber = value; }
        }

        int m_DiscountCount;
        public int DiscountCount
        {
            get { return m_DiscountCount; }
            set { m_DiscountCount = value; }
        }

        decimal m_DiscountsAmount;
        public decimal DiscountsAmount
        {
            get { return m_DiscountsAmount; }
            set { m_DiscountsAmount = value; }
        }

        int m_AdditionsCount;
        public int AdditionsCount
        {
            get { return m_AdditionsCount; }
            set { m_AdditionsCount = value; }
        }

        decimal m_AdditionsAmount;
        public decimal AdditionsAmount
        {
            get { return m_AdditionsAmount; }
            set { m_AdditionsAmount = value; }
        }

        decimal m_VatAmount;
        public decimal VatAmount
        {
            get { return m_VatAmount; }
            set { m_VatAmount = value; }
        }

        decimal m_TotalAmount;
        public decimal TotalAmount
        {
            get { return m_TotalAmount; }
            set { m_TotalAmount = value; }
        }

        decimal m_PaidCash;
        public decimal PaidCash
        {
            get { return m_PaidCash; }
            set { m_PaidCash = value; }
        }

        decimal m_PaidCredit;
        public decimal PaidCredit
        {
            get { return m_PaidCredit; }
            set { m_PaidCredit = value; }
        }

        decimal m_PaidCurrency1;
        public decimal PaidCurrency1
        {
            get { return m_PaidCurrency1; }
            set { m_PaidCurrency1 = value; }
        }

        decimal m_PaidCurrency2;
        public decimal PaidCurrency2
        {
            get { return m_PaidCurrency2; }
            set { m_PaidCurrency2 = value; }
        }

        decimal m_PaidCurrency3;
        public decimal PaidCurrency3
        {
            get { return m_PaidCurrency3; }
            set { m_PaidCurrency3 = value; }
        }

        decimal m_PaidCurrency4;
        public decimal PaidCurrency4
        {
            get { return m_PaidCurrency4; }
            set { m_PaidCurrency4 = value; }
        }

        decimal m_PaidCurrency5;
        public decimal PaidCurrency5
        {
            get { return m_PaidCurrency5; }
            set { m_PaidCurrency5 = value; }
        }

        decimal m_PaidCurrency6;
        public decimal PaidCurrency6
        {
            get { return m_PaidCurrency6; }
            set { m_PaidCurrency6 = value; }
        }

        decimal m_PaidCurrency7;
        public decimal PaidCurrency7
        {
            get { return m_PaidCurrency7; }
            set { m_PaidCurrency7 = value; }
        }

        /// <summary>
        /// PaidPaymentType10 through PaidPaymentType15 stay 0 when a text line lacks the
        /// payment-method block.
        /// </summary>
        decimal m_PaidPaymentType10;
        public decimal PaidPaymentType10
        {
            get { return m_PaidPaymentType10; }
            set { m_PaidPaymentType10 = value; }
        }

        decimal m_PaidPaymentType11;
        public decimal PaidPaymentType11
        {
            get { return m_PaidPaymentType11; }
            set { m_PaidPaymentType11 = value; }
        }

        decimal m_PaidPaymentType12;
        public decimal PaidPaymentType12
        {
            get { return m_PaidPaymentType12; }
            set { m_PaidPaymentType12 = value; }
        }

        decimal m_PaidPaymentType13;
        public decimal PaidPaymentType13
        {
            get { return m_PaidPaymentType13; }
            set { m_PaidPaymentType13 = value; }
        }

        decimal m_PaidPaymentType14;
        public decimal PaidPaymentType14
        {
            get { return m_PaidPaymentType14; }
            set { m_PaidPaymentType14 = value; }
        }

        decimal m_PaidPaymentType15;
        public decimal PaidPaymentType15
        {
            get { return m_PaidPaymentType15; }
            set { m_PaidPaymentType15 = value; }
        }

        int m_NumberOfItems;
        public int NumberOfItems
        {
            get { return m_NumberOfItems; }
            set { m_NumberOfItems = value; }
        }

        /// <summary>
        /// Set to an empty string, not null, when a text line has no field after the item count.
        /// </summary>
        string m_GMP3UniqueNumber;
        public string GMP3UniqueNumber
        {
            get { return m_GMP3UniqueNumber; }
            set { m_GMP3UniqueNumber = value; }
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XmlSerializer output. Neither loader sets it, so loaded
        /// receipts start with false.
        /// </summary>
        [global::ServiceTool.SkipProperty]
        [XmlIgnore]
        public bool IsChanged
        {
            get; set;
        }

        [XmlIgnore]
        [global::ServiceTool.SkipProperty]
        public bool Deleted
        {
            get; set;
        }
        
        #region Static
        /// <summary>
        /// Parses one receipt per line, tab separated, fields read strictly in order through n.
        /// Empty fields keep their place, so a blank column such as the invoice number reads as an
        /// empty text. Any line that fails to parse is skipped silently, so the result may hold
        /// fewer receipts than lines and never throws.
        /// </summary>
        public static List<TSale> LoadSales(string[] lines)
        {
            List<TSale> lsale = new List<TSale>();
            for (int i = 0; i < lines.Length; i++)
            {
                try
                {
                    // n is the running field index and every read advances it, so later field
                    // positions depend on the branch taken below.
                    int n = 0;
                    string[] parts = lines[i].Split(new char[] { '\t' }, StringSplitOptions.None);

                    TSale sale = new TSale();

                    sale.ReceiptID = int.Parse(parts[n++]);
                    sale.EJNo = int.Parse(parts[n++]);

                    // Date is split on '-' as year, month, day and time on ':' as hour, minute.
                    // Any further time part, such as seconds, is not read.
                    string[] dateparts = parts[n++].Split(new char[] { '-' });
                    string[] timeparts = parts[n++].Split(new char[] { ':' });
                    // The DateTime constructor throws on an out-of-range part, such as month 13,
                    // and that drops the line.
                    sale.Date = new DateTime(int.Parse(dateparts[0]),
                                             int.Parse(dateparts[1]),
                                             int.Parse(dateparts[2]),
                                             int.Parse(timeparts[0]),
                                             int.Parse(timeparts[1]),
                                             0
                        );

                    sale.ReceiptType = int.Parse(parts[n++]);
                    sale.TypeReceiptDailyNumber = int.Parse(parts[n++]);
                    sale.ZReportNumber = int.Parse(parts[n++]);
                    // Only trailing characters listed in U.trimerSpace are removed. Leading ones
                    // stay.
                    sale.CashierName = (parts[n++]).TrimEnd(U.trimerSpace);//cashier name
                    // The invoice number is kept exactly as read, with no trimming.
                    sale.InvoiceNumber = parts[n++];

                    sale.DiscountCount = int.Parse(parts[n++]);
                    sale.DiscountsAmount = U.s2d(parts[n++]);
                    sale.AdditionsCount = int.Parse(parts[n++]);
                    sale.AdditionsAmount = U.s2d(parts[n++]);
                    sale.VatAmount = U.s2d(parts[n++]);
                    sale.TotalAmount = U.s2d(parts[n++]);

                    sale.PaidCash = U.s2d(parts[n++]);
                    sale.PaidCredit = U.s2d(parts[n++]);
                    sale.PaidCurrency1 = U.s2d(parts[n++]);
                    sale.PaidCurrency2 = U.s2d(parts[n++]);
                    sale.PaidCurrency3 = U.s2d(parts[n++]);
                    sale.PaidCurrency4 = U.s2d(parts[n++]);
                    sale.PaidCurrency5 = U.s2d(parts[n++]);
                    sale.PaidCurrency6 = U.s2d(parts[n++]);
                    sale.PaidCurrency7 = U.s2d(parts[n++]);

                    // Without this block a line has 25 or 26 fields: item count at index 24 and an
                    // optional unique number at 25. With it, indices 24 to 29 are payment types,
                    // the item count is at 30 and the unique number at 31. A line with 27 to 30
                    // fields enters the block, runs past its end and is dropped.
                    if (parts.Length > 26)//has payment methods
                    {
                        sale.PaidPaymentType10 = U.s2d(parts[n++]);
                        sale.PaidPaymentType11 = U.s2d(parts[n++]);
                        sale.PaidPaymentType12 = U.s2d(parts[n++]);
                        sale.PaidPaymentType13 = U.s2d(parts[n++]);
                        sale.PaidPaymentType14 = U.s2d(parts[n++]);
                        sale.PaidPaymentType15 = U.s2d(parts[n++]);
                    }
                    /*else:hasn't payment methods
                     * leave default 0.00
                     */

                    sale.NumberOfItems = int.Parse(parts[n++]);

                    // This inner catch keeps a line whose unique-number field is missing, storing
                    // an empty string instead of dropping the receipt.
                    try
                    {
                        sale.GMP3UniqueNumber = (parts[n++]).TrimEnd(U.trimerSpace);
                    }
                    catch
                    {
                        sale.GMP3UniqueNumber = "";
                    }

                    // Only fully parsed receipts reach the list. A failure anywhere above discards
                    // the partly filled object.
                    lsale.Add(sale);
                }
                catch { }
            }
            return lsale;
        }

        /// <summary>
        /// Unlike the text loader, this one lets any bad row throw out of the method, and no
        /// partial list is returned.
        /// </summary>
        public static List<TSale> LoadSales(DataTable dt)
        {
            List<TSale> lsale = new List<TSale>();
            DataRow dr=null;
            TSale sale=null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dr = dt.Rows[i];
                // Columns are read by position through n: 0 receipt id, 1 EJ number, 2 date, 6
                // cashier, 13 total, 16 to 22 currencies, 23 to 28 payment types, 29 item count,
                // 30 unique number.
                int n = 0;

                sale = new TSale();

                sale.ReceiptID = int.Parse(dr[n++].ToString());
                sale.EJNo = int.Parse(dr[n++].ToString());

                // DateTime.Parse uses the current culture, so the stored date text must match it.
                // Seconds are kept here, unlike in the text loader.
                sale.Date = DateTime.Parse(dr[n++].ToString());

                sale.ReceiptType = int.Parse(dr[n++].ToString());
                sale.TypeReceiptDailyNumber = int.Parse(dr[n++].ToString());
                sale.ZReportNumber = int.Parse(dr[n++].ToString());
                // Cashier name and unique number are taken as they are, without the trailing trim
                // the text loader applies. A DBNull cell becomes an empty string.
                sale.CashierName = dr[n++].ToString();//cashier name
                sale.InvoiceNumber = dr[n++].ToString();

                sale.DiscountCount = int.Parse(dr[n++].ToString());
                // Amounts here go through U.s2d2, whereas the text loader uses U.s2d.
                sale.DiscountsAmount = U.s2d2(dr[n++].ToString());
                sale.AdditionsCount = int.Parse(dr[n++].ToString());
                sale.AdditionsAmount = U.s2d2(dr[n++].ToString());
                sale.VatAmount = U.s2d2(dr[n++].ToString());
                sale.TotalAmount = U.s2d2(dr[n++].ToString());

                sale.PaidCash = U.s2d2(dr[n++].ToString());
                sale.PaidCredit = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency1 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency2 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency3 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency4 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency5 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency6 = U.s2d2(dr[n++].ToString());
                sale.PaidCurrency7 = U.s2d2(dr[n++].ToString());


                // All six payment-type columns are always read, so the table needs every one of
                // the 31 columns. A missing column throws.
                sale.PaidPaymentType10 = U.s2d2(dr[n++].ToString());
                sale.PaidPaymentType11 = U.s2d2(dr[n++].ToString());
                sale.PaidPaymentType12 = U.s2d2(dr[n++].ToString());
                sale.PaidPaymentType13 = U.s2d2(dr[n++].ToString());
                sale.PaidPaymentType14 = U.s2d2(dr[n++].ToString());
                sale.PaidPaymentType15 = U.s2d2(dr[n++].ToString());

                // int.Parse fails on a DBNull cell, because DBNull converts to an empty string.
                sale.NumberOfItems = int.Parse(dr[n++].ToString());
                sale.GMP3UniqueNumber = dr[n++].ToString();

                lsale.Add(sale);
            }
            return lsale;
        }
        #endregion
    }
}
