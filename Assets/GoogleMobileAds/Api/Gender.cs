namespace GoogleMobileAds.Api
{

// Gender to be used in ad requests.
public enum Gender
{
    Unknown,
    Male,
    Female
}
}
