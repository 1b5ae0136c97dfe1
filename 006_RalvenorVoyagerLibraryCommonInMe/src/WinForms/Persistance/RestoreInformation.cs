namespace Ralvenor.VoyagerLibrary.WinForms.Persistance
{
    public class RestoreInformation
    {
        /// <summary>Put before the keys, as when saving.</summary>
        public string AdditionalPrefix { get; set; }

        /// <summary>A splitter keeps its share of the container when the container's size changed.</summary>
        public bool AllowSplitterPercentageRestore { get; set; } = true;

        /// <summary>
        /// For a form with no stored placement: its size as this percentage of the screen's working
        /// area (0 leaves the size alone).
        /// </summary>
        public int SuggestZoomPercent { get; set; }

        /// <summary>Zooming keeps the form's width-to-height ratio.</summary>
        public bool RespectWindowRatio { get; set; } = true;

        /// <summary>A stored placement that lies off every screen is not used.</summary>
        public bool AutoCorrectPositionAndSize { get; set; } = true;
    }
}
