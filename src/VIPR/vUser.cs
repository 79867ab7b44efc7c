/*
 * Holds one user's profile, pass code, parent user, credentials and training and ISN flags, and
 * builds a display name from them. The three parameterized constructors differ only in whether
 * they also set Training and ISNEnabled. None of them sets UserName, which stays empty unless
 * assigned.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public class vUser
    {
        public string UserGuid { get; set; } = String.Empty;
        public string FirstName { get; set; } = String.Empty;
        public string LastName { get; set; } = String.Empty;
        public string Initials { get; set; } = String.Empty;
        public string InspectorLicense { get; set; } = String.Empty;
        public string Status { get; set; } = String.Empty;
        public string UserName { get; set; } = String.Empty;
        public string PassCode { get; set; } = String.Empty;
        public string ParentUser { get; set; } = String.Empty;
        public string Creds { get; set; } = String.Empty;
        /// <summary>
        /// Leaves every string empty and both flags false, for callers that fill in properties one
        /// at a time.
        /// </summary>
        public vUser()
        {

        }

        /// <summary>
        /// The argument order differs from the property order: initials and creds come after
        /// parentUser. Training and ISNEnabled keep their false default.
        /// </summary>
        public vUser(string userGuid, string firstName, string lastName, string inspectorLicense, string status, string passCode, string parentUser, string initials, string creds )
        {
            UserGuid = userGuid;
            FirstName = firstName;
            LastName= lastName;
            InspectorLicense = inspectorLicense;
            Status = status;
            PassCode = passCode;
            ParentUser = parentUser;
            Initials = initials;
            Creds = creds;
        }

        /// <summary>
        /// Same as the nine-argument overload plus Training. ISNEnabled stays false.
        /// </summary>
        public vUser(string userGuid, string firstName, string lastName, string inspectorLicense, string status, string passCode, string parentUser, string initials, string creds, bool training)
        {
            UserGuid = userGuid;
            FirstName = firstName;
            LastName = lastName;
            InspectorLicense = inspectorLicense;
            Status = status;
            PassCode = passCode;
            ParentUser = parentUser;
            Initials = initials;
            Creds = creds;
            Training = training;
        }
        public vUser(string userGuid, string firstName, string lastName, string inspectorLicense, string status, string passCode, string parentUser, string initials, string creds, bool training, bool isnEnabled)
        {
            UserGuid = userGuid;
            FirstName = firstName;
            LastName = lastName;
            InspectorLicense = inspectorLicense;
            Status = status;
            PassCode = passCode;
            ParentUser = parentUser;
            Initials = initials;
            Creds = creds;
            Training = training;
            ISNEnabled = isnEnabled;
        }

        /// <summary>
        /// Has no initializer, so it is false unless a constructor or caller sets it.
        /// </summary>
        public bool Training { get; set; }

        public bool ISNEnabled { get; set; }
        /// <summary>
        /// Joins the first and last names with a space. It appends ", " and Creds only when Creds
        /// is non-empty; a null Creds counts as empty. Example: FirstName "F", LastName "L", Creds
        /// "C" give "F L, C"; with empty Creds the result is "F L". Null names concatenate as empty
        /// strings.
        /// </summary>
        public string DisplayName    
        {
            get 
            {
                string addCreds = string.Empty;
                if (!string.IsNullOrEmpty(Creds))
                {
                    addCreds = ", " + Creds;
                }
                return FirstName + " " + LastName + addCreds;
            }
        }
    }
}
