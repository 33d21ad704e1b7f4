/*
 * Shows a license operation result to the user. The message icon reflects the result's status, and
 * the text is the caller's description followed by the localized status code on a new line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel
{
  public static class LicenseOperationResultHelper
  {
    /// <summary>
    /// Maps four statuses; any other status makes ToMessageBoxIcon throw
    /// ArgumentOutOfRangeException before any message is shown.
    /// </summary>
    private static readonly IDictionary<LicenseOperationStatus, MessageBoxIcon> StatusesToIcons
      = new Dictionary<LicenseOperationStatus, MessageBoxIcon>
      {
        { LicenseOperationStatus.Error, MessageBoxIcon.Hand },
        { LicenseOperationStatus.Information, MessageBoxIcon.Asterisk },
        { LicenseOperationStatus.Void, MessageBoxIcon.None },
        { LicenseOperationStatus.Warning, MessageBoxIcon.Exclamation },
      };

    public static void ShowResult(IUserNotifier userNotifier, LicenseOperationResult result, string description, IResourceProvider resourceProvider)
    {
      // result is not checked because it is a struct, used by the view model as a nullable value.
      // An empty description, as the view model passes, leaves the first message line blank.
      AdvancedGuard.CheckValuesNotNull(userNotifier, description, resourceProvider);

      userNotifier.Notify(ToMessageBoxIcon(result.Status),
        description + Environment.NewLine + EnumValueLocalizer.GetLocalizedValue(result.StatusCode, resourceProvider));
    }

    private static MessageBoxIcon ToMessageBoxIcon(LicenseOperationStatus status)
    {
      MessageBoxIcon result;
      if (StatusesToIcons.TryGetValue(status, out result))
      {
        return result;
      }

      throw new ArgumentOutOfRangeException("status");
    }
  }
}
