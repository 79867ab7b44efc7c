/*
 * Declares no members, so an instance carries no data at all.
 */
namespace TelteFen.Tools.DevOps
{
    public class Properties
    {
    }
}
