/*
 * Sends either a structured message or raw MIME bytes, each synchronously or through paired Begin
 * and End calls, where a Begin call's IAsyncResult goes to the matching End method.
 */
using System;

namespace Enterprise.Common.Mailing
{
    public interface IEmailSender
    {
        void SendMessage(IEmailMessage message);

        IAsyncResult BeginSendMessage(IEmailMessage message, AsyncCallback callback, object state);

        void EndSendMessage(IAsyncResult asyncResult);

        void SendMime(byte[] mimeContent);

        IAsyncResult BeginSendMime(byte[] mimeContent, AsyncCallback callback, object state);

        void EndSendMime(IAsyncResult asyncResult);
    }
}
