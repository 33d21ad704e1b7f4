namespace Enterprise.Configuration.Subsets.EmailSendingSettings
{
    /// <summary>
    /// Address of the Exchange Web Services endpoint used to send mail.
    /// </summary>
    public interface IExchangeWebServicesSettings
    {
        string WebServiceAddress { get; set; }
    }
}
