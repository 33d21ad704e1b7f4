/*
 * Exposes an attached string property, TextRtf, that loads RTF markup into a RichTextBox whenever
 * the property's value changes. Changes flow only into the box: nothing writes the box's content
 * back to the property.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Ui.Mmc.Behaviors
{
  public class RichTextBoxBehaviors
  {
    /// <summary>
    /// The change callback fires only when the value actually differs, so setting the same string
    /// again does not reload the document.
    /// </summary>
    public static DependencyProperty TextRtfProperty = DependencyProperty.RegisterAttached("TextRtf", typeof (string), typeof (RichTextBoxBehaviors), new FrameworkPropertyMetadata
                                                                                                                                                        {
                                                                                                                                                          PropertyChangedCallback = TextRtfPropertyChangedHandler
                                                                                                                                                        });

    public static void SetTextRtf(FrameworkElement frameworkElement, string textRtf)
    {
      frameworkElement.SetValue(TextRtfProperty, textRtf);
    }

    public static string GetTextRtf(DependencyObject obj)
    {
      // A null value is read back as an empty string.
      return ((obj.GetValue(TextRtfProperty) ?? string.Empty)).ToString();
    }

    private static void TextRtfPropertyChangedHandler(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs eventArgs)
    {
      // The cast means the property may only be attached to a RichTextBox, or the callback throws
      // InvalidCastException.
      var richTextBox = (RichTextBox) dependencyObject;
      string text = ((eventArgs.NewValue ?? string.Empty)).ToString();
      using (var memoryStream = new MemoryStream(Encoding.ASCII.GetBytes(text)))
      {
        // Loading into a range spanning ContentStart to ContentEnd replaces the whole existing
        // document.
        new TextRange(richTextBox.Document.ContentStart, richTextBox.Document.ContentEnd).Load(memoryStream, DataFormats.Rtf);
      }
    }
  }
}
