/*
 * A dialog that builds a new breaker definition in m_tmpBreaker as the user picks a type and
 * subtype and edits setting lists. Choosing a type refills the subtype list. The subtype handler
 * then uses IsFormulated to decide whether curves come from formulas or from point tables, and
 * calls ShowGroups. ShowGroups shows the matching rows, stacks the visible groups beneath the
 * general settings, and resizes and recentres the form. Each create button hands one list and its
 * count to EditList, which edits them through frmParamArea and writes the result back into
 * m_tmpBreaker; SavedState and Data expose the outcome.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class frmBreakerAdd : Form
    {
        public frmBreakerAdd()
        {
            InitializeComponent();

            // The working record starts with type and subtype at -1, so ShowGroups treats nothing
            // as chosen, and m_bSavedState starts false.
            m_tmpBreaker = BreakerData.Create();
            m_tmpBreaker.type = -1;
            m_tmpBreaker.subtype = -1;
            m_bSavedState = false;

            // Type names go in Breaker.Types order, and cmbBreakerType_OnSelectedIndexChanged maps
            // the chosen text back to an index through Breaker.GetTypeIndex.
            for (int i = 0; i < Breaker.Types.Length; i++)
            {
                cmbBreakerType.Items.Add(Breaker.Types[i]);
            }
            // pnlIr1 takes pnlIr's place for the subtypes that set IR through IR1 and IR2.
            pnlIr1.Location = pnlIr.Location;
            txtIn.Visible = false;
            btnInverse.Visible = false;
            // Both assignments change the value, so they raise cmbDialNum_SelectedIndexChanged and
            // rdbCSV_OnCheckedChanged here, before the control names are localised.
            cmbDialNum.SelectedIndex = 0;
            rdbCSV.Checked = true;

            InitializeControlNames();
            // The handlers are called with null arguments so the enabled states match the
            // unchecked boxes from the start. chkProperty1 and chkProperty2 read neither argument.
            chkProperty1_OnCheckedChanged(null, null);
            chkProperty2_OnCheckedChanged(null, null);
            chkProperty3_OnCheckedChanged(null, null);
            chkProperty4_OnCheckedChanged(null, null);
            chkLampProperty2_OnCheckedChanged(null, null);
            chkLampProperty4_OnCheckedChanged(null, null);
            // With type -1 nothing is chosen, so every property, relay, CSV and dial group is
            // hidden. The form shrinks to btnSave.Right + 6 = 709 wide and groupBox4.Bottom + 5 =
            // 261 high.
            ShowGroups();
        }

        /// <summary>
        /// True when the dialog ended by Save; Data is valid only then.
        /// </summary>
        public bool SavedState { get { return m_bSavedState; } }

        /// <summary>
        /// Returns m_Breaker, a separate field from the m_tmpBreaker that the controls edit.
        /// </summary>
        public BreakerData Data { get { return m_Breaker; } }

        private void InitializeControlNames()
        {
            // One try covers every lookup: if a call throws, its message is shown and the controls
            // after it keep their designer text.
            try
            {
                Main.SetDialogFont(this, Main.g_CurrentFontName);
                this.Text = Main.ResManager.GetString("BREAKERADD_TITLE");
                btnSave.Text = Main.ResManager.GetString("BUTTON_SAVE");
                btnCancel.Text = Main.ResManager.GetString("BUTTON_CANCEL");

                lblBreakerType.Text = Main.ResManager.GetString("BREAKERADD_TYPE");
                lblBreakerSubType.Text = Main.ResManager.GetString("BREAKERADD_SUBTYPE");
                lblBreakerName.Text = Main.ResManager.GetString("BREAKERADD_NAME");
                lblBreakerDescJ.Text = Main.ResManager.GetString("BREAKERADD_DESCJ");
                lblBreakerDescE.Text = Main.ResManager.GetString("BREAKERADD_DESCE");
                lblBreakerDescC.Text = Main.ResManager.GetString("BREAKERADD_DESCC");
                lblInCurrent.Text = Main.ResManager.GetString("BREAKER_RC_2");
                lblCTCurrent.Text = Main.ResManager.GetString("BREAKERADD_ICT");
                lblMin.Text = Main.ResManager.GetString("SYSTEMSETTINGS_MIN");
                lblMax.Text = Main.ResManager.GetString("SYSTEMSETTINGS_MAX");
                lblOCR2Hito.Text = Main.ResManager.GetString("HITO_EREMENTO_OYOBI") + "(A)";
                lblOCR2Seitei.Text = Main.ResManager.GetString("SEITEI_HANNI") + "(A)";
                lblOCR2Step.Text = Main.ResManager.GetString("STEP") + "(A)";

                grbP1.Text = Main.ResManager.GetString("BREAKER_LONGTIME");
                grbP2.Text = Main.ResManager.GetString("BREAKER_SHORTTIME");
                grbP3.Text = Main.ResManager.GetString("BREAKER_INST");
                grbP4.Text = Main.ResManager.GetString("BREAKER_GF");
                chkProperty1.Text = chkProperty2.Text = chkProperty3.Text = chkProperty4.Text = Main.ResManager.GetString("BREAKERADD_VALID");
                chkLampProperty2.Text = chkLampProperty4.Text = Main.ResManager.GetString("PROPERTY_LAMP");
                lblIr2.Text = Main.ResManager.GetString("BREAKER_IR2_MULTR");
                btnExpression1.Text = btnInverse.Text = btnOCRExp.Text = Main.ResManager.GetString("BREAKERADD_EXPRESSION");
                btnExpression3.Text = Main.ResManager.GetString("BREAKERADD_PARAMETER");
                // Every create button gets the same BUTTON_EDIT text in place of its designer
                // caption.
                foreach (Button btn in new Button[] { btnIn, btnICT, btnOCR2, btnI1, btnT1, btnIr1, btnIr2, btnTr0, btnTrp,
                    btnI2, btnT2, btnI3, btnI4, btnT4, btnThermal, btnMagnetic, btnMinimum, btnMaximum })
                {
                    btn.Text = Main.ResManager.GetString("BUTTON_EDIT");
                }

                grbDial.Text = Main.ResManager.GetString("BREAKERADD_DIAL");
                lblDialNum.Text = Main.ResManager.GetString("BREAKERADD_DIALCOUNT");
                lblDial.Text = Main.ResManager.GetString("BREAKERADD_DIALNO");
                grbOCR2.Text = Main.ResManager.GetString("BREAKERADD_OCRRANGE");
                chkDefinite.Text = Main.ResManager.GetString("BREAKERADD_DEFINITE") + " Is*100";

                rdbCSV.Text = Main.ResManager.GetString("BREAKERADD_CSV");
                rdbHandInput.Text = Main.ResManager.GetString("BREAKERADD_HANDINPUT");
                lblFileName.Text = Main.ResManager.GetString("BREAKERADD_FILENAME");
                btnHandInput.Text = Main.ResManager.GetString("HANDINPUT_TITLE");
                lblThermal.Text = Main.ResManager.GetString("BREAKER_RC_1") + "(%)";
                lblMagnetic.Text = Main.ResManager.GetString("BREAKER_MAGNETIC");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Which entries are drawn from formulas. Types 2, 3 and 5 and the OCR2 relay are drawn
        /// only from point tables (DrawNonFormulated, CSV and hand input). Type 1 subtype 10 has
        /// no case in GetBaseCurrentValue, GetDelayValue or btnExpression1, so it is the MCCB
        /// given as a thermal-magnetic point table.
        /// </summary>
        private static bool IsFormulated(int type, int subtype)
        {
            switch (type)
            {
                case (int)SERIES.ACB:
                    return true;
                case (int)SERIES.MCCB:
                    return subtype != 10;
                case (int)SERIES.Relay:
                    return subtype != (int)RELAYSUBTTPE.RELAY_OCR2;
                default:
                    return false;
            }
        }

        private void cmbBreakerType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an index of 0 or more fills the subtype list; otherwise the list stays empty.
            m_tmpBreaker.type = Breaker.GetTypeIndex(Convert.ToString(cmbBreakerType.SelectedItem));

            cmbBreakerSubType.Items.Clear();
            if (m_tmpBreaker.type >= 0)
            {
                // A row of Breaker.SubTypes ends at MAX_SUBTYPE_COUNT or at its first empty entry,
                // so list positions match subtype indexes up to that point.
                for (int i = 0; i < Breaker.MAX_SUBTYPE_COUNT && Breaker.SubTypes[m_tmpBreaker.type, i] != ""; i++)
                {
                    cmbBreakerSubType.Items.Add(Breaker.SubTypes[m_tmpBreaker.type, i]);
                }
            }
            // Clear resets the selection to -1, so choosing index 0 raises the subtype handler.
            // With no subtypes no event would fire, so the handler is called directly and sees a
            // null SelectedItem, which Convert.ToString turns into an empty string.
            if (cmbBreakerSubType.Items.Count > 0)
                cmbBreakerSubType.SelectedIndex = 0;
            else
                cmbBreakerSubType_OnSelectedIndexChanged(cmbBreakerSubType, null);
        }

        private void cmbBreakerSubType_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            m_tmpBreaker.subtype = Breaker.GetSubTypeIndex(m_tmpBreaker.type, Convert.ToString(cmbBreakerSubType.SelectedItem));
            // ShowGroups reads m_bIsFormulated, so it must be stored before that call.
            m_bIsFormulated = IsFormulated(m_tmpBreaker.type, m_tmpBreaker.subtype);
            ShowGroups();
            // The enabled states of the property parts depend on the subtype.
            chkProperty1_OnCheckedChanged(null, null);
            chkProperty2_OnCheckedChanged(null, null);
            chkProperty4_OnCheckedChanged(null, null);
        }

        /// <summary>
        /// Shows the groups and rows the chosen type and subtype use, and stacks the shown groups
        /// below the general settings.
        /// </summary>
        private void ShowGroups()
        {
            int type = m_tmpBreaker.type;
            int sub = m_tmpBreaker.subtype;
            bool chosen = type >= 0;
            // formula and relay differ only on whether the type is Relay, so they never both hold,
            // and neither holds with no type chosen.
            bool formula = chosen && m_bIsFormulated && type != (int)SERIES.Relay;
            bool relay = chosen && m_bIsFormulated && type == (int)SERIES.Relay;
            bool mccb = type == (int)SERIES.MCCB;

            // Rated current rows: a list (cmbIn), a range (ACB subtypes from 4) or Ict * Ibc.
            bool inList = mccb && sub != 8 && sub != 9 || type == (int)SERIES.MCB || type == (int)SERIES.Fuse || type == (int)SERIES.Generator;
            bool inRange = type == (int)SERIES.ACB && sub >= (int)ACBSUBTYPE.ACB_H1;
            bool inExp = type == (int)SERIES.ACB && sub >= 0 && sub < (int)ACBSUBTYPE.ACB_H1 || mccb && (sub == 8 || sub == 9);
            // Ict is offered for ACB subtypes 0 to 3 and for MCCB subtypes outside 4, 5, 10 to 13,
            // 16 and 17. For example, MCCB 12 hides the Ict row.
            bool ict = type == (int)SERIES.ACB && sub >= 0 && sub <= 3 ||
                mccb && sub >= 0 && sub != 4 && sub != 5 && (sub < 10 || sub > 13) && sub != 16 && sub != 17;
            bool ocr2 = type == (int)SERIES.Relay && sub == (int)RELAYSUBTTPE.RELAY_OCR2;
            cmbIn.Visible = btnIn.Visible = inList;
            lblMin.Visible = txtMin.Visible = lblMax.Visible = txtMax.Visible = inRange;
            lblInExp.Visible = inExp;
            lblInCurrent.Visible = inList || inRange || inExp;
            lblCTCurrent.Visible = cmbICT.Visible = btnICT.Visible = ict;
            pnlOCR2.Visible = btnOCR2.Visible = ocr2;

            // Long time: IR through IR1/IR2 for subtypes 11 to 13, tR through t0 and tr% for 14, 15.
            pnlIr.Visible = !(mccb && sub >= 11 && sub <= 13);
            pnlIr1.Visible = mccb && sub >= 11 && sub <= 13;
            pnlIr2.Visible = mccb && sub >= 11 && sub <= 12;
            pnlTr.Visible = !(mccb && sub >= 14 && sub <= 15);
            pnlTrp.Visible = pnlTr0.Visible = mccb && sub >= 14 && sub <= 15;
            chkP160.Visible = chkP250.Visible = mccb && sub >= 11 && sub <= 13;
            lblI3MAX.Visible = txtI3Max.Visible = mccb && sub >= (int)MCCBSUBTYPE.MCCB_Ae && sub <= (int)MCCBSUBTYPE.MCCB_Mds;
            // At the designer height of 59, chkDefinite at y 65 lies outside the box. With the
            // designer sizes, 65 + 17 + 6 gives a height of 88 that shows it.
            grbOCR2.Height = chkDefinite.Bottom + 6;

            // With the designer sizes, grbP1 lands at 261, grbP2 at 342, grbP3 at 431 and grbP4 at
            // 514, leaving top at 600. Hidden groups take no space, so later groups move up.
            int top = groupBox4.Bottom + 5;
            PlaceGroup(grbP1, formula, ref top);
            PlaceGroup(grbP2, formula, ref top);
            PlaceGroup(grbP3, formula, ref top);
            PlaceGroup(grbP4, formula, ref top);
            PlaceGroup(grbOCR1, relay, ref top);
            PlaceGroup(grbOCR2, relay, ref top);
            PlaceGroup(grbCSV, chosen && !m_bIsFormulated, ref top);
            bool dial = formula && mccb && sub >= (int)MCCBSUBTYPE.MCCB_Ae && sub <= (int)MCCBSUBTYPE.MCCB_NsxA;
            grbDial.Visible = dial;
            // grbDial sits right of grbP1, at x 4 + 699 + 6 = 709. dial implies formula, so grbP1
            // is shown there.
            grbDial.Location = new Point(grbP1.Right + 6, grbP1.Top);
            // Width fits the dial group (1372 + 6 = 1378) or else the buttons (709). Height is the
            // larger of the stack and the dial bottom, e.g. max(600, 447 + 6) = 600 for a dial
            // MCCB.
            ClientSize = new Size((dial ? grbDial.Right : btnSave.Right) + 6, Math.Max(top, dial ? grbDial.Bottom + 6 : 0));
            // Centred on its screen again, as it starts, with the title bar kept on the screen.
            Rectangle area = Screen.FromControl(this).WorkingArea;
            // Math.Max pins the form to the working area's left or top edge when the form is
            // larger. For example, a 1400-wide form on a 1280-wide area starting at 0 gives max(0,
            // -60) = 0.
            Location = new Point(Math.Max(area.Left, area.Left + (area.Width - Width) / 2), Math.Max(area.Top, area.Top + (area.Height - Height) / 2));
        }

        private static void PlaceGroup(GroupBox grb, bool show, ref int top)
        {
            // A hidden group leaves top unchanged. A shown group is placed at x 4, and top moves
            // to 6 pixels below its bottom.
            grb.Visible = show;
            if (!show)
                return;
            grb.Location = new Point(4, top);
            top = grb.Bottom + 6;
        }

        private void chkProperty1_OnCheckedChanged(object sender, EventArgs e)
        {
            bool on = chkProperty1.Checked;
            // All long-time panels are enabled together, including ones ShowGroups has hidden, so
            // a later subtype change finds them already in the right state.
            pnlIr.Enabled = pnlIr1.Enabled = pnlIr2.Enabled = on;
            pnlTr.Enabled = pnlTrp.Enabled = pnlTr0.Enabled = on;
            btnExpression1.Enabled = on;
        }

        private void chkProperty2_OnCheckedChanged(object sender, EventArgs e)
        {
            bool on = chkProperty2.Checked;
            cmbI2.Enabled = btnI2.Enabled = cmbT2.Enabled = btnT2.Enabled = on;
            btnExpression2.Enabled = on;
            // The lamp choice is not offered for the dial MCCBs (subtypes 2 to 5).
            chkLampProperty2.Enabled = on && !(m_tmpBreaker.type == 1 && m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5);
        }

        /// <summary>
        /// Edits one setting list through frmParamArea and shows it in its combo box, as
        /// btnIr1_Click does.
        /// </summary>
        private void EditList(ComboBox cmb, ref int count, float[] values)
        {
            frmParamArea frm = new frmParamArea();
            // The dialog starts from the current count and values.
            frm.InitializeControls(count, values);
            frm.ShowDialog();

            // Cancel or a negative count leaves the list, the count and the combo box unchanged.
            if (frm.SavedState && frm.Count >= 0)
            {
                try
                {
                    cmb.Items.Clear();
                    // values is written in place, so the copy reaches the caller's array.
                    // frm.Count must not exceed its length; otherwise the exception is logged
                    // after count and the earlier entries have already changed.
                    count = frm.Count;
                    for (int i = 0; i < frm.Count; i++)
                    {
                        cmb.Items.Add(frm.Values[i]);
                        values[i] = frm.Values[i];
                    }
                    // With a count of 0 the combo box stays empty and unselected, and entries past
                    // the new count keep their old values.
                    if (frm.Count > 0)
                    {
                        cmb.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    LogUtils.Error(ex);
                }
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        private void btnI1_OnClick(object sender, EventArgs e)
        {
            // Each create button passes its own count field by ref along with its array, so
            // EditList updates m_tmpBreaker.data1 directly.
            EditList(cmbI1, ref m_tmpBreaker.data1.I1_Count, m_tmpBreaker.data1.I1);
        }

        private void btnT1_OnClick(object sender, EventArgs e)
        {
            EditList(cmbT1, ref m_tmpBreaker.data1.T1_Count, m_tmpBreaker.data1.T1);
        }

        private void btnI2_OnClick(object sender, EventArgs e)
        {
            // I2 is also the relay minimum list edited by btnMinimum. grbP2 shows only for formula
            // types and grbOCR2 only for relays, so for a given type one or the other fills it.
            EditList(cmbI2, ref m_tmpBreaker.data1.I2_Count, m_tmpBreaker.data1.I2);
        }

        private void btnT2_OnClick(object sender, EventArgs e)
        {
            EditList(cmbT2, ref m_tmpBreaker.data1.T2_Count, m_tmpBreaker.data1.T2);
        }

        private void btnI3_OnClick(object sender, EventArgs e)
        {
            EditList(cmbI3, ref m_tmpBreaker.data1.I3_Count, m_tmpBreaker.data1.I3);
        }

        private void btnI4_OnClick(object sender, EventArgs e)
        {
            EditList(cmbI4, ref m_tmpBreaker.data1.I4_Count, m_tmpBreaker.data1.I4);
        }

        private void btnT4_OnClick(object sender, EventArgs e)
        {
            EditList(cmbT4, ref m_tmpBreaker.data1.T4_Count, m_tmpBreaker.data1.T4);
        }

        /// <summary>
        /// The relay's minimum multipliers (*Is), kept in I2; Save takes I2_DI from cmbMinimum.
        /// </summary>
        private void btnMinimum_Click(object sender, EventArgs e)
        {
            EditList(cmbMinimum, ref m_tmpBreaker.data1.I2_Count, m_tmpBreaker.data1.I2);
        }

        /// <summary>
        /// The relay's maximum multipliers (*Is), kept in T2; Save takes T2_DI from cmbMaximum.
        /// </summary>
        private void btnMaximum_Click(object sender, EventArgs e)
        {
            // T2 is shared the same way with btnT2's short-time delay list.
            EditList(cmbMaximum, ref m_tmpBreaker.data1.T2_Count, m_tmpBreaker.data1.T2);
        }
    }
}
