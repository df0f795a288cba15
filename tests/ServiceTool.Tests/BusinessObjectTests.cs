/*
 * Checks how the business objects load from separated lines and from DataTables: articles with
 * their groups and control flags, discounts with flag bits and sign, sales in two line layouts and
 * one table layout, and sale details that derive a discount or addition when the line gives none.
 * Each test builds its input inline, so every expected value follows from the field strings shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Normevio.ServiceTool;
using Normevio.ServiceTool.BObjects.ArtGroups;
using Normevio.ServiceTool.BObjects.Articles;
using Normevio.ServiceTool.BObjects.Discounts;
using Normevio.ServiceTool.BObjects.Sales;
using Normevio.ServiceTool.BObjects.SalesDetails;
using Xunit;

namespace ServiceTool.Tests
{
    public class BusinessObjectTests
    {
        /// <summary>
        /// Builds a table of string columns named c0, c1 and so on, then adds each array as a row;
        /// a row with more values than columns makes Rows.Add throw, and missing trailing values
        /// stay DBNull. Tests rename only the few columns whose names the assertions depend on.
        /// </summary>
        private static DataTable Table(int columns, params object[][] rows)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < columns; i++)
                dt.Columns.Add("c" + i);
            foreach (object[] row in rows)
                dt.Rows.Add(row);
            return dt;
        }

        [Fact]
        public void ArticlesLoadFromLinesAndTablesWithTheirGroups()
        {
            DataTable groups = Table(2, new object[] { "3", "Drinks" });
            groups.Columns[1].ColumnName = "Name";
            List<TArtGroup> artGroups = TArtGroup.LoadArtGroups(groups);
            Assert.Equal("Drinks", artGroups.Single().Name);

            TArticle a = TArticle.LoadArticle("7;x;3;PG;Tea;869;2.50;10;25.00;10;pcs;5".Split(';'), artGroups);
            // Same, not Equal: the article must point at the group object from the loaded list
            // rather than at a copy.
            Assert.Same(artGroups[0], a.ArtGroup);
            Assert.Equal(2.50m, a.Price);
            Assert.Equal("pcs", a.UnitMeasure);
            // '5' is 0x35: free price 1 (bits 0-1), quantity control 1 (bits 2-3).
            Assert.Equal(ControlFreePrice.Enabled, a.ControlFreePrice);
            Assert.Equal(ControlQty.NotNegative, a.ControlQty);

            DataTable articles = Table(12, new object[] { "8", "", "PG", "Milk", "123", "1", "2", "3", "4", "l", "Limited", "0" });
            articles.Columns[1].ColumnName = "ArtGroup";
            // LoadArticles takes the raw group table, not the list, and the empty ArtGroup cell
            // must give a null group rather than a failed lookup.
            TArticle b = TArticle.LoadArticles(articles, groups).Single();
            Assert.Null(b.ArtGroup);
            Assert.Equal("Milk", b.Name);
            Assert.Equal(ControlFreePrice.Limited, b.ControlFreePrice);
            Assert.Equal(ControlQty.Disabled, b.ControlQty);
        }

        [Fact]
        public void DiscountFlagsAndSign()
        {
            // Flags 5 must read as a percent addition on the item and flags 2 as a discount on the
            // subtotal; the discount's price 3 comes back as -3.
            TDiscount add = TDiscount.LoadDiscount("1;x;y;Service;5;10.5".Split(';'));
            Assert.True(add.Addition);
            Assert.True(add.Percent);
            Assert.False(add.OnSubtotal);
            Assert.Equal(10.5m, add.Price);

            TDiscount disc = TDiscount.LoadDiscount("2;x;y;Promo;2;3".Split(';'));
            Assert.Equal(DiscAdd.Discount, disc.Flag);
            Assert.True(disc.OnSubtotal);
            Assert.Equal(-3m, disc.Price);

            DataTable dt = Table(3, new object[] { "4", "Bad", "x" });
            dt.Columns[1].ColumnName = "Name";
            dt.Columns[2].ColumnName = "Price";
            // Flags is added after the row exists, so that row's Flags cell is DBNull; with it and
            // the unparseable price x, the loader must fall back to Unknown and 0.
            dt.Columns.Add("Flags");
            TDiscount fromTable = TDiscount.LoadDiscounts(dt).Single();
            Assert.Equal(0m, fromTable.Price);
            Assert.Equal(DiscAdd.Unknown, fromTable.Flag);
        }

        private static string SaleLine(bool withPaymentTypes)
        {
            // There are 24 fields up to here. Without payment types a line has 26 fields and with
            // them 32, the six extra sitting right before the item count 2. The test expects both
            // layouts to load. The trailing spaces in the cashier name and the unique number check
            // trimming.
            List<string> f = new List<string> { "12", "3", "2020-03-15", "14:05", "1", "4", "9", "ADA   ", "INV1", "1", "0.50", "0", "0.00",
                "1.20", "10.00", "6.00", "4.00", "0", "0", "0", "0", "0", "0", "0" };
            if (withPaymentTypes)
                f.AddRange(new[] { "0", "0", "0", "0", "0", "1.25" });
            f.Add("2");
            f.Add("U123  ");
            return string.Join("\t", f);
        }

        [Fact]
        public void SalesLoadFromLinesSkippingBadOnes()
        {
            // The broken line is skipped, so the fourth line lands at index 2; Replace empties the
            // invoice field without removing it, which keeps 26 fields.
            List<TSale> sales = TSale.LoadSales(new[] { SaleLine(false), "broken\tline", SaleLine(true), SaleLine(false).Replace("INV1", "") });
            Assert.Equal(3, sales.Count);
            Assert.Equal("", sales[2].InvoiceNumber);
            Assert.Equal(10.00m, sales[2].TotalAmount);
            Assert.Equal("U123", sales[2].GMP3UniqueNumber);
            TSale s = sales[0];
            Assert.Equal(new DateTime(2020, 3, 15, 14, 5, 0), s.Date);
            Assert.Equal("ADA", s.CashierName);
            Assert.Equal(10.00m, s.TotalAmount);
            Assert.Equal(2, s.NumberOfItems);
            Assert.Equal("U123", s.GMP3UniqueNumber);
            Assert.Equal(0m, s.PaidPaymentType15);
            Assert.Equal(1.25m, sales[1].PaidPaymentType15);
            Assert.Equal(2, sales[1].NumberOfItems);
        }

        [Fact]
        public void SalesLoadFromTable()
        {
            object[] row = SaleLine(true).Split('\t');
            // DateTime.ToString uses the current culture. The table layout carries date and time
            // in this one cell, so the separate time field is removed next, which shifts every
            // later field left by one: 31 columns for the 32-field line.
            row[2] = new DateTime(2020, 3, 15, 14, 5, 0).ToString();
            row[3] = "1";
            List<object> r = row.ToList();
            r.RemoveAt(3);
            DataTable dt = Table(r.Count, r.ToArray());
            TSale s = TSale.LoadSales(dt).Single();
            Assert.Equal(new DateTime(2020, 3, 15, 14, 5, 0), s.Date);
            Assert.Equal(4, s.TypeReceiptDailyNumber);
            Assert.Equal(1.25m, s.PaidPaymentType15);
            // Unlike the line loader, the table loader is expected to keep the trailing spaces.
            Assert.Equal("U123  ", s.GMP3UniqueNumber);
        }

        [Fact]
        public void SaleDetailsDeriveDiscountOrAdditionWhenAbsent()
        {
            // Worked: the first line is 3 × 2.50 = 7.50 against a total of 7.00, so a discount of
            // 0.50 is derived; the second is 1 × 1.00 = 1.00 against 1.20, an addition of 0.20.
            // The third gives its own 0.25 although 1 × 4.00 equals its total, so given values
            // win. The fourth line has only five fields. The second carries G in the group column
            // yet must give a null group.
            List<TSaleDetail> d = TSaleDetail.LoadSaleDetails(new[]
            {
                "5\t1\t1\t77\tTea  \t18\tPG\t3\t2.50\t7.00\t1.07",
                "5\t2\t2\t1\tDep\t8\tG\t1\t1.00\t1.20\t0.10",
                "5\t3\t1\t78\tCake\t8\tPG\t1\t4.00\t4.00\t0.30\t0.25\t0.25",
                "5\t0\t4\t0\tThank you",
                "5\t4\t2\t2\tDep\t8\t\t2\t1.00\t2.00\t0.20",
                "5\t5\t1\t79\tMilk\t8\tPG\t1\t2.00\t2.20\t0.10\t0.20",
                "5\t6\t1\t80\tMilk\t8\tPG\t1\t2.00\t2.20\t0.10\t0.20\t"
            });
            Assert.Equal(2m, d[4].Quantity);
            Assert.Equal(0.20m, d[4].VATAmount);
            Assert.Equal(0.20m, d[5].Addition);
            Assert.Equal(0m, d[6].Discount);
            Assert.Equal(0.20m, d[6].Addition);
            Assert.Equal("Tea", d[0].Name);
            Assert.Equal(0.50m, d[0].Discount);
            Assert.Equal("PG", d[0].ProductGroupId);
            Assert.Equal(0.20m, d[1].Addition);
            Assert.Null(d[1].ProductGroupId);
            Assert.Equal(0.25m, d[2].Discount);
            Assert.Equal("", d[3].VATrate);
            Assert.Null(d[3].Number);

            // The table form must derive the same 0.50 discount from the first line's eleven
            // fields.
            DataTable dt = Table(11, "5;1;1;77;Tea;18;PG;3;2.50;7.00;1.07".Split(';'));
            Assert.Equal(0.50m, TSaleDetail.LoadSaleDetails(dt).Single().Discount);
        }
    }
}
