/*
 * Property page that shows a DataTable in a read-only WinForms DataGridView filling the page.
 * After binding, a one-shot RowsAdded handler waits until every table row has a grid row. It then
 * switches all columns to programmatic sorting and renders the last row in the bold header font.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Enterprise.Ui.Mmc.Presentation.PropertyPages;

namespace Ui.Mmc.Controls.Backup.MVVM.View {
	public class MmcPropertyPageWithRegularRecordset : MmcPropertyPageWithRecordset {
		private readonly DataGridView _gridView;

		public MmcPropertyPageWithRegularRecordset() {
			var userBackgroundColor = Color.FromKnownColor(KnownColor.ButtonFace);
			// Cells use the button-face colour for both normal and selected backgrounds, so
			// selection is not highlighted. Integer arithmetic gives 266*3/4 = 199 wide and
			// 480*3/4 = 360 high.
			_gridView = new DataGridView {
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				AllowUserToOrderColumns = false,
				AutoGenerateColumns = true,
				RowHeadersVisible = false,
				ReadOnly = true,
				MultiSelect = false,
				Dock = DockStyle.Fill,
				BackgroundColor = userBackgroundColor,
				BorderStyle = BorderStyle.None,
				CellBorderStyle = DataGridViewCellBorderStyle.None,
				ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
				ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
				Width = DefaultPropertyPageWidth * 3 / 4,
				Height = DefaultPropertyPageHeight * 3 / 4,
				DefaultCellStyle = {
					BackColor = userBackgroundColor,
					SelectionBackColor = userBackgroundColor,
					SelectionForeColor = Color.FromKnownColor(KnownColor.WindowText)
				}
			};
			// Derives a bold copy of the header font. The final-row handler reuses it.
			_gridView.ColumnHeadersDefaultCellStyle.Font = new Font(_gridView.ColumnHeadersDefaultCellStyle.Font, FontStyle.Bold);
			_gridView.Margin = new Padding(left: 30,top: 30,right: 0,bottom: 0);
			base.Control = _gridView;
		}

		public override DataTable Recordset {
			get {
				// Reads back the bound source. This cast holds only while the DataSource is a
				// DataTable.
				return (DataTable) _gridView.DataSource;
			}
			set {
				// The handler is attached before DataSource is assigned so that it sees the
				// RowsAdded events raised by binding.
				_gridView.RowsAdded += ProcessAddingFinalRow;
				_gridView.DataSource = value;
			}
		}

		/// <summary>
		/// Runs once per binding. Batches that leave the grid short of the table's row count return
		/// early. For example, with a 5-row table only the call that brings the grid to 5 rows
		/// proceeds.
		/// </summary>
		private static void ProcessAddingFinalRow(object sender,DataGridViewRowsAddedEventArgs e) {
			var grid = (DataGridView) sender;
			var recordset = (DataTable) grid.DataSource;

			if(grid.Rows.Count != recordset.Rows.Count)
				return;

			foreach(DataGridViewColumn column in grid.Columns) {
				// Programmatic mode stops header clicks from re-sorting rows, which keeps the
				// styled final row last.
				column.SortMode = DataGridViewColumnSortMode.Programmatic;
			}
			var activeRows = grid.Rows;
			{
				var lastRowIndex = activeRows.Count;
				if(lastRowIndex > 0) {
					activeRows[lastRowIndex - 1].DefaultCellStyle.Font = grid.ColumnHeadersDefaultCellStyle.Font;
				}
				// Detaching here keeps later row additions from restyling another row.
				grid.RowsAdded -= ProcessAddingFinalRow;
			}
		}
	}
}
