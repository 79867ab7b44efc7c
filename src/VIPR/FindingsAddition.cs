/*
 * Lists kinds of findings additions. None is -1 and no member is zero, so the default has no name.
 */
namespace TelteFen.Tools.VIPR
{
    public enum FindingsAddition
    {
        None = -1,
        Directives = 1,
        Location = 2,
        AdditionalRemarks = 3,
        Comments = 4,
        Authority = 5,
        Photo = 6,
        FieldNotes = 7
    }
}
