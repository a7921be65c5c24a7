using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    /// <summary>
    /// Edits one list of setting values, kept in ascending order: frmParamAreaWithAuto without its
    /// batch part. The caller reads SavedState, Count and Values after it closes.
    /// </summary>
    public class frmParamArea : frmParamAreaWithAuto
    {
        public frmParamArea()
        {
            Control batch = this.Controls.Find("grbBatch", false)[0];
            Control single = this.Controls.Find("grbSingle", false)[0];
            batch.Visible = false;
            single.Left = batch.Left;
            this.ClientSize = new Size(single.Right + batch.Left, this.ClientSize.Height);
        }
    }
}
