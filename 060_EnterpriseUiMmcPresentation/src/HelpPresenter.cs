/*
 * Opens a topic in a compiled help file. A topic string of the form file::/topic is split on "::/"
 * into the file and the topic passed to Help.ShowHelp.
 */
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Ui.Mmc.HelpPresenting;

namespace Enterprise.Ui.Mmc.Presentation
{
  public sealed class HelpPresenter : IHelpPresenter
  {
    public void ShowHelpTopic(string helpTopic)
    {
      Guard.CheckNotEmpty(helpTopic, "helpTopic");
      // For example, "app.chm::/page.htm" splits into "app.chm" and "page.htm". A string with no
      // separator, or more than one, fails the length check below.
      string[] topicComponents = helpTopic.Split(new[] { "::/" }, System.StringSplitOptions.None);
      Guard.CheckTrue(topicComponents.Length == 2, "helpTopic " + helpTopic + " should have form FileName::TopicId");
      Help.ShowHelp(null, topicComponents[0], topicComponents[1]);
    }
  }
}
