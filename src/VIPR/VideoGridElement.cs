/*
 * Extends PhotoGridElement to show a video in a grid. It adds a Video record, an image property
 * named Video and a file name. Each constructor fills a different subset and leaves the rest null.
 */
namespace TelteFen.Tools.VIPR
{
    public class VideoGridElement : PhotoGridElement
    {
        public VideoGridElement()
        {

        }
        /// <summary>
        /// Each overload first runs PhotoGridElement's parameterless constructor implicitly.
        /// Thumbnail is the inherited property.
        /// </summary>
        public VideoGridElement(string fileName, Video videoObj)
        {
            FileName = fileName;
            VideoObj = videoObj;
        }
        public VideoGridElement(System.Drawing.Image thumbnail, Video videoObj)
        {
            Thumbnail = thumbnail;
            VideoObj = videoObj;
        }
        public VideoGridElement(System.Drawing.Image thumbnail, Video videoObj, string fileName)
        {
            Thumbnail = thumbnail;
            FileName = fileName;
            VideoObj = videoObj;
        }

        public VideoGridElement(System.Drawing.Image thumbnail, Video videoObj, System.Drawing.Image video)
        {
            Thumbnail = thumbnail;
            VideoObj = videoObj;
            Video = video;
        }
        public Video VideoObj { get; set; }
        /// <summary>
        /// Holds an image, separate from VideoObj. Only the last constructor sets it.
        /// </summary>
        public System.Drawing.Image Video { get; set; }
        public string FileName { get; set; }
    }
}
