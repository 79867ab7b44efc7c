/*
 * Bundles the text and display options of one tooltip, identified by the names of the form and the
 * control it belongs to.
 */
namespace TelteFen.Tools.VIPR
{
    public class ToolTipDetails
    {
        public string FormName { get; set; }
        public string ControlName { get; set; }
        public string ToolTipText { get; set; }
        public int AutoPopDelay { get; set; }
        public int InitialDelay { get; set; }
        public int ReshowDelay { get; set; }
        public bool UseAnimation { get; set; }
        public bool UseFading { get; set; }
        public bool IsBalloon { get; set; }
        public bool ShowAlways { get; set; }

        /// <summary>
        /// Only the three names are required. Delays default to 0; animation, fading and balloon
        /// style default to true; ShowAlways defaults to false. Example: new ToolTipDetails(f, c,
        /// t) gives all three delays 0, IsBalloon true and ShowAlways false.
        /// </summary>
        public ToolTipDetails(string formName, string controlName, string toolTipText, int autoPopDelay = 0, int initialDelay = 0, int reshowDelay = 0, bool useAnimation = true, bool useFading = true, bool isBalloon = true, bool showAlways = false)
        {
            FormName = formName;
            ControlName = controlName;
            ToolTipText = toolTipText;
            AutoPopDelay = autoPopDelay;
            InitialDelay = initialDelay;
            ReshowDelay = reshowDelay;
            UseAnimation = useAnimation;
            UseFading = useFading;
            IsBalloon = isBalloon;
            ShowAlways = showAlways;
        }
    }
}
