/*
 * Property pages that show a DataTable on an MMC property sheet. The abstract base hosts a
 * BackupObjectPropertiesView and maps Name onto the page Title. The grouped subclass turns each
 * table row into a name/value pair and uses that list as the view's DataContext, so the view is
 * refreshed each time Recordset is assigned.
 */
using System.Data;
using System.Linq;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.PropertyPages;

namespace Ui.Mmc.Controls.Backup.MVVM.View {
	public abstract class MmcPropertyPageWithRecordset : WpfPropertyPage {
		/// <summary>
		/// The fixed default size of 266 by 480 is passed to the base page.
		/// </summary>
		protected MmcPropertyPageWithRecordset() : base(DefaultPropertyPageWidth,DefaultPropertyPageHeight) {
			ObjectPropertiesView = new BackupObjectPropertiesView();
			base.View = ObjectPropertiesView;
		}

		public string Name {
			get {
				return Title;
			}
			set {
				Title = value;
			}
		}

		public BackupObjectPropertiesView ObjectPropertiesView {
			get;
			private set;
		}

		public abstract DataTable Recordset { get; set; }

		#region Magic numbers

		protected static int DefaultPropertyPageWidth {
			get {
				return 266;
			}
		}

		protected static int DefaultPropertyPageHeight {
			get {
				return 480;
			}
		}

		#endregion
	}

	public class MmcPropertyPageWithGroupedRecordset : MmcPropertyPageWithRecordset {
		private DataTable _recordset;

		/// <summary>
		/// The setter rejects null and rebuilds the view's data on every assignment.
		/// </summary>
		public override DataTable Recordset {
			get {
				return _recordset;
			}
			set {
				value.CheckNotNull("Recordset");
				_recordset = value;
				ObjectPropertiesView.DataContext = WrapRecordsetToKeyValuePairs();
			}
		}

		private System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<string, string>> WrapRecordsetToKeyValuePairs()
		{
			// Takes only the first two columns of each row. For example, a row ("Size", 10)
			// becomes the pair ("Size", "10"). Any further columns are dropped.
			return _recordset.Rows.Cast<DataRow>().Select(row => new System.Collections.Generic.KeyValuePair<string, string>(row[0].ToString(), (row[1] ?? string.Empty).ToString())).ToList();
		}
	}
}
