/*
 * Maps one dividend record from JSON, keeping every raw value as a string in an api_ property and
 * exposing parsed views of them. The date getters turn the text into DateOnly values and the
 * amount getters turn it into double values. Each getter parses again on every read and caches
 * nothing. Missing record, payment and declaration dates fall back to the ex-date taken from the
 * date key, and text that fails to parse yields null rather than throwing. Label and Symbol pass
 * the raw strings through unchanged.
 */
using Newtonsoft.Json;

namespace TelteFen.Tools.DividendsRUs
{
    public class Dividend
    {
        [JsonProperty("date")]
        public string api_Date { get; set; }
        [JsonProperty("label")]
        public string api_Label { get; set; }

        [JsonProperty("adjDividend")]
        public string api_AdjDividendAmount { get; set; }

        [JsonProperty("symbol")]
        public string api_Symbol { get; set; }

        [JsonProperty("dividend")]
        public string api_DividendAmount { get; set; }

        [JsonProperty("recordDate")]
        public string api_RecordDate { get; set; }

        [JsonProperty("paymentDate")]
        public string api_PaymentDate { get; set; }

        [JsonProperty("declarationDate")]
        public string api_DeclarationDate { get; set; }

        public DateOnly? ExDate
        {
            get
            {
                DateOnly? dateOnly = null;
                // DateTime.TryParse uses the current culture, so the same text can parse
                // differently under other date settings; null or unparsable text leaves the result
                // null.
                if (DateTime.TryParse(api_Date, out DateTime dateTime))
                {
                    // FromDateTime keeps only the calendar day and discards any time part.
                    dateOnly = DateOnly.FromDateTime(dateTime);
                }
                return dateOnly;
            }
        }

        public string Label { get { return api_Label; } }

        public double? AdjDividendAmount
        {
            get
            {
                double? adjDividend = null;
                // Null or empty text counts as a zero amount, but text that fails to parse returns
                // null, so callers can tell 0 from null. Whitespace-only text passes this check
                // and then fails TryParse, giving null. For example, an empty string gives 0,
                // "0.25" gives 0.25 and "n/a" gives null. Parsing follows the current culture, so
                // in a culture that uses a comma as the decimal separator, "0.25" does not read as
                // a quarter.
                if (string.IsNullOrEmpty(api_AdjDividendAmount))
                {
                    return 0;
                }
                if (double.TryParse(api_AdjDividendAmount, out double dResults))
                {
                    adjDividend = dResults;
                }
                return adjDividend;
            }
        }

        public string Symbol { get { return api_Symbol; } }

        public double? DividendAmount
        {
            get
            {
                double? dividend = null;
                // Follows the same rules as AdjDividendAmount: empty or null text gives 0, and
                // unparsable text gives null.
                if (string.IsNullOrEmpty(api_DividendAmount))
                {
                    return 0;
                }
                if (double.TryParse(api_DividendAmount, out double dResults))
                {
                    dividend = dResults;
                }
                return dividend;
            }
        }

        public DateOnly? RecordDate
        {
            get
            {
                DateOnly? dateOnly = null;
                // Only a missing or whitespace-only record date falls back to ExDate; text that is
                // present but unparsable gives null and does not fall back.
                if (string.IsNullOrWhiteSpace(api_RecordDate))
                {
                    dateOnly = ExDate;
                }
                else
                {
                    if (DateTime.TryParse(api_RecordDate, out DateTime dateTime))
                    {
                        dateOnly = DateOnly.FromDateTime(dateTime);
                    }
                }
                return dateOnly;
            }
        }

        public DateOnly? PaymentDate
        {
            get
            {
                DateOnly? dateOnly = null;
                // Follows the same fallback as RecordDate: a blank payment date borrows ExDate,
                // while bad text yields null.
                if (string.IsNullOrWhiteSpace(api_PaymentDate))
                {
                    dateOnly = ExDate;
                }
                else
                {
                    if (DateTime.TryParse(api_PaymentDate, out DateTime dateTime))
                    {
                        dateOnly = DateOnly.FromDateTime(dateTime);
                    }
                }
                return dateOnly;
            }
        }

        public DateOnly? DeclarationDate
        {
            get
            {
                DateOnly? dateOnly = null;
                // A blank declaration date also takes ExDate, and unparsable text gives null
                // instead.
                if (string.IsNullOrWhiteSpace(api_DeclarationDate))
                {
                    dateOnly = ExDate;
                }
                else
                {
                    if(DateTime.TryParse(api_DeclarationDate, out DateTime dateTime))
                    {
                        dateOnly = DateOnly.FromDateTime(dateTime);
                    }
                }
                return dateOnly;
            }
        }
    }
}
