namespace GoogleMobileAds.Api
{
    // Describes the gender of a user.
    public enum Gender{

        // Gender is not specified.
        Unknown,

        // Male gender.
        Male,

        // Female gender.
        Female
    }
}
