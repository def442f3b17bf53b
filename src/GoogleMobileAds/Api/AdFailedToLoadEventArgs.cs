using System;

namespace GoogleMobileAds.Api
{
    // Represents the event arguments sent with a failed ad load event.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        // Gets a description of the error that occurred.
        public string Message { get; set; }
    }
}
