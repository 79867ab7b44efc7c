/*
 * Numbers findings locations 0 to 9, plus negative None and Global. The zero default is Grounds,
 * not None.
 */
namespace TelteFen.Tools.VIPR
{
    public enum FindingsLocation
    {
        None = -1,
        Global = -99,
        Grounds = 0,
        Exterior = 1,
        HVAC = 2,
        PoolSpa = 3,
        Plumbing = 4,
        Electrical = 5,
        Bath = 6,
        Interior = 7,      
        Kitchen = 8,
        Structure = 9,
    }
}
