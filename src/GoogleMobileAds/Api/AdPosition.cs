namespace GoogleMobileAds.Api
{
    // Represents positions on the screen where ads can be placed.
    public enum AdPosition
    {
        // Top of the screen.
        Top,

        // Bottom of the screen.
        Bottom
    }
}
