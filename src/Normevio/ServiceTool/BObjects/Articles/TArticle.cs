using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Normevio.ServiceTool.BObjects.ArtGroups;

namespace Normevio.ServiceTool.BObjects.Articles {
	/// <summary>
	/// A stock article, loaded either from a register text line or from a database row. Both
	/// loaders read the same column order from index 2 onward.
	/// </summary>
	[Serializable]
	[XmlType("Article")]
	public class TArticle : Controls.IChangeable, Controls.ICanDelete {
        #region Constructors

        public TArticle() {}

        #endregion

        #region Properties

        /// <summary>
        /// Unique ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Reference to owning ArtGroup
        /// </summary>
        public TArtGroup ArtGroup { get; set; }

        /// <summary>
        /// Product group of the article
        /// </summary>
        public string ProductGroup { get; set; }

        /// <summary>
        /// Name of article
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Barcode of article
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        /// Price of article
        /// </summary>
        public decimal? Price { get; set; }

        /// <summary>
        /// It shows quantity in stock of article
        /// </summary>
        public decimal? QtyInStock { get; set; }

        /// <summary>
        /// Total amount from sales of this article
        /// </summary>
        public decimal? SalesAmount { get; set; }

        /// <summary>
        /// Total quantity from sales of this article
        /// </summary>
        public decimal? SalesQty { get; set; }

        /// <summary>
        /// Unit of measure
        /// </summary>
        public string UnitMeasure { get; set; }

        /// <summary>
        /// Article free price setting
        /// </summary>
        public ControlFreePrice ControlFreePrice { get; set; }

        /// <summary>
        /// Fiscal setting for QTY
        /// </summary>
        public ControlQty ControlQty { get; set; }

		#endregion

        #region ToString(), CompareTo

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString() {
            return Name;
        }

        /// <summary>
        /// Compares by Id against a boxed int, not against another article. Null sorts before this
        /// instance, and any other type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj == null) return 1;

            var otherId = obj as int?;
            if (otherId != null)
                return Id.CompareTo(otherId);
            else
                throw new ArgumentException("Object is not a String");
        }

        #endregion

        #region LoadArticle

        /// <summary>
        /// Load an article from line data.
        /// </summary>
        /// <param name="data">Data to be loaded</param>
        public static TArticle LoadArticle(string[] data, List<TArtGroup> artGroups) {
            // Fields by position are 0 Id, 1 unused, 2 art group ID, then product group, name,
            // barcode, price, stock quantity, sales amount, sales quantity, unit and a flags
            // character. Numbers need a dot decimal separator on any machine culture, and any
            // field that fails to parse throws.
            TArticle res;
            int idx;
            
            res = new TArticle();
            res.Id = int.Parse(data[0]);
            idx = 2;
            var artGroupIdx = idx++;
            // Null when no loaded group has this ID.
            res.ArtGroup = artGroups.Where(gr => gr.Id == int.Parse(data[artGroupIdx])).FirstOrDefault();
            res.ProductGroup = data[idx++];
            res.Name = data[idx++];
            res.Barcode = data[idx++];
            res.Price = decimal.Parse(data[idx++], CultureInfo.InvariantCulture);
            res.QtyInStock = decimal.Parse(data[idx++], CultureInfo.InvariantCulture);
            res.SalesAmount = decimal.Parse(data[idx++], CultureInfo.InvariantCulture);
            res.SalesQty = decimal.Parse(data[idx++], CultureInfo.InvariantCulture);
            res.UnitMeasure = data[idx++];
            // The first character of the flags field is used by its character code, not its digit
            // value. The low two bits give the free-price setting and bits 2-3 the quantity
            // setting; for '5' (code 53, binary 110101) both come out as 1.
            Byte b  = Convert.ToByte(data[idx++][0]);
            res.ControlFreePrice = (ControlFreePrice)(b & 3);
            res.ControlQty = (ControlQty)((b & (12)) / 4);

            return res;
        }

        /// <summary>
        /// Loads the group list first so each row can link to its group; an ID with no match leaves
        /// ArtGroup null.
        /// </summary>
        public static List<TArticle> LoadArticles(DataTable dt, DataTable dtArtGr) {
            var res = new List<TArticle>();
            var artGroups = TArtGroup.LoadArtGroups(dtArtGr);
            foreach (DataRow row in dt.Rows) {
                decimal parsed;
                var article = new TArticle();
                article.Id = int.Parse(row[0].ToString());
                // An empty ArtGroup column leaves the reference null instead of failing int.Parse.
                if ((!string.IsNullOrEmpty(row["ArtGroup"].ToString()))) {
                    article.ArtGroup = artGroups.Where(gr => gr.Id == int.Parse(row["ArtGroup"].ToString())).FirstOrDefault();
                }
                // Column 1 is skipped, and the rest are read by position, so the table's column
                // order must match.
                var idx = 2;
                article.ProductGroup = row[idx++].ToString();
                article.Name = row[idx++].ToString() ?? string.Empty;
                article.Barcode = row[idx++].ToString() ?? string.Empty;
                // Parses with the current culture; a value that fails to parse becomes 0 instead
                // of throwing.
                article.Price = decimal.TryParse(row[idx++].ToString(), out parsed) ? parsed : 0;
                article.QtyInStock = decimal.TryParse(row[idx++].ToString(), out parsed) ? parsed : 0;
                article.SalesAmount = decimal.TryParse(row[idx++].ToString(), out parsed) ? parsed : 0;
                article.SalesQty = decimal.TryParse(row[idx++].ToString(), out parsed) ? parsed : 0;
                article.UnitMeasure = row[idx++].ToString() ?? string.Empty;
                // Enum.Parse accepts a member name or its numeric value and throws on an empty or
                // unknown value.
                article.ControlFreePrice = (ControlFreePrice)Enum.Parse(typeof(ControlFreePrice), row[idx++].ToString());
                article.ControlQty = (ControlQty)Enum.Parse(typeof(ControlQty), row[idx++].ToString());
                res.Add(article);
	        }
            return res;
        }

        #endregion

        #region IChangeable Members

        /// <summary>
        /// Tells if object has been changed since last Save
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// Tells if object is deleted
        /// </summary>
        public bool Deleted { get; set; }

        #endregion

    }


}
