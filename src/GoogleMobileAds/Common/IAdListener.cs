namespace GoogleMobileAds.Common
{
    // Defines a set of events that are fired when an ad request is made.
    internal interface IAdListener
    {
        // Called when an ad is loaded.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);

        // Called when ad is opened
        void FireAdOpened();

        // Called when ad is about to be closed.
        void FireAdClosing();

        // Called when an ad is closed.
        void FireAdClosed();

        // Called when an ad causes the user to leave the application.
        void FireAdLeftApplication();
    }
}
