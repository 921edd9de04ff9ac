using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Passed to handlers when an ad request fails to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// The error message containing why the ad request failed to complete.
        /// </summary>
        public string Message { get; set; }
    }
}
