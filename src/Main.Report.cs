using System;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class Main
    {
        partial void AddReportMenu()
        {
            this.menuMain.Items.Add(NewMenuItem("MENU_REPORT", this.mnuReport_OnClick));
        }

        /// <summary>
        /// Shows the report of the current circuit. While it is open Breaker.Draw records the
        /// curve-number positions; the report reshapes Coordinate, so the chart is laid out again
        /// when it closes.
        /// </summary>
        private void mnuReport_OnClick(object sender, EventArgs e)
        {
            frmReport report = new frmReport(m_Project);
            m_bReportShow = true;
            try
            {
                report.ShowDialog(this);
            }
            finally
            {
                m_bReportShow = false;
                report.Dispose();
                LayoutChart();
                this.Invalidate();
            }
        }
    }
}
