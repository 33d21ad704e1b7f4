namespace ExchangeWebServicesMailSender
{
    /// <summary>
    /// The field a recipient appears in.
    /// </summary>
    public enum RecipientType
    {
        To,
        Cc
    }
}
