namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// An identity of the same shape as SystemAssignedTo.
    /// </summary>
    public class SystemCreatedBy : SystemAssignedTo
    {
    }
}
