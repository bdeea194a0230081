namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// Explicit numbers; WELRITEC is zero, so an unset field reads as it.
    /// </summary>
    public enum PlatformType
    {
        WELRITEC = 0,
        TORLAVEL = 1,
        ELDANEX = 2,
        OBTELIN = 3,
        PELNERO = 4,
        MELTANOR = 5,
        GARRONIA = 6
    }
}
