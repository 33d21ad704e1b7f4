/*
 * Presents a described collection summary for display, reading the count and size from the summary
 * on each access.
 */
namespace Ui.Mmc.Controls.Backup.MVVM.ViewModel.Utils {
  using System;

  using BackupServices.ClientFacade;

  using Enterprise.Common;

  public class ConsolidatedInfo {
    private readonly BriefCollectionSummary _summary;
    private readonly IFormatProvider _sizeFormatter;

    public ConsolidatedInfo(string description, BriefCollectionSummary summary,
                            IFormatProvider sizeFormatter) {
      Guard.CheckNotNull(description, "description");
      Guard.CheckNotNull(sizeFormatter, "sizeFormatter");

      Description = description;
      _summary = summary;
      _sizeFormatter = sizeFormatter;
    }

    public string Description { get; private set; }

    public long ObjectCount {
      get {
        return _summary.ObjectCount;
      }
    }

    public string TotalSize {
      get {
        // The size goes through the supplied format provider, so a provider that returns an
        // ICustomFormatter decides how the size is written.
        return string.Format(_sizeFormatter, "{0}", _summary.TotalSize);
      }
    }
  }
}
