/*
 * Pairs a display name with a string value for a list entry.
 */
namespace TelteFen.Tools.VIPR
{
    public class ListBoxItem
    {
        public ListBoxItem(string name, string value)
        {
            this.Name = name;
            this.Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}
