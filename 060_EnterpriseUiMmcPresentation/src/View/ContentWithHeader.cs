/*
 * A ContentControl with a string Header dependency property, so a caption can be bound or styled
 * alongside the content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Enterprise.Ui.Mmc.Presentation.View
{
  public sealed class ContentWithHeader : ContentControl
  {
    #region Construction

    static ContentWithHeader()
    {
      // As a dependency property, Header supports binding, styling and change notification.
      HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(ContentWithHeader));

      // Overriding the default style key makes WPF look up the theme style for this type instead
      // of ContentControl's.
      DefaultStyleKeyProperty.OverrideMetadata(
        typeof(ContentWithHeader),
        new FrameworkPropertyMetadata(typeof(ContentWithHeader)));
    }

    #endregion


    #region Dependency Properties

    public static readonly DependencyProperty HeaderProperty;


    public string Header
    {
      get
      {
        return (string) GetValue(HeaderProperty);
      }
      set
      {
        SetValue(HeaderProperty, value);
      }
    }

    #endregion
  }
}
