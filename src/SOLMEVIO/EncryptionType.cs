/*
 * Lists encryption requirement levels, with Optional as the zero default.
 */
namespace TelteFen.Tools.SOLMEVIO
{
    public enum EncryptionType
    {
        Optional = 0,
        Mandatory = 1,
        Strict = 2
    }
}
