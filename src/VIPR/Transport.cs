/*
 * Wraps a data string with descriptive information and the name of its compression type.
 */
namespace TelteFen.Tools.VIPR
{
    public class Transport
    {
        /// <summary>
        /// This is the only constructor, so all three values are supplied when the object is
        /// created.
        /// </summary>
        public Transport(string info, string compressionType, string dataString)
        {
            Information = info;
            CompressionType = compressionType;
            DataString = dataString;
        }
        public string Information { get; set; }
        public string CompressionType { get; set; }
        public string DataString { get; set; }
    }
}
