/*
 * Holds one constant string, Master, made of three segments separated by '|'.
 */
namespace TelteFen.Tools.SOLMEVIO
{
    public static class AuthCheckConstants
    {
        public const string Master = "MASTER_KEY_PLACEHOLDER_1|MASTER_KEY_PLACEHOLDER_2|MASTER_KEY_PLACEHOLDER_3";
    }
}
