using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using ServiceTool;
using Normevio.Controls;

namespace Normevio.ServiceTool.BObjects.SalesDetails {
    /// <summary>
    /// One receipt line: an article sale, or a type 4 line that carries only receipt ID, name and
    /// type.
    /// </summary>
    public class TSaleDetail : IChangeable, ICanDelete {
        public TSaleDetail() { }
        /// <summary>
        /// Unique receipt ID
        /// </summary>
        public int ReceiptId { get; set; }
        /// <summary>
        /// Article consecutive No. in receipt
        /// </summary>
        public int? NoInOrderInRec { get; set; }
        /// <summary>
        /// Type of article
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Article number
        /// </summary>
        public int? Number { get; set; }
        /// <summary>
        /// Name of article
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// VAT rate
        /// </summary>
        public string VATrate { get; set; }
        /// <summary>
        /// Product group ID
        /// </summary>
        public string ProductGroupId { get; set; }
        /// <summary>
        /// Sale quantity
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>
        /// Article price
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// Total amount for article with all additions and discounts
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// VAT value for this article
        /// </summary>
        public decimal VATAmount { get; set; }
        /// <summary>
        /// Addition amount in article
        /// </summary>
        public decimal Addition { get; set; }
        /// <summary>
        /// Discount amount in article
        /// </summary>
        public decimal Discount { get; set; }

        #region IChangeable Members

        /// <summary>
        /// Tells if object has been changed since last Save
        /// </summary>
        [SkipProperty]
        [XmlIgnore]
        public bool IsChanged { get; set; }

        /// <summary>
        /// Tells if object is deleted
        /// </summary>
        [XmlIgnore]
        [SkipProperty]
        public bool Deleted { get; set; }

        #endregion

        #region LoadSaleDetails

        /// <summary>
        /// Tab-separated fields are 0 receipt, 1 position, 2 type, 3 number, 4 name, 5 VAT rate, 6
        /// product group, 7 quantity, 8 price, 9 amount and 10 VAT, with optional 11 addition and
        /// 12 discount.
        /// </summary>
        public static List<TSaleDetail> LoadSaleDetails(string[] lines) {
            var res = new List<TSaleDetail>(); 
            for (int i = 0; i < lines.Length; i ++) {
                // Empty fields keep their place, so every field stays at its index.
                var vals = lines[i].Split(new char[] { '\t' }, StringSplitOptions.None);
                TSaleDetail saleDetail = new TSaleDetail();
                saleDetail.ReceiptId = int.Parse(vals[0]);
                saleDetail.Name = vals[4].TrimEnd(U.trimerSpace);
                saleDetail.Type = int.Parse(vals[2]);
                // Type 4 lines get an empty VAT rate, zero amounts and a null position and number.
                if (saleDetail.Type != 4) {
                    saleDetail.NoInOrderInRec = int.Parse(vals[1]);
                    saleDetail.Number = int.Parse(vals[3]);
                    saleDetail.VATrate = vals[5];
                    saleDetail.Quantity = U.s2d(vals[7]);
                    saleDetail.Price = U.s2d(vals[8]);
                    saleDetail.Amount = U.s2d(vals[9]);
                    saleDetail.VATAmount = U.s2d(vals[10]);
                    // Without both addition and discount fields, both come from the gap between
                    // price times quantity and amount. For 2.50 × 3 = 7.50, an amount of 7.00 gives
                    // discount 0.50, 8.00 gives addition 0.50, and an equal amount gives 0 for
                    // both.
                    if (vals.Length > 12) {
                        saleDetail.Addition = U.s2d(vals[11]);
                        saleDetail.Discount = U.s2d(vals[12]);
                    } else {
                        var amountWithoutDisc = saleDetail.Price * saleDetail.Quantity;
                        if (saleDetail.Amount > amountWithoutDisc) {
                            saleDetail.Addition = saleDetail.Amount - amountWithoutDisc;
                            saleDetail.Discount = 0;
                        } else {
                            saleDetail.Addition = 0;
                            saleDetail.Discount = amountWithoutDisc - saleDetail.Amount;
                        }
                    }

                } else { saleDetail.VATrate = ""; }
                // Only type 1 lines take a product group ID; other lines leave it null.
                if (saleDetail.Type == 1) {
                    saleDetail.ProductGroupId = vals[6];
                }
                res.Add(saleDetail);
            }
            return res;
        }

        /// <summary>
        /// Uses the same column layout as the text loader, read by index; the name is not trimmed
        /// here.
        /// </summary>
        public static List<TSaleDetail> LoadSaleDetails(DataTable dt) {
            var res = new List<TSaleDetail>();
            for (int i = 0; i < dt.Rows.Count; i++) {
                var row = dt.Rows[i];
                TSaleDetail saleDetail = new TSaleDetail();
                saleDetail.ReceiptId = int.Parse(row[0].ToString());
                saleDetail.Name = row[4].ToString();
                saleDetail.Type = int.Parse(row[2].ToString());
                if (saleDetail.Type != 4) {
                    saleDetail.NoInOrderInRec = int.Parse(row[1].ToString());
                    saleDetail.Number = int.Parse(row[3].ToString());
                    saleDetail.VATrate = row[5].ToString();
                    saleDetail.Quantity = U.s2d2(row[7].ToString());
                    saleDetail.Price = U.s2d2(row[8].ToString());
                    saleDetail.Amount = U.s2d2(row[9].ToString());
                    saleDetail.VATAmount = U.s2d2(row[10].ToString());
                    // Any failure reading or converting columns 11 and 12, including a table
                    // without them, falls back to the derived values. The fallback overwrites an
                    // addition that was already read.
                    try {
                        saleDetail.Addition = U.s2d2(row[11].ToString());
                        saleDetail.Discount = U.s2d2(row[12].ToString());
                    } catch {
                        var amountWithoutDisc = saleDetail.Price * saleDetail.Quantity;
                        if (saleDetail.Amount > amountWithoutDisc) {
                            saleDetail.Addition = saleDetail.Amount - amountWithoutDisc;
                            saleDetail.Discount = 0;
                        } else {
                            saleDetail.Addition = 0;
                            saleDetail.Discount = amountWithoutDisc - saleDetail.Amount;
                        }
                    }

                } else { saleDetail.VATrate = ""; }
                if (saleDetail.Type == 1) {
                    saleDetail.ProductGroupId = row[6].ToString();
                }
                res.Add(saleDetail);
            }
            return res;
        }

        #endregion

    }
}
