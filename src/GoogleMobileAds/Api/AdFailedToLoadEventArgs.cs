namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Object containing information for why an ad failed to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()
        {
        }

        /// <summary>
        /// Text giving the reason for the failure; it is null until set.
        /// </summary>
        public string Message { get; set; }
    }
}
