/*
 * Lets the user edit a table of rows, each holding a heat element value with a setting range
 * minimum, maximum and step, and hands the result back through properties. InitializeControls
 * loads the rows sorted ascending by the first value. The Add and Edit handlers keep that order by
 * inserting each new row before the first row with a larger value. Double-clicking a row copies it
 * into the four text boxes so Edit can replace it. Save copies the grid into m_arrValues, sets
 * Count and SavedState, and closes; Cancel closes without touching them.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Temcurve
{
    /**************************************************************************
       機 能 名  ：  OCR2初動検出範囲登録

       注意事項  ：  なし
    **************************************************************************/
    public partial class frmParamArea_OCR2 : Form
    {
        //--------------------------------------
        //  クラス・変数
        //--------------------------------------
        private int m_nCount;
        /// <summary>
        /// Each row holds four values: heat element, setting minimum, setting maximum and step, in
        /// the grid's column order.
        /// </summary>
        private float[,] m_arrValues;
        /// <summary>
        /// Stays false unless Save was pressed, so a caller can tell a cancelled dialog from a
        /// saved one.
        /// </summary>
        private bool m_bSavedState;

        //--------------------------------------
        // プロパティ
        //--------------------------------------
        public int Count {
            // -1 until Save is pressed, then the number of rows written into Values.
            get {
                return m_nCount;
            }
        }

        /// <summary>
        /// Only the first Count rows hold data from this dialog.
        /// </summary>
        public float[,] Values {
            get {
                return m_arrValues;
            }
        }

        public bool SavedState {
            get {
                return m_bSavedState;
            }
        }

        //--------------------------------------
        // メソッド
        //--------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        public frmParamArea_OCR2() {
            InitializeComponent();

            // -1 marks that nothing has been saved yet.
            m_nCount = -1;
            m_arrValues = new float[BreakerData.MAX_PATTERN_SIZE, 4];

            // 表示文字設定  
            InitializeControlNames();
        }
    
        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <param name="count"></param>
        /// <param name="datas"></param>
        public void InitializeControls(int count, float[] datas, float[] mins, float[] maxs, float[] steps) {
            dgvData.Rows.Clear();

            rdbInput.Checked = true;
            // Called directly because CheckedChanged is not raised when the radio button was
            // already checked, and the group box must still be enabled.
            rdbInput_OnCheckedChanged(null,null);

            // ヒートエレメント呼での昇順に並び替え
            for (int i=0; i<count; i++) {
                // Exchange sort on datas, swapping mins, maxs and steps at the same positions so
                // each row's four values stay together. The caller's arrays are reordered in
                // place. For example, datas {30, 10} becomes {10, 30}, and the other three arrays
                // swap their first two entries too.
                for (int j=i+1; j<count; j++) {

                    if (datas[i] > datas[j]) {

                        float tmp = datas[i];
                        datas[i] = datas[j];
                        datas[j] = tmp;

                        tmp = mins[i];
                        mins[i] = mins[j];
                        mins[j] = tmp;

                        tmp = maxs[i];
                        maxs[i] = maxs[j];
                        maxs[j] = tmp;

                        tmp = steps[i];
                        steps[i] = steps[j];
                        steps[j] = tmp;
                    }
                }
            }

            for (int i=0; i<count; i++) {

                // Rows are added in sorted order, so row i matches array index i.
                dgvData.Rows.Add();

                dgvData.Rows[i].Cells["OCR2Hito"].Value = datas[i].ToString();
                dgvData.Rows[i].Cells["OCR2SeiteiMin"].Value = mins[i].ToString();
                dgvData.Rows[i].Cells["OCR2SeiteiMax"].Value = maxs[i].ToString();
                dgvData.Rows[i].Cells["Ocr2Step"].Value = steps[i].ToString();
            }
        }

        /// <summary>
        /// 表示文字設定
        /// </summary>
        private void InitializeControlNames() {

            try {
                // A failure in any resource lookup below is reported in a message box, and the
                // remaining captions keep their designer text.
                Main.SetDialogFont(this, Main.g_CurrentFontName);

                // Title
                this.Text = Main.ResManager.GetString("PARAMAREA_TITLE");

                // Button
                rdbInput.Text       = Main.ResManager.GetString("PARAMAREA_INPUT");
                btnAdd.Text         = Main.ResManager.GetString("BUTTON_ADD");
                btnEdit.Text        = Main.ResManager.GetString("BUTTON_EDIT");
                btnDelete.Text      = Main.ResManager.GetString("BUTTON_DELETE");
                btnSave.Text        = Main.ResManager.GetString("BUTTON_SAVE");
                btnCancel.Text      = Main.ResManager.GetString("BUTTON_CANCEL");

                // DataGridView
                dgvData.Columns[0].HeaderText       = Main.ResManager.GetString("HITO_EREMENTO_OYOBI") + "(A)";
                // Columns are addressed by index, so these lines depend on the order in which the
                // designer adds the columns.
                dgvData.Columns[1].HeaderText       = Main.ResManager.GetString("SEITEI_HANNI_MIN") + "(A)";
                dgvData.Columns[2].HeaderText       = Main.ResManager.GetString("SEITEI_HANNI_MAX") + "(A)";
                dgvData.Columns[3].HeaderText       = Main.ResManager.GetString("STEP") + "(A)";

            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 追加ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_OnClick(object sender, EventArgs e) {

            // All four boxes must be non-empty before anything is converted. Only the heat element
            // value is ever parsed here.
            if (txtOCR2Hito.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2SeiteiMin.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2SeiteiMax.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2Step.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }

            try {
                float inputValue = Breaker.ConvertStringToFloat(txtOCR2Hito.Text);
                int i;
                // ヒートエレメント呼での昇順に挿入
                for (i=0; i<dgvData.Rows.Count-1; i++) {

                    // Only rows below Rows.Count - 1 are compared, so the grid's last row is never
                    // read as data.
                    float rowValue = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["OCR2Hito"].Value.ToString());

                    // Inserting before the first larger value keeps the grid ascending. Suppose
                    // rows 10, 20 and 30 sit above the last row. Input 25 stops the loop at i = 2
                    // and inserts a row there. Input 20 passes row 20, because the test is
                    // strictly greater, and goes in at index 2.
                    if (rowValue > inputValue) {
                        dgvData.Rows.Insert(i, 1);
                        break;
                    }
                }

                // When no larger value was found, i ends at Rows.Count - 1 and a new row is added.
                // After an Insert, Count has grown, so this test is false and the inserted row is
                // used.
                if (i >= dgvData.Rows.Count-1) {
                    dgvData.Rows.Add();
                }

                // The text is stored exactly as typed. It is only parsed to a float on Save.
                dgvData.Rows[i].Cells["OCR2Hito"].Value = txtOCR2Hito.Text;
                dgvData.Rows[i].Cells["OCR2SeiteiMin"].Value = txtOCR2SeiteiMin.Text;
                dgvData.Rows[i].Cells["OCR2SeiteiMax"].Value = txtOCR2SeiteiMax.Text;
                dgvData.Rows[i].Cells["OCR2Step"].Value = txtOCR2Step.Text;
            }
            catch (Exception) {
                // Ignore
            }

            // The boxes are cleared even when an exception was swallowed above.
            txtOCR2Hito.Text = "";
            txtOCR2SeiteiMin.Text = "";
            txtOCR2SeiteiMax.Text = "";
            txtOCR2Step.Text = "";

            txtOCR2Hito.Focus();
        }

        /// <summary>
        /// 削除ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_OnClick(object sender, EventArgs e) {

            int selectedRow = dgvData.SelectedRows[0].Index;
            // Ignores an out-of-range index and the grid's last row.
            if (selectedRow < 0 || selectedRow >= dgvData.Rows.Count - 1) {
                return;
            }

            dgvData.Rows.RemoveAt(selectedRow);
        }

        /// <summary>
        /// 保存ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_OnClick(object sender, EventArgs e) {

            // The last grid row is left out of the count, matching the Count - 1 bound used by
            // every handler.
            m_nCount = dgvData.Rows.Count - 1;
            for (int i = 0; i < m_nCount; i++) {
                // Rows are written in the grid's sorted order, starting at index 0.
                m_arrValues[i, 0] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["Ocr2Hito"].Value.ToString());
                m_arrValues[i, 1] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["Ocr2SeiteiMin"].Value.ToString());
                m_arrValues[i, 2] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["Ocr2SeiteiMax"].Value.ToString());
                m_arrValues[i, 3] = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["Ocr2Step"].Value.ToString());
            }

            // Set only after all rows are copied, then the form closes.
            m_bSavedState = true;
            this.Close();
        }

        /// <summary>
        /// 取消ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_OnClick(object sender, EventArgs e) {
            // Closing here leaves Count, Values and SavedState as they were.
            this.Close();
        }

        /// <summary>
        /// 入力モード押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rdbInput_OnCheckedChanged(object sender, EventArgs e) {

            // The group box holds every edit control and the grid, so unchecking disables all
            // editing at once.
            if (rdbInput.Checked) {
                grbInput.Enabled = true;
            }
            else {
                grbInput.Enabled = false;
            }
        }

        /// <summary>
        /// 変更ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_OnClick(object sender, EventArgs e) {

            int selectedRow = dgvData.SelectedRows[0].Index;
            // Same guard as Delete: the selection must be a data row above the last one.
            if (selectedRow < 0 || selectedRow >= dgvData.Rows.Count - 1) {
                return;
            }

            if (txtOCR2Hito.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2SeiteiMin.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2SeiteiMax.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }
            if (txtOCR2Step.Text == "") {
                MessageBox.Show(Main.ResManager.GetString("MB_VALUE_EMPTY"));
                return;
            }

            try {
                // The input is parsed before RemoveAt. If parsing throws, the selected row is left
                // in place.
                float inputValue = Breaker.ConvertStringToFloat(txtOCR2Hito.Text);
                int i; 

                // The old row is removed first, so its own value cannot affect where the edited
                // row lands. The insertion below then works as it does in Add.
                dgvData.Rows.RemoveAt(selectedRow);

                // ヒートエレメント呼での昇順に挿入
                for (i=0; i<dgvData.Rows.Count-1; i++) {

                    float rowValue = Breaker.ConvertStringToFloat(dgvData.Rows[i].Cells["OCR2Hito"].Value.ToString());

                    if (rowValue > inputValue) {
                        dgvData.Rows.Insert(i, 1);
                        break;
                    }
                }

                // Covers the case where no remaining row is larger, so the edited row goes at the
                // end.
                if (i >= dgvData.Rows.Count - 1) {
                    dgvData.Rows.Add();
                }

                dgvData.Rows[i].Cells["OCR2Hito"].Value = txtOCR2Hito.Text;
                dgvData.Rows[i].Cells["OCR2SeiteiMin"].Value = txtOCR2SeiteiMin.Text;
                dgvData.Rows[i].Cells["OCR2SeiteiMax"].Value = txtOCR2SeiteiMax.Text;
                dgvData.Rows[i].Cells["OCR2Step"].Value = txtOCR2Step.Text;
            }
            catch (Exception) {
                // Ignore
            }

            // The boxes are cleared whether or not the replacement succeeded.
            txtOCR2Hito.Text = "";
            txtOCR2SeiteiMin.Text = "";
            txtOCR2SeiteiMax.Text = "";
            txtOCR2Step.Text = "";

            txtOCR2Hito.Focus();
        }

        /// <summary>
        /// リストダブルクリック押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_OnDoubleClick(object sender, EventArgs e) {

            // Only data rows are copied. Pressing Edit afterwards replaces the row that is still
            // selected.
            int selectedRow = dgvData.SelectedRows[0].Index;
            if (selectedRow < 0 || selectedRow >= dgvData.Rows.Count - 1) {
                return;
            }

            // Fills the boxes with the cell text as stored, ready for the user to change and press
            // Edit.
            txtOCR2Hito.Text = dgvData.Rows[selectedRow].Cells["OCR2Hito"].Value.ToString();
            txtOCR2SeiteiMin.Text = dgvData.Rows[selectedRow].Cells["OCR2SeiteiMin"].Value.ToString();
            txtOCR2SeiteiMax.Text = dgvData.Rows[selectedRow].Cells["OCR2SeiteiMax"].Value.ToString();
            txtOCR2Step.Text = dgvData.Rows[selectedRow].Cells["OCR2Step"].Value.ToString();
        }
    }
}
