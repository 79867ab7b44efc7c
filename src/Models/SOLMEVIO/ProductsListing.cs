/*
 * Maps product names to product identifier strings through one static dictionary. The field is
 * public and mutable, so any code can add, replace or remove entries at run time.
 */
namespace TelteFen.Tools.Models.SOLMEVIO
{
    public static class ProductsListing
    {
        public static Dictionary<string, string> dicProductsListing = new Dictionary<string, string>
        {
            { "SQLServerVersionsAPI", "prod_PLACEHOLDER_1" },
            { "AutoTicket", "prod_PLACEHOLDER_2" },
            { "StockQuotesAPI", "prod_PLACEHOLDER_3" },
            { "URLChecker", "prod_PLACEHOLDER_4" },
            { "SOLMEVIO_SSMSToolKit", "prod_PLACEHOLDER_5" },
            { "SOLMEVIO_SQLToolKit", "prod_PLACEHOLDER_6" }
        };
    }
}
