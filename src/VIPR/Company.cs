/*
 * Holds a company's GUID, name, address parts, phone, slogan and logo. The only constructor takes
 * all nine values, so every instance must be built with them, though each property stays settable
 * afterwards.
 */
namespace TelteFen.Tools.VIPR
{
    public class Company
    {
        /// <summary>
        /// Copies each argument into the property of the same name without checks, so null or empty
        /// values are stored as given.
        /// </summary>
        public Company(string companyGUID, string companyName, string companyAddress, string companyCity, string companyState, string companyZipCode, string companyPhone, string companySlogan, string companyLogo)
        {
            CompanyGUID = companyGUID;
            CompanyName = companyName;
            CompanyAddress = companyAddress;
            CompanyCity = companyCity;
            CompanyState = companyState;
            CompanyZipCode = companyZipCode;
            CompanyPhone = companyPhone;
            CompanySlogan = companySlogan;
            CompanyLogo = companyLogo;
        }
        public string CompanyGUID { get; set; }
        public string CompanyName { get; set; }
        public string CompanyAddress { get; set; }
        public string CompanyCity { get; set; }
        public string CompanyState { get; set; }
        public string CompanyZipCode { get; set; }
        public string CompanyPhone { get; set; }
        public string CompanySlogan { get; set; }
        public string CompanyLogo { get; set; }
    }
}
