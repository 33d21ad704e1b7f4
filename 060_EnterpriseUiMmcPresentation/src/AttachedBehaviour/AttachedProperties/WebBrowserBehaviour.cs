/*
 * Lets a WebBrowser's displayed HTML be set through a string attached property. Each change of
 * DocumentSource passes the new string to WebBrowser.NavigateToString.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.AttachedBehaviour.AttachedProperties
{
    public static class WebBrowserBehaviour
    {
        public static readonly DependencyProperty DocumentSourceProperty =
            DependencyProperty.RegisterAttached(
                "DocumentSource",
                typeof (string),
                typeof (WebBrowserBehaviour),
                new FrameworkPropertyMetadata(
                    OnDocumentSourceChanged));

        public static string GetDocumentSource(DependencyObject obj)
        {
            return (string) obj.GetValue(DocumentSourceProperty);
        }

        public static void SetDocumentSource(DependencyObject obj, string value)
        {
            obj.SetValue(DocumentSourceProperty, value);
        }
        
        private static void OnDocumentSourceChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs args)
        {
            var webBrowser = dependencyObject as WebBrowser;
            var content = (string) args.NewValue;
            // Null or empty content is replaced by a single space, so the browser still navigates
            // and shows a blank page instead of the previous document.
            if (string.IsNullOrEmpty(content)) content = " ";
            webBrowser.NavigateToString(content);
        }
    }
}
