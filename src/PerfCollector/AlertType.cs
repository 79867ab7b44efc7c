/*
 * Lists alert kinds. No member is zero, so default(AlertType) has no name.
 */
namespace TelteFen.Tools.PerfCollector
{
    public enum AlertType
    {
        PerformanceCounter = 1,
        Online = 2,
        DriveSpace_Meg = 3,
        DriveSpace_Gig = 4,
        DriveSpace_Percent = 5,
    }
}
