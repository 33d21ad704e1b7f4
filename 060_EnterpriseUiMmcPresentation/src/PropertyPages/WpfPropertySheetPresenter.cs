/*
 * Adapts MMC property sheet creation to WPF pages. Subclasses create the pages, a virtual hook
 * sees them before MMC does, and they are returned as the base page type.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc.Presentation.PropertyPages {
    public abstract class WpfPropertySheetPresenter : PropertySheetPresenter {
        public abstract IEnumerable<WpfPropertyPage> CreateWpfPropertyPages();

        /// <summary>
        /// The flag is passed straight to MMC's presenter and controls whether the sheet shows an
        /// Apply button.
        /// </summary>
        protected WpfPropertySheetPresenter(bool showApplyButton) : base(showApplyButton) {
        }

        /// <summary>
        /// The one sequence from CreateWpfPropertyPages is enumerated by the hook and again by
        /// Cast. It must yield the same page objects both times, as a list or array does, or
        /// handlers wired in the hook land on pages MMC never shows.
        /// </summary>
        protected sealed override IEnumerable<PropertyPage> CreatePropertyPages() {
            var pages = CreateWpfPropertyPages();
            try {
                OnCreatePropertyPages(pages);
            }
            catch(System.Exception) {
                throw;
            }
            return pages.Cast<PropertyPage>();
        }

        protected virtual void OnCreatePropertyPages(IEnumerable<WpfPropertyPage> propertyPages) {
        }
    }
}
