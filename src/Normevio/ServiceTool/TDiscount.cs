/*
 * Discount or surcharge definitions. DiscAdd tells the two apart, TDiscount holds one entry, and
 * two loaders fill it. LoadDiscount decodes a string array with a flag character and signs the
 * price. LoadDiscounts reads a DataTable, takes the kind straight from a Flags column and marks
 * every entry as a percentage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Normevio.Controls;
using System.Xml.Serialization;
using System.Globalization;
using ServiceTool;

namespace Normevio.ServiceTool
{
    public enum DiscAdd
    {
        Unknown = 0,
        Discount = 1,
        Addition = 2
    }
}

namespace Normevio.ServiceTool.BObjects.Discounts
{
    [Serializable]
    [XmlType("Discount")]
    public class TDiscount : IChangeable, ICanDelete
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public decimal? Price { get; set; }

        public DiscAdd Flag { get; set; }

        public bool Percent { get; set; }

        public bool OnSubtotal { get; set; }

        public bool Addition { get; set; }

       [SkipProperty]
        public bool IsChanged { get; set; }

        [SkipProperty]
        public bool Deleted { get; set; }

        public static int Count = 32;
        
        #region Static
        /// <summary>
        /// Reads data[0] as the id, data[3] as the name, the first character of data[4] as flag
        /// bits and data[5] as the price. The other slots are ignored.
        /// </summary>
        public static TDiscount LoadDiscount(string[] data)
        {
            TDiscount disc= new TDiscount();
            disc.Id = int.Parse(data[0]);
            disc.Name = data[3];

            // 1st bit Addition / Discount
            // 2nd bit on sbtotal / by article
            // 3rd bit percent / amount 
            
            byte b = Convert.ToByte(data[4][0]);

            disc.Addition = IsBitSet(b, 0);
            
            if (disc.Addition)
                disc.Flag = DiscAdd.Addition;
            else
                disc.Flag = DiscAdd.Discount;

            disc.OnSubtotal = IsBitSet(b, 1);
            disc.Percent = IsBitSet(b, 2);

            // Invariant culture makes '.' the decimal point. A discount is stored negative, so
            // 2.50 becomes -2.50.
            disc.Price = decimal.Parse(data[5], CultureInfo.InvariantCulture);
            if (!disc.Addition)
                disc.Price = -disc.Price;
            return disc;
        }

        public static List<TDiscount> LoadDiscounts(DataTable dt)
        {
            List<TDiscount> ldisc = new List<TDiscount>();

            //ID	Name	P/A	Flags	Value	Price 
            foreach (DataRow dr in dt.Rows)
            {
                TDiscount disc = new TDiscount();
                disc.Id = int.Parse(dr[0].ToString());
                disc.Name = dr["Name"].ToString()??string.Empty;

                decimal price=0;
                // The price uses the current culture and falls back to 0 when it cannot be parsed.
                // Unlike in LoadDiscount, it is not negated for discounts.
                disc.Price = decimal.TryParse(dr["Price"].ToString()??string.Empty, out price) ? price : 0;

                byte flags=0;
                // Flags 1 and 2 map to Discount and Addition, and unparsable text gives 0,
                // Unknown. Addition and OnSubtotal are left false.
                disc.Flag = (DiscAdd)(byte.TryParse(dr["Flags"].ToString() ?? string.Empty, out flags) ? flags : 0);               
                disc.Percent = true;

                ldisc.Add(disc);
            }

            return ldisc;
        }
        #endregion

        #region upload Discounts
        /// <summary>
        /// pos counts from the lowest bit. For b = 6 and pos 1 it tests 6 &amp; 2 = 2, which is
        /// true.
        /// </summary>
        public static bool IsBitSet(byte b, int pos)
        {
            return (b & (1 << pos)) == 0 ? false : true;
        }
        #endregion
    }
}
