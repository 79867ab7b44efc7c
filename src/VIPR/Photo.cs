/*
 * Represents a photo with its image data, file details, caption, border and display flags, plus an
 * ordered list of transformations. Every change made through the Modifications setter,
 * ClearModifications or AddModification raises PhotoMods_Updated through OnPhotoMods_Updated.
 * Changes made directly to the list returned by the getter do not raise it.
 */
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class Photo
    {
        #region NewProperties

        /// <summary>
        /// May have no subscribers; OnPhotoMods_Updated checks for null before invoking it.
        /// </summary>
        public event PhotoMods_UpdateHandler? PhotoMods_Updated;
        public string PhotoGUID{ get; set; } = "";

        public string ReportGUID {  get; set; } = "";

        public string Data { get; set; } = "";
        public string FileName_Orig { get; set; } = "";

        public System.Drawing.Imaging.ImageFormat Format { get; set; } = System.Drawing.Imaging.ImageFormat.Png;

        public string FileName_Path { get; set; } = "";

        public string UnUsed { get; set; } = "";

        public string Caption { get; set; } = "";

        public System.Drawing.Color BorderColor { get; set; } = System.Drawing.Color.Empty;

        private List<PhotoTransformation> _Modifications = new List<PhotoTransformation>();

        #endregion NewProperties
        public Photo()
        { 
        }

        #region OldPropertiesConstructors
        /// <summary>
        /// Sets only the file details; Data, Caption and the other properties keep their defaults.
        /// </summary>
        public Photo(string fn_orig, System.Drawing.Imaging.ImageFormat fmt, string fn_path, string unused)
        {
            this.FileName_Orig = fn_orig;
            this.Format = fmt;
            this.FileName_Path = fn_path;
            this.UnUsed = unused;
        }

        /// <summary>
        /// Stays null unless assigned, separate from the string Data property.
        /// </summary>
        public byte[] Data_byte { get; set; }
        /// <summary>
        /// Indicates if the Photo Expert should use "Fit on Page" rather than "Stretch to Fit".
        /// </summary>
        public bool FOB { get; set; }
        public int SeqNo { get; set; }
        /// <summary>
        /// Indicates the stock library has an image associated with this description.
        /// </summary>
        public bool StockPhoto { get; set; }
        public int SortOrder { get; set; }
        public string Tooltip { get; set; }
        public bool Active { get; set; }
        #endregion OldProperties

        public List<PhotoTransformation> Modifications
        {
            get { return _Modifications; }
            // Replaces the list reference itself, so later Clear or Add calls act on the new list.
            set
            {
                _Modifications = value;
                OnPhotoMods_Updated();
            }
        }

        public void ClearModifications()
        {
            _Modifications.Clear();
            OnPhotoMods_Updated();
        }

        public void AddModification(PhotoTransformation t)
        {
            _Modifications.Add(t);
            OnPhotoMods_Updated();
        }

        /// <summary>
        /// Virtual, so subclasses can hook updates; an override that skips the base call stops the
        /// event from being raised.
        /// </summary>
        public virtual void OnPhotoMods_Updated()
        {
            PhotoMods_Updated?.Invoke();
        }

        #region Events
        public delegate void PhotoMods_UpdateHandler();
        #endregion
    }
}
