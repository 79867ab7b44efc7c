/*
 * Holds one planId string, null until it is assigned.
 */
namespace TelteFen.Tools.DevOps
{
    public class OrchestrationPlan
    {
        public string planId { get; set; }
    }
}
