/*
 * Holds one license key's display state for binding: header, status text, owner, count, number,
 * type and expiration date, plus change and delete commands supplied from outside. Update copies a
 * key snapshot in and then raises property notifications. While IsExists is false, the expiration
 * date shows a localized placeholder and the change command text reads "add" instead of "replace".
 */
using System;
using System.Windows;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Common.Licensing;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.Controls.Licensing.ViewModel
{
  public sealed class LicenseViewModel : ViewModelBase
  {
    private readonly IResourceProvider _resourceProvider;

    /// <summary>
    /// Kept as a DateTime and formatted on each read in the current culture's short date pattern.
    /// </summary>
    private DateTime _licenseExpirationDate;

    public LicenseViewModel(string headerText, ICommand changeCommand, ICommand deleteCommand, Visibility statusVisibility, IResourceProvider resourceProvider)
    {
      Guard.CheckNotEmpty(headerText, "headerText");
      AdvancedGuard.CheckValuesNotNull(changeCommand, deleteCommand, resourceProvider);

      ChangeCommand = changeCommand;
      DeleteCommand = deleteCommand;

      _resourceProvider = resourceProvider;

      HeaderText = headerText;
      StatusVisibility = statusVisibility;
    }

    public string HeaderText { get; private set; }

    /// <summary>
    /// Settable after construction, but assigning it directly raises no change notification.
    /// </summary>
    public Visibility StatusVisibility { get; set; }

    public string Type { get; private set; }

    public string LicenseExpirationDate
    {
      get
      {
        if (!IsExists)
        {
          return _resourceProvider.GetString_Licensing_EmptyExpirationDate();
        }

        return _licenseExpirationDate.ToShortDateString();
      }
    }

    public string Owner { get; private set; }

    public int LicensesCount { get; private set; }

    public string Number { get; private set; }

    public bool IsExists { get; private set; }

    public string Status { get; private set; }

    public string ChangeCommandText
    {
      get
      {
        return IsExists ? _resourceProvider.GetString_Licensing_ReplaceLicense() : _resourceProvider.GetString_Licensing_AddLicense();
      }
    }

    public ICommand ChangeCommand { get; private set; }

    public ICommand DeleteCommand { get; private set; }

    public void Update(LicenseKeyInfo keyInfo, string status)
    {
      // An empty status is accepted; the licensing view model passes one for the additional key.
      AdvancedGuard.CheckValuesNotNull(status);

      Type = EnumValueLocalizer.GetLocalizedValue(keyInfo.Type, _resourceProvider);
      _licenseExpirationDate = keyInfo.LicenseExpirationDate;
      Owner = keyInfo.Owner;
      LicensesCount = keyInfo.LicensesCount;
      Number = keyInfo.Number;
      IsExists = keyInfo.IsExists;
      Status = status;

      // Called once, after every field is assigned, so the notification reflects the complete new
      // snapshot. The computed LicenseExpirationDate and ChangeCommandText depend on the IsExists
      // value set above.
      OnPropertiesChanged();
    }
  }
}
