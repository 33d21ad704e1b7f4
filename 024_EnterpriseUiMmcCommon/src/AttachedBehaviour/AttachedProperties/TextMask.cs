namespace Enterprise.Ui.Mmc.Common.AttachedBehaviour.AttachedProperties
{
    /// <summary>
    /// The text a masked text box admits.
    /// </summary>
    public enum TextMask
    {
        Any,
        NaturalNumber,
        FileName,
        // The names 039 uses: no restriction, and whole numbers.
        None = Any,
        Integer = NaturalNumber
    }
}
