/*
 * Builds a SqlClient connection string from settable server, database, credentials, application
 * name and encryption choice. ConnectionString is recomputed on each read. It always enables
 * multiple active result sets and multi-subnet failover, and it maps EncryptType through
 * EncryptionOption. AutoReConnect and AutoVersionCheck are only stored here.
 */
using Microsoft.Data.SqlClient;

namespace TelteFen.Tools.SOLMEVIO
{
    public class SQLServerConnection
    {
        public string SQLServerName { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        /// <summary>
        /// TrustServerCertificate defaults to false, so the server's certificate is validated.
        /// </summary>
        public bool TrustServerCertificate { get; set; } = false;
        public string DatabaseName { get; set; } = "";
        public string ApplicationName { get; set; } = "";

        public SQLServerConnection()
        {

        }

        public EncryptionType EncryptType { get; set; }

        public SqlConnectionEncryptOption EncryptionOption
        {
            get
            {
                switch (EncryptType)
                {
                    case EncryptionType.Optional:
                        return SqlConnectionEncryptOption.Optional;
                    case EncryptionType.Mandatory:
                        return SqlConnectionEncryptOption.Mandatory;
                    case EncryptionType.Strict:
                        return SqlConnectionEncryptOption.Strict;
                    // Any EncryptType value not matched above falls back to Optional, so
                    // encryption is required only when Mandatory or Strict is chosen.
                    default:
                        return SqlConnectionEncryptOption.Optional;
                }
            }
        }

        public bool AutoReConnect { get; set; } = false;
        public bool AutoVersionCheck { get; set; } = false;

        public string ConnectionString
        {
            get
            {
                var _tmpConnStr = new SqlConnectionStringBuilder();
                _tmpConnStr.MultipleActiveResultSets = true;
                _tmpConnStr.MultiSubnetFailover = true;

                _tmpConnStr.TrustServerCertificate = TrustServerCertificate;
                _tmpConnStr.ApplicationName = ApplicationName;
                _tmpConnStr.InitialCatalog = DatabaseName;
                _tmpConnStr.DataSource = SQLServerName;

                _tmpConnStr.Encrypt = EncryptionOption;


                // An empty user name or an empty password switches to ActiveDirectoryIntegrated
                // and writes neither credential. For example, UserName "sa" with Password "" still
                // uses integrated authentication. A null value does not equal "", so null
                // credentials take the SqlPassword branch.
                if (UserName == "" || Password == "")
                {
                    _tmpConnStr.Authentication = SqlAuthenticationMethod.ActiveDirectoryIntegrated;
                }
                else
                {
                    _tmpConnStr.Authentication = SqlAuthenticationMethod.SqlPassword;
                    _tmpConnStr.UserID = UserName;
                    _tmpConnStr.Password = Password;
                }

                return _tmpConnStr.ConnectionString;
            }
        }
    }
}
