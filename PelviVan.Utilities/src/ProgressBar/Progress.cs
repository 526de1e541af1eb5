namespace PelviVan.ProgressBar
{
    /// <summary>
    /// The progress bar's shared state.
    /// </summary>
    public class Progress
    {
        public static bool CancelButtonVisible { get; private set; } = true;

        /// <summary>
        /// Hides the cancel button from then on.
        /// </summary>
        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
