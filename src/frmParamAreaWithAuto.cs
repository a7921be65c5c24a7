/*
 * Dialog that edits an ascending list of numeric values in a list box and, on Save, hands them
 * back through Count, Values and SavedState. The caller fills it with InitializeControls and may
 * call SetAutoBatchInfo to set spinner precision and the fallback step before showing it. Values
 * enter one at a time through the Single group, inserted in sorted position, or as a start-to-end
 * series from the Auto group; both paths stop at BreakerData.MAX_PATTERN_SIZE items. Save parses
 * each list entry back to float, while Cancel leaves the last saved results untouched.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class frmParamAreaWithAuto : Form
    {
        /// <summary>
        /// Number of values written by the last Save; it stays -1 until Save runs, which tells an
        /// unsaved dialog apart from a saved empty list.
        /// </summary>
        private int m_nCount;
        /// <summary>
        /// Result buffer sized to the maximum pattern length; Save overwrites only its first
        /// m_nCount entries, so later slots keep whatever they held before.
        /// </summary>
        private float[] m_arrValues;
        /// <summary>
        /// Set to true only by Save and to false by Cancel.
        /// </summary>
        private bool m_bSavedState;
        /// <summary>
        /// 追加値の増強幅
        /// </summary>
        private float step = 1.0F;

        public frmParamAreaWithAuto()
        {
            InitializeComponent();
            this.txtStart.Focus();

            this.m_nCount = -1;
            this.m_arrValues = new float[BreakerData.MAX_PATTERN_SIZE];
            this.InitializeControlNames();
        }

        public int Count{ get { return this.m_nCount; } }

        public float[] Values { get { return this.m_arrValues; } }

        public bool SavedState { get { return this.m_bSavedState; } }

        /// <summary>
        /// Shorthand for the full overload with no base value, so the spinner maxima keep their
        /// designer value of 99999.
        /// </summary>
        public void InitializeControls(int count, float[] datas)
        {
            InitializeControls(count, datas, null, null, null, null);
        }

        public void InitializeControls(int count, float[] datas
            , int? type , int? subtype , int? datatype, float? baseData)
        {
            this.lstValue.Items.Clear();
            
            // ソート
            for (int i = 0; i < count; i++)
            {
                for (int j = i + 1; j < count; j++)
                {
                    // Exchange sort reorders the caller's own array in place, ascending, touching
                    // only the first count entries; e.g. 3,1,2 becomes 1,3,2 at i=0, then 1,2,3 at
                    // i=1.
                    if (datas[i] > datas[j])
                    {
                        float swap = datas[i];
                        datas[i] = datas[j];
                        datas[j] = swap;
                    }
                }
            }
            for (int i = 0; i < count; i++)
            {
                // Entries are stored as strings; Save later converts each one back to float.
                this.lstValue.Items.Add(datas[i].ToString());
            }

            //maximum値に基本条件値をセット
            if (baseData != null)
            {
                // Both spinners take the base value as their upper bound, so a batch series cannot
                // run past it.
                this.txtStart.Maximum = Convert.ToDecimal(baseData);
                this.txtEnd.Maximum = Convert.ToDecimal(baseData);
            }
        }

        /// <summary>
        /// 自動バッチ製作情報を設定します。
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="step"></param>
        public void SetAutoBatchInfo(int dp, decimal step)
        {
            // Decimal places and increment apply to both spinners alike; the step is also kept as
            // the batch fallback used when the Step box gives no positive number.
            this.txtStart.DecimalPlaces = dp;
            this.txtEnd.DecimalPlaces = dp;
            this.txtStart.Increment = step;
            this.txtEnd.Increment = step;
            this.step = Convert.ToSingle(step);
        }

        private void InitializeControlNames()
        {
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("PARAMAREA_TITLE");
                this.btnAdd.Text = Main.ResManager.GetString("BUTTON_ADD");
                this.btnDelete.Text = Main.ResManager.GetString("BUTTON_DELETE");
                this.btnSave.Text = Main.ResManager.GetString("BUTTON_SAVE");
                this.btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");
                this.btnAddBatch.Text = Main.ResManager.GetString("BUTTON_BATCH_ADD");
                this.grbBatch.Text = Main.ResManager.GetString("MB_LBL_BATCH_MAKE");
                this.lblStart.Text = Main.ResManager.GetString("MB_LBL_START");
                this.lblEnd.Text = Main.ResManager.GetString("MB_LBL_END");
                this.grbSingle.Text = Main.ResManager.GetString("MB_LBL_SINGLE_MAKE");
                this.lblStep.Text = Main.ResManager.GetString("MB_LBL_BATCH_STEP");
            }
            catch (Exception ex)
            {
                // A failure in the font or resource lookup shows its message, and the controls not
                // yet reached keep their designer text.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_OnClick(object sender, EventArgs e)
        {
            if (this.txtValue.Text == "")
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            // The caller's arrays hold MAX_PATTERN_SIZE values.
            if (this.lstValue.Items.Count >= BreakerData.MAX_PATTERN_SIZE)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED"));
                return;
            }
            try
            {
                int nIndex;
                float value = Convert.ToSingle(this.txtValue.Text);
                // Walks the sorted list and inserts before the first entry greater than the new
                // value, so equal values land after existing ones; e.g. adding 4 to 1,3,5 inserts
                // at index 2.
                for (nIndex = 0; nIndex < this.lstValue.Items.Count; nIndex++)
                {
                    float comparedValue = Convert.ToSingle(this.lstValue.Items[nIndex]);
                    if (comparedValue > value)
                    {
                        this.lstValue.Items.Insert(nIndex, value);
                        break;
                    }
                }
                // Reached only when no greater entry was found, because an Insert raises
                // Items.Count above nIndex; e.g. adding 6 to 1,3,5 ends the loop at nIndex 3 and
                // appends.
                if (nIndex >= this.lstValue.Items.Count)
                {
                    this.lstValue.Items.Add(this.txtValue.Text);
                }
            }
            catch (Exception ex)
            {
                // Text that is not a number stays in the box for the user to correct.
                MessageBox.Show(ex.Message);
                return;
            }
            // Clearing and refocusing happen only after a successful add.
            this.txtValue.Text = "";
            this.txtValue.Focus();
        }

        private void btnDelete_OnClick(object sender, EventArgs e)
        {
            if (this.lstValue.SelectedIndex == -1)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_INDEXWRONG"));
                return;
            }
            this.lstValue.Items.RemoveAt(this.lstValue.SelectedIndex);
        }

        private void btnSave_OnClick(object sender, EventArgs e)
        {
            this.m_nCount = this.lstValue.Items.Count;
            for (int i = 0; i < this.m_nCount; i++)
            {
                // Items may hold strings or floats, so each is passed through ToString before
                // parsing.
                this.m_arrValues[i] = Convert.ToSingle(this.lstValue.Items[i].ToString());
            }
            this.m_bSavedState = true;
            // Both Save and Cancel end the dialog with Close, so callers read SavedState to learn
            // which one was pressed.
            this.Close();
        }

        private void btnCancel_OnClick(object sender, EventArgs e)
        {
            this.m_bSavedState = false;
            this.Close();
        }

        private void btnAddBatch_Click(object sender, EventArgs e)
        {
            float valSTEP = 0.0F;
            // A Step box that is empty, unparseable or not positive falls back to the step set by
            // SetAutoBatchInfo, which is 1 by default.
            if (!float.TryParse(this.txtStep.Text, out valSTEP) || valSTEP <= 0)
            {
                valSTEP = this.step;
            }

            // 入力されたアイテムがある場合は、クリアするか確認する。
            if (this.lstValue.Items.Count > 0)
            {
                // Answering OK empties the list first; otherwise the series is appended after the
                // items already there.
                if (MessageBox.Show(Main.ResManager.GetString("MB_REMAKE_LIST")
                    , "Temcurve Lite"
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                        == DialogResult.OK)
                {
                    this.lstValue.Items.Clear();
                }
            }

            // Counted in decimal, so a step of 0.1 reaches the end exactly and a small step still
            // advances a large start; the list stops at the MAX_PATTERN_SIZE values the caller holds.
            decimal decValue = this.txtStart.Value;
            decimal decSTEP = (decimal)valSTEP;
            // With start 1, end 2 and step 0.5, the loop adds 1, 1.5 and 2 and stops once the
            // value reaches 2.5; a start above the end adds nothing and shows no message.
            while (decValue <= this.txtEnd.Value && this.lstValue.Items.Count < BreakerData.MAX_PATTERN_SIZE)
            {
                // Formats with the start box's decimal places, or the step's where it has more, so
                // DecimalPlaces 2 turns 1.5 into "1.50" and a step of 0.1 gives "0.1", not "0".
                this.lstValue.Items.Add(decValue.ToString("N" + Math.Max(this.txtStart.DecimalPlaces, (decimal.GetBits(decSTEP)[3] >> 16) & 0xFF)));
                decValue += decSTEP;
            }
            // A value still within range here means the loop stopped on the item cap, not on the
            // end value.
            if (decValue <= this.txtEnd.Value)
            {
                MessageBox.Show(Main.ResManager.GetString("MB_HANDINPUT_COUNTEXCEED"));
            }
        }

        private void txtStart_Enter(object sender, EventArgs e)
        {
            // Selects the spinner's edit text, taken as its second child control, so typing on
            // entry replaces the whole value.
            TextBox tb = (TextBox)this.txtStart.Controls[1];
            tb.SelectAll();
        }

        private void txtEnd_Enter(object sender, EventArgs e)
        {
            // Same selection for the end spinner.
            TextBox tb = (TextBox)this.txtEnd.Controls[1];
            tb.SelectAll();
        }
    }
}
