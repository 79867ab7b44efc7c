/*
 * Checks the connection string that SQLServerConnection builds by parsing it back with
 * SqlConnectionStringBuilder and comparing the parsed fields. One test covers the SQL login path.
 * A theory covers the cases where the user or the password is empty. A helper reads only the
 * Encrypt option for each EncryptionType. Each test builds its own connection object, so no state
 * is shared.
 */
using Microsoft.Data.SqlClient;
using TelteFen.Tools.SOLMEVIO;

namespace TelteFen.Tools.Models.Tests
{
    public class SqlServerConnectionTests
    {
        [Fact]
        public void UserAndPasswordGiveSqlPasswordLogin()
        {
            var connection = new SQLServerConnection { SQLServerName = "sqlprod01", DatabaseName = "Sales", ApplicationName = "Collector", UserName = "perf", Password = "s3cret" };

            // Parsing the string back compares fields rather than raw text, so key order or
            // spacing in the generated string does not affect the result.
            var built = new SqlConnectionStringBuilder(connection.ConnectionString);

            Assert.Equal(SqlAuthenticationMethod.SqlPassword, built.Authentication);
            // The five fields are compared as one tuple, so a failure shows every expected and
            // actual value together.
            Assert.Equal(("sqlprod01", "Sales", "Collector", "perf", "s3cret"), (built.DataSource, built.InitialCatalog, built.ApplicationName, built.UserID, built.Password));
            // Besides the login, the string must turn on multiple active result sets and
            // multi-subnet failover and leave server certificate checks on.
            Assert.True(built.MultipleActiveResultSets);
            Assert.True(built.MultiSubnetFailover);
            Assert.False(built.TrustServerCertificate);
        }

        [Theory]
        [InlineData("perf", "")]
        [InlineData("", "s3cret")]
        [InlineData("", "")]
        public void MissingUserOrPasswordGivesActiveDirectoryIntegrated(string user, string password)
        {
            // If either value is empty, integrated directory login is used and no credentials are
            // written, so the builder reads both as empty strings.
            var built = new SqlConnectionStringBuilder(new SQLServerConnection { SQLServerName = "sqlprod01", UserName = user, Password = password }.ConnectionString);

            Assert.Equal(SqlAuthenticationMethod.ActiveDirectoryIntegrated, built.Authentication);
            Assert.Equal("", built.UserID);
            Assert.Equal("", built.Password);
        }

        [Fact]
        public void EachEncryptionTypeGivesItsEncryptOption()
        {
            Assert.Equal(SqlConnectionEncryptOption.Optional, EncryptOf(EncryptionType.Optional));
            Assert.Equal(SqlConnectionEncryptOption.Mandatory, EncryptOf(EncryptionType.Mandatory));
            Assert.Equal(SqlConnectionEncryptOption.Strict, EncryptOf(EncryptionType.Strict));
        }

        /// <summary>
        /// Only the server and the encryption type are set, so Encrypt is the one option that
        /// varies between calls.
        /// </summary>
        private static SqlConnectionEncryptOption EncryptOf(EncryptionType type)
            => new SqlConnectionStringBuilder(new SQLServerConnection { SQLServerName = "sqlprod01", EncryptType = type }.ConnectionString).Encrypt;
    }
}
