using System;

namespace TelteFen.Tools.VIPR
{
    /// <summary>
    /// Describes one drawing or edit step on an image. It records the operation name, the image
    /// size it was made against, start and end points, the operation's own size, an optional ink
    /// colour and free-text data.
    /// </summary>
    public class PhotoTransformation
    {
        private System.Drawing.Color? _inkColor;
        #region Constructors
        /// <summary>
        /// Each call gets a fresh GUID, so two steps built from the same arguments still differ.
        /// Omitted coordinates and sizes are 0 and OperationData is "".
        /// </summary>
        public PhotoTransformation(string OperationName, int ImageHeight, int ImageWidth, System.Drawing.Color? InkColor = default, int StartX = 0, int StartY = 0, int EndX = 0, int EndY = 0, int OperationHeight = 0, int OperationWidth = 0, string OperationData = "")
        {
            GUID = Guid.NewGuid().ToString();
            this.OperationName = OperationName;
            this.ImageHeight = ImageHeight;
            this.ImageWidth = ImageWidth;
            // Kept nullable so that "no colour given" stays apart from any real colour until
            // InkColor is read.
            this._inkColor = InkColor;
            this.StartX = StartX;
            this.StartY = StartY;
            this.EndX = EndX;
            this.EndY = EndY;
            this.OperationHeight = OperationHeight;
            this.OperationWidth = OperationWidth;
            this.OperationData = OperationData;
        }
        #endregion
        #region Properties
        public string GUID { get; set; }
        public string OperationName { get; set; }

        public int ImageHeight { get; set; }

        public int ImageWidth { get; set; }

        public System.Drawing.Color InkColor
        {
            get
            {
                // With no colour given, the getter returns Color.Empty. Once a colour is assigned
                // through the setter, the stored value is no longer null.
                if (_inkColor == null)
                {
                    return System.Drawing.Color.Empty;
                }
                return (System.Drawing.Color)_inkColor;
            }
            set => this._inkColor = value;
        }

        public int StartX { get; set; }

        public int StartY { get; set; }

        public int EndX { get; set; }

        public int EndY { get; set; }

        public int OperationHeight { get; set; }

        public int OperationWidth { get; set; }

        public string OperationData { get; set; }
        #endregion
    }
}
