/*
 * Numbers findings groups One to Eight. None is -99, and zero has no name.
 */
namespace TelteFen.Tools.VIPR
{
    public enum FindingsGroup
    {
        None = -99,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7,
        Eight = 8
    }
}
