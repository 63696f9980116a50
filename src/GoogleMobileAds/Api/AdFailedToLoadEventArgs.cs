namespace GoogleMobileAds.Api
{
    using System;

    /// <summary>
    /// Represents the failed ad event args.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message { get; set; }
    }
}
