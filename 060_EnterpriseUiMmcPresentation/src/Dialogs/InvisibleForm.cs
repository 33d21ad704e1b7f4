using System.Windows.Forms;

namespace Enterprise.Ui.Mmc.Presentation.Dialogs
{
	/// <summary>
	/// Fully transparent, borderless form used as a modal blocker that shows only a wait cursor
	/// while the real dialog is held back.
	/// </summary>
	public sealed class InvisibleForm : Form
	{
		public InvisibleForm()
		{
			Opacity = 0D;
			FormBorderStyle = FormBorderStyle.None;
			ControlBox = false;
			Cursor = Cursors.WaitCursor;

			// So user cannot accidentaly hide the parent window, which will hide this invisible form as well.
			ShowInTaskbar = false;
		}
	}
}
