namespace GoogleMobileAds.Api
{
    // Banner ad position.
    public enum AdPosition
    {
        /// <summary>
        /// Values are implicit: Top is 0 and Bottom is 1, so reordering changes both.
        /// </summary>
        Top,
        Bottom
    }
}
