/*
 * Plain user control with the system window background, used as ProductScopeNode's form view
 * control type.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Enterprise.Ui.Mmc
{
    public class ResultPaneHolder : UserControl
    {
        public ResultPaneHolder()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            BackColor = SystemColors.Window;
        }
    }
}
