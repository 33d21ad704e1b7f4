/*
 * Describes an email attachment as a name plus its raw content bytes.
 */
namespace Enterprise.Common.Mailing
{
    public interface IEmailAttachment
    {
        string Name
        {
            get;
        }

        byte[] GetContent();
    }
}
