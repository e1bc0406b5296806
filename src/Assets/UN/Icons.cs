namespace Jalnovik.Assets.UN;

/// <summary>
/// Placeholder for the emblem art, which this project does not hold: a blank 24x24 SVG.
/// </summary>
public static class Icons
{
    /// <summary>
    /// SVG markup of the home-link emblem, as MudIcon takes it; blank.
    /// </summary>
    public const string UNEmblem = "<rect width=\"24\" height=\"24\" fill=\"none\"/>";
}
