/*
 * Lists authorization schemes. None is zero, so it is the default value.
 */
namespace TelteFen.Tools.SOLMEVIO
{
    public enum AuthorizationType
    {
        None = 0,
        APIKey = 1,
        APIToken_Key = 2,
        UserName_Password = 3,
        Email_Password = 4,
        UserNameEmail_Password = 5

    }
}
