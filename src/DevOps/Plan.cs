/*
 * Carries a single planId string that starts out null.
 */
namespace TelteFen.Tools.DevOps
{
    public class Plan
    {
        public string planId { get; set; }
    }
}
