/*
 * Bundles a thumbnail, the full image, its Photo record, a status text and a grid position for one
 * cell of a photo grid. The constructor stores the references it is given unchanged.
 */
namespace TelteFen.Tools.VIPR
{
    public class PhotoGridElement
    {
        public PhotoGridElement()
        {
        }

        public PhotoGridElement(System.Drawing.Image thumbnail, Photo photoObj, System.Drawing.Image photo, string status, int gridOrder)
        {
            Thumbnail = thumbnail;
            PhotoObj = photoObj;
            Photo = photo;
            Status = status;
            GridOrder = gridOrder;
        }

        public System.Drawing.Image Thumbnail { get; set; }
        public Photo PhotoObj { get; set; }
        public System.Drawing.Image Photo { get; set; }
        public string Status { get; set; }
        public int GridOrder { get; set; }
    }
}
