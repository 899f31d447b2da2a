namespace Domain.Common
{
    /// <summary>
    /// Sizes of the screen and of the main window.
    /// </summary>
    public class ResolutionInformation
    {
        public ResolutionInformation(Size screenInfo, Size windowInfo)
        {
            ScreenInfo = screenInfo;
            WindowInfo = windowInfo;
        }

        public Size ScreenInfo { get; }
        public Size WindowInfo { get; }
    }
}
