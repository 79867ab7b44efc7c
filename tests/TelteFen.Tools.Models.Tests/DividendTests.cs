/*
 * Checks how Dividend turns the feed's text into typed values. The feed's date becomes ExDate,
 * amount strings become nullable doubles and date strings become nullable DateOnly values. The
 * api_ properties hold the raw text, and reading a typed property reflects what was set on its
 * api_ counterpart, so the later tests set raw text directly, without JSON.
 */
using Newtonsoft.Json;
using TelteFen.Tools.DividendsRUs;

namespace TelteFen.Tools.Models.Tests
{
    public class DividendTests
    {
        [Fact]
        public void FeedRecordGivesDatesSymbolLabelAndAmounts()
        {
            var dividend = JsonConvert.DeserializeObject<Dividend>("""
                {"date":"2026-11-14","label":"November 14, 26","adjDividend":"0.51","symbol":"KO","dividend":"0.485",
                 "recordDate":"2026-11-15","paymentDate":"2026-12-01","declarationDate":"2026-10-20"}
                """)!;

            Assert.Equal(new DateOnly(2026, 11, 14), dividend.ExDate);
            Assert.Equal("KO", dividend.Symbol);
            Assert.Equal("November 14, 26", dividend.Label);
            Assert.Equal(0.51, dividend.AdjDividendAmount);
            Assert.Equal(0.485, dividend.DividendAmount);
            Assert.Equal(new DateOnly(2026, 11, 15), dividend.RecordDate);
            Assert.Equal(new DateOnly(2026, 12, 1), dividend.PaymentDate);
            Assert.Equal(new DateOnly(2026, 10, 20), dividend.DeclarationDate);
        }

        [Fact]
        public void BlankAmountReadsZeroAndUnparsableReadsNull()
        {
            // Blank amount text reads as 0, while text that does not parse reads as null. The
            // second object swaps the two values so that each amount property is checked both
            // ways.
            var dividend = new Dividend { api_AdjDividendAmount = "", api_DividendAmount = "n/a" };
            Assert.Equal(0, dividend.AdjDividendAmount);
            Assert.Null(dividend.DividendAmount);

            dividend = new Dividend { api_AdjDividendAmount = "n/a", api_DividendAmount = "" };
            Assert.Null(dividend.AdjDividendAmount);
            Assert.Equal(0, dividend.DividendAmount);
        }

        [Fact]
        public void BlankDatesFallBackToExDateAndUnparsableDatesReadNull()
        {
            // Empty, whitespace and null date text all fall back to ExDate, so a record without
            // those dates still gets the ex-dividend day.
            var blank = new Dividend { api_Date = "2026-11-14", api_RecordDate = "", api_PaymentDate = " ", api_DeclarationDate = null! };
            Assert.Equal(new DateOnly(2026, 11, 14), blank.RecordDate);
            Assert.Equal(new DateOnly(2026, 11, 14), blank.PaymentDate);
            Assert.Equal(new DateOnly(2026, 11, 14), blank.DeclarationDate);

            // Date text that is present but does not parse gives null instead of the fallback, and
            // a feed date that does not parse leaves ExDate itself null.
            var bad = new Dividend { api_Date = "2026-11-14", api_RecordDate = "soon", api_PaymentDate = "tbd", api_DeclarationDate = "later" };
            Assert.Null(bad.RecordDate);
            Assert.Null(bad.PaymentDate);
            Assert.Null(bad.DeclarationDate);
            Assert.Null(new Dividend { api_Date = "soon" }.ExDate);
        }
    }
}
