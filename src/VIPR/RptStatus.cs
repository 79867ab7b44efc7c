/*
 * Report existence status, with None as the zero default.
 */
namespace TelteFen.Tools.VIPR
{
    public enum RptStatus
    {
        None = 0,
        Exist = 1,
        NotExist = 2,
    }
}
