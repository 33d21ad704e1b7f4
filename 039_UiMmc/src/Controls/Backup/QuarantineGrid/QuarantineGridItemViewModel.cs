/*
 * Presents one quarantine record as a grid row. Display text is looked up from resources by
 * prefixing the record's verdict, type and source. Times are converted to local time, and sizes
 * are formatted by a formatter built from the resource and regional-settings providers. IsSelected
 * and IsVisible are the only mutable row state, and the metadata is assigned once in the
 * constructor.
 */
using System;
using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using BackupServices.ClientFacade.QuarantineBackupMetadata;

namespace Ui.Mmc.Controls.Backup.QuarantineGrid
{
    public class QuarantineGridItemViewModel : ViewModelBase
  {
    private readonly IResourceProvider _resourceProvider;
    private bool _isSelected;
    private readonly IBytesSizeToStringFormatter _fileSizeFormatter;
    private bool _isVisible = true;

    public QuarantineGridItemViewModel(TypedQuarantineMetadata metadata, IResourceProvider resourceProvider, IFormatProvider regionalSettingsProvider)
    {
      AdvancedGuard.CheckValuesNotNull(new { metadata, resourceProvider, regionalSettingsProvider });
      _resourceProvider = resourceProvider;
      _fileSizeFormatter = new BytesSizeToStringFormatter(resourceProvider, regionalSettingsProvider);
      Metadata = metadata;
    }

    public string ScanResult
    {
      get
      {
        return _resourceProvider.GetString("Backup_" + Metadata.Payload.Verdict);
      }
    }

    public string ItemType
    {
      get
      {
        return _resourceProvider.GetString("Backup_" + Metadata.Payload.Type);
      }
    }

    public string LocalizedSource
    {
      get
      {
        // Unlike the other two lookups, there is no underscore between "Source" and the value: a
        // source X gives the key "Backup_SourceX".
        return _resourceProvider.GetString("Backup_Source" + Metadata.Payload.Source);
      }
    }
    

    public bool IsSelected {
      get
      {
        return _isSelected;
      }
      set
      {
        // Raises a change on every assignment, even when the value is the same, unlike IsVisible.
        _isSelected = value;
        OnPropertyChanged("IsSelected");
      }
    }

    public bool IsVisible
    {
      get
      {
        return _isVisible;
      }

      set
      {
        if (_isVisible == value)
          return;
        _isVisible = value;
        OnPropertyChanged("IsVisible");
      }
    }

    public DateTime TimeSent
    {
      get
      {
        // ToLocalTime treats a value of Unspecified kind as UTC and leaves a Local one unchanged.
        return Metadata.Payload.TimeSent.ToLocalTime();
      }
    }

    public DateTime TimeReceived
    {
      get
      {
        return Metadata.Payload.TimeReceived.ToLocalTime();
      }
    }

    public string FormattedSize
    {
      get
      {
        return _fileSizeFormatter.ToString(Metadata.Payload.Size);
      }
    }

    public string FormattedRoundedSize
    {
      get
      {
        return _fileSizeFormatter.ToString(Metadata.Payload.RoundedSize);
      }
    }

    public TypedQuarantineMetadata Metadata { get; private set; }
  }
}
