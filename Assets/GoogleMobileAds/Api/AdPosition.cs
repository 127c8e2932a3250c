namespace GoogleMobileAds.Api
{

// Position where ad should appear onscreen.
public enum AdPosition
{
    Top,
    Bottom,
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight
}
}
