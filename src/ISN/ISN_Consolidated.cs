/*
 * Flattens one order into a single record that holds property, client, buyer agent and seller
 * agent details, up to ten inspector names and a list of fee pairs. Nearly every value is a
 * nullable string that defaults to null, so an unset field reads as null rather than empty. Only
 * oid and SquareFeet are integers, and they read zero until set. Each CompositeFees entry sets an
 * ISN fee beside a VIPR fee and a MapID, with the amounts held as text.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.ISN
{
    public class ISN_Consolidated
    {


        


        /// <summary>
        /// Two identifiers sit side by side: id is a nullable string and oid is an int.
        /// </summary>
        public string? id { get; set; } = null;
        public int oid { get; set; }
        public string? ReportNumber { get; set; } = null;
        /// <summary>
        /// SquareFeet is numeric, while YearBuilt and TotalFee stay strings and need parsing before
        /// any arithmetic.
        /// </summary>
        public int SquareFeet { get; set; }
        public string? Gatecode { get; set; } = null;            
        public string? YearBuilt { get; set; } = null;
        public string? MapURL { get; set; } = null;
        public string? MajorCrossStreets { get; set; } = null;
        public string? TotalFee { get; set; } = null;
        public string? ProperyAddress1 { get; set; } = null;
        public string? PropertyAddress2 { get; set; } = null;
        public string? PropertyCity { get; set; } = null;
        public string? PropertyState { get; set; } = null;
        public string? PropertyZip { get; set; } = null;
        public string? InspectionDateTime { get; set; } = null;
        public string? ClientName { get; set; } = null;
        public string? ClientAddress1 { get; set; } = null;
        public string? ClientAddress2 { get; set; } = null;
        public string? ClientCity { get; set; } = null;
        public string? ClientState { get; set; } = null;
        public string? ClientZip { get; set; } = null;
        public string? ClientPhone { get; set; } = null;
        public string? ClientEmail { get; set; } = null;
        public string? BuyerAgentName { get; set; } = null;
        public string? BuyerAgentAddress1 { get; set; } = null;
        public string? BuyerAgentAddress2 { get; set; } = null;
        public string? BuyerAgentCity { get; set; } = null;
        public string? BuyerAgentState { get; set; } = null;
        public string? BuyerAgentZip { get; set; } = null;
        public string? BuyerAgentPhone { get; set; } = null;
        public string? BuyerAgentEmail { get; set; } = null;
        public string? BuyerAgentAgency { get; set; } = null;
        public string? SellerAgentName { get; set; } = null;
        public string? SellerAgentAddress1 { get; set; } = null;
        public string? SellerAgentAddress2 { get; set; } = null;
        public string? SellerAgentCity { get; set; } = null;
        public string? SellerAgentState { get; set; } = null;
        public string? SellerAgentZip { get; set; } = null;
        public string? SellerAgentPhone { get; set; } = null;
        public string? SellerAgentEmail { get; set; } = null;
        public string? SellerAgentAgency { get; set; } = null;
        /// <summary>
        /// Inspector slots are fixed at ten, so any further names have nowhere to go; unused slots
        /// stay null.
        /// </summary>
        public string? Inspector1Name { get; set; } = null;
        public string? Inspector2Name { get; set; } = null;
        public string? Inspector3Name { get; set; } = null;
        public string? Inspector4Name { get; set; } = null;
        public string? Inspector5Name { get; set; } = null;
        public string? Inspector6Name { get; set; } = null;
        public string? Inspector7Name { get; set; } = null;
        public string? Inspector8Name { get; set; } = null;
        public string? Inspector9Name { get; set; } = null;
        public string? Inspector10Name { get; set; } = null;

        /// <summary>
        /// Fees has no initializer, so it is null until assigned and must be checked before
        /// iterating or adding.
        /// </summary>
        public List<CompositeFees>? Fees { get; set; }
    }
    public class CompositeFees
    {
        public string? ISNFeeID { get; set; } = null;
        public string? VIPRFeeID { get; set; } = null;
        public string? ISNName { get; set; } = null;
        /// <summary>
        /// Both amounts are strings, unlike Fee.amount, which is a double, so copying between them
        /// needs a conversion.
        /// </summary>
        public string? ISNAmount { get; set; } = null;
        public string? VIPRName { get; set; } = null;
        public string? VIPRAmount { get; set; } = null;
        public string? MapID { get; set; } = null;
    }
}
