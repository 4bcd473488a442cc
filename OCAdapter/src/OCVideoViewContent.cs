namespace OCAdapter
{
    /// <summary>
    /// Pane content that shows video, with the viewer settings each kind keeps in its own server
    /// record. The enum values are the IDs the server stores.
    /// </summary>
    public abstract class OCVideoViewContent : OCViewContent
    {
        public enum FrameRates
        {
            Native = 0,
        }

        public enum Qualities
        {
            High = 100,
        }

        public enum AspectRatios
        {
            KeepOriginal = 0,
            FitToWindow = 1,
        }

        public abstract FrameRates FrameRate { get; set; }
        public abstract Qualities Quality { get; set; }
        public abstract AspectRatios Aspect { get; set; }
        public abstract bool KeepQuality { get; set; }
    }
}
