/*
 * Handlers of the breaker-add form that gate the property controls and copy values from the
 * formula and parameter dialogs into m_tmpBreaker.data1. The property checkboxes enable or disable
 * each property's combos and buttons. The lamp checkboxes pick, for properties 2 and 4, between a
 * formula dialog and a parameter dialog, and they also switch the button caption to match. Each
 * button handler opens its dialog modally and reads SavedState after it closes. Only on a save
 * does it copy Values by fixed indices chosen by the breaker's type and subtype, then disposes the
 * dialog. All handlers share m_tmpBreaker as their one piece of state, and the dialogs receive it
 * together with a property index from 0 to 3.
 */
using System;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace Temcurve
{
    public partial class frmBreakerAdd :Form
    {

        /// <summary>
        /// Mirrors the checked state of property 3 onto its controls. btnExpression3 is the handler
        /// that writes Imin3 and Imax3, so unchecking here also blocks any further edits to those
        /// values through this form.
        /// </summary>
        private void chkProperty3_OnCheckedChanged(object sender, EventArgs e)
        {
            // Property 3 has no time setting, so only the current combo, its button and the
            // parameter button follow the checkbox.
            if (this.chkProperty3.Checked)
            {
                this.cmbI3.Enabled = true;
                this.btnI3.Enabled = true;
                this.btnExpression3.Enabled = true;
            }
            else
            {
                this.cmbI3.Enabled = false;
                this.btnI3.Enabled = false;
                this.btnExpression3.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the property 4 controls in step with the checkbox. Unlike property 3, it also has
        /// a time combo and button (cmbT4, btnT4). It additionally gates chkLampProperty4, which
        /// decides the dialog btnExpression4 opens.
        /// </summary>
        private void chkProperty4_OnCheckedChanged(object sender, EventArgs e)
        {
            if (this.chkProperty4.Checked)
            {
                this.cmbI4.Enabled = true;
                this.btnI4.Enabled = true;
                this.cmbT4.Enabled = true;
                this.btnT4.Enabled = true;
                this.btnExpression4.Enabled = true;
                // The lamp checkbox is enabled only for type 0 subtypes 1 and 3 and for type 1
                // subtypes 7, 9, 12 and 13. For other subtypes, checking property 4 leaves its
                // enabled state as it was.
                if (this.m_tmpBreaker.type == 0)
                {
                    // These are the same type 0 subtypes (1 and 3) for which btnExpression4 opens
                    // a dialog. Every other type 0 subtype does nothing there, so the lamp choice
                    // would have no effect for them.
                    if (this.m_tmpBreaker.subtype == 1 || this.m_tmpBreaker.subtype == 3)
                    {
                        this.chkLampProperty4.Enabled = true;
                    }
                }
                // A separate if rather than else-if. Because type cannot be 0 and 1 at once, at
                // most one of the two blocks runs per check.
                if (this.m_tmpBreaker.type == 1)
                {
                    // These four subtypes match the lamp-checked cases in btnExpression4 that
                    // actually store values: 7 and 9 through frmExpressionAdd, 12 and 13 through
                    // frmExpressionAddTPGF.
                    if (this.m_tmpBreaker.subtype == 7 || this.m_tmpBreaker.subtype == 9 || this.m_tmpBreaker.subtype == 12 || this.m_tmpBreaker.subtype == 13)
                    {
                        this.chkLampProperty4.Enabled = true;
                    }
                }
            }
            else
            {
                // All five property 4 controls are switched off together, so neither the current
                // nor the time entry can be changed while the property is unchecked.
                this.cmbI4.Enabled = false;
                this.btnI4.Enabled = false;
                this.cmbT4.Enabled = false;
                this.btnT4.Enabled = false;
                this.btnExpression4.Enabled = false;
                // Unchecking property 4 always disables the lamp checkbox, whatever the subtype.
                this.chkLampProperty4.Enabled = false;
            }
        }

        /// <summary>
        /// The lamp checkbox switches the button between formula entry and parameter entry. The
        /// caption mirrors the dialog that btnExpression2 will open.
        /// </summary>
        private void chkLampProperty2_OnCheckedChanged(object sender, EventArgs e)
        {
            // Only the two resource lookups are guarded. The caption keeps its previous text when
            // a lookup throws.
            try
            {
                if (this.chkLampProperty2.Checked)
                {
                    // Checked means btnExpression2 will open a formula dialog (f21, Imin2, Tmins2,
                    // Imax2, Tmaxs2). Unchecked means it opens frmParamAdd, which sets the limit
                    // fields instead.
                    this.btnExpression2.Text = Main.ResManager.GetString("BREAKERADD_EXPRESSION");
                }
                else
                {
                    this.btnExpression2.Text = Main.ResManager.GetString("BREAKERADD_PARAMETER");
                }
            }
            catch (Exception exception)
            {
                // Resource lookup failures are shown to the user instead of propagating out of the
                // event handler.
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Same caption switching as property 2, applied to btnExpression4.
        /// </summary>
        private void chkLampProperty4_OnCheckedChanged(object sender, EventArgs e)
        {
            // Same guard as property 2. A failing lookup leaves btnExpression4's caption unchanged
            // and shows the exception message.
            try
            {
                if (this.chkLampProperty4.Checked)
                {
                    this.btnExpression4.Text = Main.ResManager.GetString("BREAKERADD_EXPRESSION");
                }
                else
                {
                    this.btnExpression4.Text = Main.ResManager.GetString("BREAKERADD_PARAMETER");
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Property 1 editor, dialog index 0. The breaker's type and subtype decide both which
        /// dialog opens and how its Values are laid out into the row arrays of data1 (f11, f12,
        /// Imin1, Tmin1, Tmins1, Imax1, Tmax1, Tmaxs1).
        /// </summary>
        private void btnExpression1_OnClick(object sender, EventArgs e)
        {
            // Type 1 subtypes 11 to 17 use the long-time TP dialog. Every other type/subtype pair
            // uses the generic expression dialog below, with mode 0 for property 1.
            if (this.m_tmpBreaker.type == 1 && this.m_tmpBreaker.subtype >= 11 && this.m_tmpBreaker.subtype <= 17)
            {
                // The second constructor argument selects the property: 0, 1, 2 and 3 stand for
                // properties 1 to 4 throughout this form.
                frmExpressionAddTPLong tpLongAdd = new frmExpressionAddTPLong(this.m_tmpBreaker, 0);
                // ShowDialog blocks until the dialog closes, so SavedState and Values are read
                // only after the user has finished.
                tpLongAdd.ShowDialog();
                // Values are stored only when the dialog reports a save. On cancel, m_tmpBreaker
                // keeps its previous data.
                if (tpLongAdd.SavedState)
                {
                    // The counts are reset to a single row here. After this, only index 0 of each
                    // row array counts, even if an earlier multi-row entry filled more.
                    this.m_tmpBreaker.data1.Fm_Count = 1;
                    this.m_tmpBreaker.data1.Dial_Count = 1;
                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                    this.m_tmpBreaker.data1.Dial_DI = 0;
                    // Values[0..7] go to row 0 in the order f11, f12, Imin1, Tmin1, Tmins1, Imax1,
                    // Tmax1, Tmaxs1. This is the same order as the eight-value cases of the
                    // generic dialog below.
                    this.m_tmpBreaker.data1.f11[0] = tpLongAdd.Values[0];
                    this.m_tmpBreaker.data1.f12[0] = tpLongAdd.Values[1];
                    this.m_tmpBreaker.data1.Imin1[0] = tpLongAdd.Values[2];
                    this.m_tmpBreaker.data1.Tmin1[0] = tpLongAdd.Values[3];
                    this.m_tmpBreaker.data1.Tmins1[0] = tpLongAdd.Values[4];
                    this.m_tmpBreaker.data1.Imax1[0] = tpLongAdd.Values[5];
                    // Type 1 subtypes 2 to 5 use a different layout. Their values 0..3 fill the
                    // first row and values 8..11 fill the second, so each row has a stride of 8.
                    // Values 4..7 are never read.
                    this.m_tmpBreaker.data1.Tmax1[0] = tpLongAdd.Values[6];
                    this.m_tmpBreaker.data1.Tmaxs1[0] = tpLongAdd.Values[7];
                }
                // Dispose runs whether or not the dialog was saved, and only after its Values have
                // been copied.
                tpLongAdd.Dispose();
            }
            else
            {
                // Reached by type 0, by every type other than 0 and 1, and by type 1 subtypes
                // outside 11 to 17. Type 1 subtype 10, for example, still opens this dialog even
                // though the switch below has no case for it.
                frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 0);
                add.ShowDialog();
                if (add.SavedState)
                {
                    // Only type 0 subtypes 0 to 6 and type 1 subtypes 0 to 9 are mapped. For any
                    // other combination, the dialog's values are discarded even when it was saved.
                    switch (this.m_tmpBreaker.type)
                    {
                        // Type 0 layouts. The subtype decides both how many dialog values exist
                        // and which row fields they fill.
                        case 0:
                            switch (this.m_tmpBreaker.subtype)
                            {
                                // Eight values fill a single row in the order f11, f12, Imin1,
                                // Tmin1, Tmins1, Imax1, Tmax1, Tmaxs1.
                                case 0:
                                case 1:
                                    // Single-row reset, the same as in the TP long branch: counts
                                    // of 1, Fm_ID[0] of 0 and Dial_DI of 0.
                                    this.m_tmpBreaker.data1.Fm_Count = 1;
                                    this.m_tmpBreaker.data1.Dial_Count = 1;
                                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.f12[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Tmins1[0] = add.Values[4];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[5];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[6];
                                    this.m_tmpBreaker.data1.Tmaxs1[0] = add.Values[7];
                                    break;

                                case 2:
                                case 3:
                                    // Five curve rows, each taking a block of 8 dialog values. Row
                                    // k reads Values[8k] to Values[8k+6]. For example, row 2 reads
                                    // Values[16..22]. Slots 7, 15, 23 and 31 are skipped. Values
                                    // 0..38 must therefore exist, or the indexing throws.
                                    this.m_tmpBreaker.data1.Fm_Count = 5;
                                    // Both counts become 5 here. The loop below therefore numbers
                                    // the five formula rows in order.
                                    this.m_tmpBreaker.data1.Dial_Count = 5;
                                    // The loop is bounded by Dial_Count, so Fm_ID[0..4] becomes
                                    // 0..4 here. The Fm_ID, f11 and related arrays must hold at
                                    // least 5 entries.
                                    for (int i = 0; i < this.m_tmpBreaker.data1.Dial_Count; i++)
                                    {
                                        this.m_tmpBreaker.data1.Fm_ID[i] = i;
                                    }
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    // f12 is not written in any of the five rows, so whatever f12
                                    // held before survives a save for these subtypes.
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmins1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[4];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[5];
                                    this.m_tmpBreaker.data1.Tmaxs1[0] = add.Values[6];
                                    // Row 1 starts at the second block of 8. Values[8] is its f11
                                    // and Values[14] its Tmaxs1.
                                    this.m_tmpBreaker.data1.f11[1] = add.Values[8];
                                    this.m_tmpBreaker.data1.Imin1[1] = add.Values[9];
                                    this.m_tmpBreaker.data1.Tmin1[1] = add.Values[10];
                                    this.m_tmpBreaker.data1.Tmins1[1] = add.Values[11];
                                    this.m_tmpBreaker.data1.Imax1[1] = add.Values[12];
                                    this.m_tmpBreaker.data1.Tmax1[1] = add.Values[13];
                                    this.m_tmpBreaker.data1.Tmaxs1[1] = add.Values[14];
                                    this.m_tmpBreaker.data1.f11[2] = add.Values[16];
                                    this.m_tmpBreaker.data1.Imin1[2] = add.Values[17];
                                    this.m_tmpBreaker.data1.Tmin1[2] = add.Values[18];
                                    this.m_tmpBreaker.data1.Tmins1[2] = add.Values[19];
                                    this.m_tmpBreaker.data1.Imax1[2] = add.Values[20];
                                    this.m_tmpBreaker.data1.Tmax1[2] = add.Values[21];
                                    this.m_tmpBreaker.data1.Tmaxs1[2] = add.Values[22];
                                    this.m_tmpBreaker.data1.f11[3] = add.Values[24];
                                    this.m_tmpBreaker.data1.Imin1[3] = add.Values[25];
                                    this.m_tmpBreaker.data1.Tmin1[3] = add.Values[26];
                                    this.m_tmpBreaker.data1.Tmins1[3] = add.Values[27];
                                    this.m_tmpBreaker.data1.Imax1[3] = add.Values[28];
                                    this.m_tmpBreaker.data1.Tmax1[3] = add.Values[29];
                                    this.m_tmpBreaker.data1.Tmaxs1[3] = add.Values[30];
                                    // Row 4 is the last one. Values[38] is the highest index this
                                    // method reads.
                                    this.m_tmpBreaker.data1.f11[4] = add.Values[32];
                                    this.m_tmpBreaker.data1.Imin1[4] = add.Values[33];
                                    this.m_tmpBreaker.data1.Tmin1[4] = add.Values[34];
                                    this.m_tmpBreaker.data1.Tmins1[4] = add.Values[35];
                                    this.m_tmpBreaker.data1.Imax1[4] = add.Values[36];
                                    this.m_tmpBreaker.data1.Tmax1[4] = add.Values[37];
                                    this.m_tmpBreaker.data1.Tmaxs1[4] = add.Values[38];
                                    break;

                                // Seven values, with no f12. Index 1 is therefore Imin1, not f12.
                                case 4:
                                    // A single row, with f12, which this layout has no value for,
                                    // left unchanged.
                                    this.m_tmpBreaker.data1.Fm_Count = 1;
                                    this.m_tmpBreaker.data1.Dial_Count = 1;
                                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    // Values[0..6] map as f11, Imin1, Tmin1, Tmins1, Imax1, Tmax1,
                                    // Tmaxs1. There is one fewer entry than in subtypes 0 and 1
                                    // because there is no f12.
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmins1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[4];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[5];
                                    this.m_tmpBreaker.data1.Tmaxs1[0] = add.Values[6];
                                    break;

                                // Five values, with no f12, Tmins1 or Tmaxs1. Those fields keep
                                // their prior contents.
                                case 5:
                                case 6:
                                    this.m_tmpBreaker.data1.Fm_Count = 1;
                                    this.m_tmpBreaker.data1.Dial_Count = 1;
                                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    // Values[0..4] map as f11, Imin1, Tmin1, Imax1, Tmax1. For
                                    // example, Values[3] is Imax1 here, whereas in subtype 4
                                    // Values[3] is Tmins1.
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[4];
                                    break;
                            }
                            break;

                        // Type 1 layouts for the subtypes this dialog covers (0 to 9). Subtypes 11
                        // to 17 have already gone to the TP long dialog.
                        case 1:
                            switch (this.m_tmpBreaker.subtype)
                            {
                                // Six values: f11, f12, then the min/max current and time. There
                                // is no Tmins1 or Tmaxs1.
                                case 0:
                                case 1:
                                    // Single-row reset. Tmins1 and Tmaxs1 keep their prior
                                    // contents because this layout does not supply them.
                                    this.m_tmpBreaker.data1.Fm_Count = 1;
                                    this.m_tmpBreaker.data1.Dial_Count = 1;
                                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    // Values[0..5] map as f11, f12, Imin1, Tmin1, Imax1, Tmax1.
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.f12[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[4];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[5];
                                    break;

                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    // Fm_Count (2) and Dial_Count (7) differ here, and Fm_ID is
                                    // not written in this branch. Whatever Fm_ID already holds is
                                    // kept.
                                    this.m_tmpBreaker.data1.Fm_Count = 2;
                                    this.m_tmpBreaker.data1.Dial_Count = 7;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    // Row 0 takes f11, f12, Tmin1 and Tmax1 from Values[0..3].
                                    // Imin1, Imax1, Tmins1 and Tmaxs1 are not written for either
                                    // row.
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.f12[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[3];
                                    // Row 1 repeats row 0's four fields from Values[8..11], so
                                    // Values must reach index 11 for this case.
                                    this.m_tmpBreaker.data1.f11[1] = add.Values[8];
                                    this.m_tmpBreaker.data1.f12[1] = add.Values[9];
                                    this.m_tmpBreaker.data1.Tmin1[1] = add.Values[10];
                                    this.m_tmpBreaker.data1.Tmax1[1] = add.Values[11];
                                    break;

                                // Same eight-value order as type 0 subtypes 0 and 1.
                                case 6:
                                case 7:
                                case 8:
                                case 9:
                                    // Single-row reset, with all eight row-0 fields written from
                                    // Values[0..7].
                                    this.m_tmpBreaker.data1.Fm_Count = 1;
                                    this.m_tmpBreaker.data1.Dial_Count = 1;
                                    this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                                    this.m_tmpBreaker.data1.Dial_DI = 0;
                                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                                    this.m_tmpBreaker.data1.f12[0] = add.Values[1];
                                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[3];
                                    this.m_tmpBreaker.data1.Tmins1[0] = add.Values[4];
                                    this.m_tmpBreaker.data1.Imax1[0] = add.Values[5];
                                    this.m_tmpBreaker.data1.Tmax1[0] = add.Values[6];
                                    this.m_tmpBreaker.data1.Tmaxs1[0] = add.Values[7];
                                    break;
                            }
                            break;

                        // Types other than 0 and 1 open the dialog, but nothing is stored from it
                        // even on a save.
                        default:
                            break;
                    }
                }
                // The dialog is disposed on every path through the generic branch, saved or not.
                add.Dispose();
            }
        }

        /// <summary>
        /// Property 2 editor, dialog index 1. Formula dialogs write f21, Imin2, Tmins2, Imax2 and
        /// Tmaxs2. frmParamAdd writes the limit fields Ilmin2, Ilmax2, Tlmins2 and Tlmaxs2. Neither
        /// path touches the other path's fields.
        /// </summary>
        private void btnExpression2_OnClick(object sender, EventArgs e)
        {
            // For type 0 subtypes 0 to 4, the lamp checkbox chooses between the expression dialog
            // and the parameter dialog. Subtypes 5 and 6 always use parameters. Other types do
            // nothing.
            switch (this.m_tmpBreaker.type)
            {
                case 0:
                    switch (this.m_tmpBreaker.subtype)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                            // The lamp checkbox is read at click time, so the caption set by
                            // chkLampProperty2 shows which of the two dialogs will open.
                            if (this.chkLampProperty2.Checked)
                            {
                                frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 1);
                                add.ShowDialog();
                                if (add.SavedState)
                                {
                                    // The expression dialog can return either 4 or 5 values. With
                                    // 4, there is no f21 entry and the remaining fields shift down
                                    // by one index. f21 keeps its previous value in that case.
                                    if (add.Count == 4)
                                    {
                                        // With 4 values the mapping is Values[0] Imin2, Values[1]
                                        // Tmins2, Values[2] Imax2 and Values[3] Tmaxs2.
                                        this.m_tmpBreaker.data1.Imin2 = add.Values[0];
                                        this.m_tmpBreaker.data1.Tmins2 = add.Values[1];
                                        this.m_tmpBreaker.data1.Imax2 = add.Values[2];
                                        this.m_tmpBreaker.data1.Tmaxs2 = add.Values[3];
                                    }
                                    else
                                    {
                                        // Any count other than 4 takes this branch and reads
                                        // Values[0..4], so the dialog must return at least five
                                        // values here.
                                        this.m_tmpBreaker.data1.f21 = add.Values[0];
                                        this.m_tmpBreaker.data1.Imin2 = add.Values[1];
                                        this.m_tmpBreaker.data1.Tmins2 = add.Values[2];
                                        this.m_tmpBreaker.data1.Imax2 = add.Values[3];
                                        this.m_tmpBreaker.data1.Tmaxs2 = add.Values[4];
                                    }
                                }
                                add.Dispose();
                            }
                            else
                            {
                                // Parameter entry stores the four limit values (Ilmin2, Ilmax2,
                                // Tlmins2, Tlmaxs2) rather than the formula fields.
                                frmParamAdd fadd = new frmParamAdd(this.m_tmpBreaker, 1);
                                fadd.ShowDialog();
                                if (fadd.SavedState)
                                {
                                    this.m_tmpBreaker.data1.Ilmin2 = fadd.Values[0];
                                    this.m_tmpBreaker.data1.Ilmax2 = fadd.Values[1];
                                    this.m_tmpBreaker.data1.Tlmins2 = fadd.Values[2];
                                    this.m_tmpBreaker.data1.Tlmaxs2 = fadd.Values[3];
                                }
                                fadd.Dispose();
                            }
                            break;

                        // Subtypes 5 and 6 ignore chkLampProperty2 and open frmParamAdd at its own
                        // default size. Type 0 subtypes above 6 match no case, so the button does
                        // nothing for them.
                        case 5:
                        case 6:
                            frmParamAdd tmpParamAdd = new frmParamAdd(this.m_tmpBreaker, 1);
                            tmpParamAdd.ShowDialog();
                            if (tmpParamAdd.SavedState)
                            {
                                this.m_tmpBreaker.data1.Ilmin2 = tmpParamAdd.Values[0];
                                this.m_tmpBreaker.data1.Ilmax2 = tmpParamAdd.Values[1];
                                this.m_tmpBreaker.data1.Tlmins2 = tmpParamAdd.Values[2];
                                this.m_tmpBreaker.data1.Tlmaxs2 = tmpParamAdd.Values[3];
                            }
                            tmpParamAdd.Dispose();
                            break;
                    }
                    break;

                // Type 1 has no per-subtype exclusions for property 2. Every subtype opens some
                // dialog, chosen by the lamp checkbox and then by the subtype range.
                case 1:
                    if (this.chkLampProperty2.Checked)
                    {
                        // Type 1 subtypes 11 to 13 use the TP short-time dialog, and 14 to 15 use
                        // the short dialog. All of them return the same five values in the order
                        // f21, Imin2, Tmins2, Imax2, Tmaxs2.
                        if (this.m_tmpBreaker.subtype >= 11 && this.m_tmpBreaker.subtype <= 13)
                        {
                            frmExpressionAddTPShort tpShortAdd = new frmExpressionAddTPShort(this.m_tmpBreaker, 1);
                            tpShortAdd.ShowDialog();
                            if (tpShortAdd.SavedState)
                            {
                                this.m_tmpBreaker.data1.f21 = tpShortAdd.Values[0];
                                this.m_tmpBreaker.data1.Imin2 = tpShortAdd.Values[1];
                                this.m_tmpBreaker.data1.Tmins2 = tpShortAdd.Values[2];
                                this.m_tmpBreaker.data1.Imax2 = tpShortAdd.Values[3];
                                this.m_tmpBreaker.data1.Tmaxs2 = tpShortAdd.Values[4];
                            }
                            tpShortAdd.Dispose();
                        }
                        else if (this.m_tmpBreaker.subtype >= 14 && this.m_tmpBreaker.subtype <= 15)
                        {
                            frmExpressionAddShort shortAdd = new frmExpressionAddShort(this.m_tmpBreaker, 1);
                            shortAdd.ShowDialog();
                            if (shortAdd.SavedState)
                            {
                                this.m_tmpBreaker.data1.f21 = shortAdd.Values[0];
                                this.m_tmpBreaker.data1.Imin2 = shortAdd.Values[1];
                                this.m_tmpBreaker.data1.Tmins2 = shortAdd.Values[2];
                                this.m_tmpBreaker.data1.Imax2 = shortAdd.Values[3];
                                this.m_tmpBreaker.data1.Tmaxs2 = shortAdd.Values[4];
                            }
                            shortAdd.Dispose();
                        }
                        else
                        {
                            // Subtypes below 11 or above 15 use the generic dialog with index 1,
                            // which gives the same five-field mapping as the two specialised
                            // dialogs.
                            frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 1);
                            add.ShowDialog();
                            if (add.SavedState)
                            {
                                this.m_tmpBreaker.data1.f21 = add.Values[0];
                                this.m_tmpBreaker.data1.Imin2 = add.Values[1];
                                this.m_tmpBreaker.data1.Tmins2 = add.Values[2];
                                this.m_tmpBreaker.data1.Imax2 = add.Values[3];
                                this.m_tmpBreaker.data1.Tmaxs2 = add.Values[4];
                            }
                            add.Dispose();
                        }
                    }
                    else
                    {
                        frmParamAdd tmpParamAdd = new frmParamAdd(this.m_tmpBreaker, 1);
                        // The enclosing case already requires type 1, so only the subtype decides
                        // the size. Subtypes below 11 and from 14 up get the 300x220 dialog.
                        // Subtypes 11 to 13 get the 450x240 one. The size must be set before
                        // ShowDialog to take effect.
                        if (this.m_tmpBreaker.type == 1 && (this.m_tmpBreaker.subtype < 11 || this.m_tmpBreaker.subtype >= 14))
                        {
                            // For example, subtype 5 or subtype 14 lands here, while subtype 12
                            // gets the larger 450x240 size in the else branch.
                            tmpParamAdd.Height = 220;
                            tmpParamAdd.Width = 300;
                        }
                        else
                        {
                            tmpParamAdd.Height = 240;
                            tmpParamAdd.Width = 450;
                        }
                        tmpParamAdd.ShowDialog();
                        if (tmpParamAdd.SavedState)
                        {
                            // The first parameter set always fills the property 2 limits, whatever
                            // the subtype.
                            this.m_tmpBreaker.data1.Ilmin2 = tmpParamAdd.Values[0];
                            this.m_tmpBreaker.data1.Ilmax2 = tmpParamAdd.Values[1];
                            this.m_tmpBreaker.data1.Tlmins2 = tmpParamAdd.Values[2];
                            this.m_tmpBreaker.data1.Tlmaxs2 = tmpParamAdd.Values[3];
                            // Within case 1 this test always holds, so only the subtype range
                            // below decides whether Values2 is read.
                            if (this.m_tmpBreaker.type == 1)
                            {
                                // The second parameter set (Values2) is copied for subtypes 11 to
                                // 15. That range is wider than the 11 to 13 range that gets the
                                // larger dialog above.
                                if (this.m_tmpBreaker.subtype >= 11 && this.m_tmpBreaker.subtype <= 15)
                                {
                                    // Values2[0..3] go to the _2 copies of the four limits in the
                                    // same order as Values: current min, current max, time min,
                                    // time max.
                                    this.m_tmpBreaker.data1.Ilmin2_2 = tmpParamAdd.Values2[0];
                                    this.m_tmpBreaker.data1.Ilmax2_2 = tmpParamAdd.Values2[1];
                                    this.m_tmpBreaker.data1.Tlmins2_2 = tmpParamAdd.Values2[2];
                                    this.m_tmpBreaker.data1.Tlmaxs2_2 = tmpParamAdd.Values2[3];
                                }
                            }
                        }
                        tmpParamAdd.Dispose();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Property 3 editor, dialog index 2. It opens frmParamAdd for every type and subtype,
        /// since no type check is made here, and stores nothing but the current range.
        /// </summary>
        private void btnExpression3_OnClick(object sender, EventArgs e)
        {
            // Property 3 always uses parameter entry and stores only the current range from the
            // first two values.
            frmParamAdd add = new frmParamAdd(this.m_tmpBreaker, 2);
            add.ShowDialog();
            if (add.SavedState)
            {
                // Values[0] and Values[1] become Imin3 and Imax3. Any further values the dialog
                // returns are not read.
                this.m_tmpBreaker.data1.Imin3 = add.Values[0];
                this.m_tmpBreaker.data1.Imax3 = add.Values[1];
            }
            add.Dispose();
        }

        /// <summary>
        /// Property 4 editor, dialog index 3. The subtypes that store values follow the ones
        /// chkProperty4 enables the lamp checkbox for: 1 and 3 for type 0, and 7, 9, 12 and 13 for
        /// type 1 when the lamp is checked.
        /// </summary>
        private void btnExpression4_OnClick(object sender, EventArgs e)
        {
            switch (this.m_tmpBreaker.type)
            {
                case 0:
                    // For type 0, only subtypes 1 and 3 have a property 4 dialog. Subtype 2 and
                    // all others do nothing when the button is pressed.
                    switch (this.m_tmpBreaker.subtype)
                    {
                        case 1:
                        case 3:
                            // Checked means formula entry into Imin4, Tmins4, Imax4 and Tmaxs4.
                            // Unchecked means the limit fields Ilmin4, Ilmax4, Tlmins4 and
                            // Tlmaxs4.
                            if (this.chkLampProperty4.Checked)
                            {
                                frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 3);
                                add.ShowDialog();
                                if (add.SavedState)
                                {
                                    // Four values with no formula: f41, Tmin4 and Tmax4 are left
                                    // untouched for type 0.
                                    this.m_tmpBreaker.data1.Imin4 = add.Values[0];
                                    this.m_tmpBreaker.data1.Tmins4 = add.Values[1];
                                    this.m_tmpBreaker.data1.Imax4 = add.Values[2];
                                    this.m_tmpBreaker.data1.Tmaxs4 = add.Values[3];
                                }
                                add.Dispose();
                            }
                            else
                            {
                                frmParamAdd fadd = new frmParamAdd(this.m_tmpBreaker, 3);
                                // Set before ShowDialog so that the dialog opens at the smaller
                                // size.
                                fadd.Height = 220;
                                fadd.Width = 300;
                                fadd.ShowDialog();
                                if (fadd.SavedState)
                                {
                                    // Values[0..3] map as current min, current max, time min, time
                                    // max, the same order used by the property 2 parameter paths.
                                    this.m_tmpBreaker.data1.Ilmin4 = fadd.Values[0];
                                    this.m_tmpBreaker.data1.Ilmax4 = fadd.Values[1];
                                    this.m_tmpBreaker.data1.Tlmins4 = fadd.Values[2];
                                    this.m_tmpBreaker.data1.Tlmaxs4 = fadd.Values[3];
                                }
                                fadd.Dispose();
                            }
                            break;

                        case 2:
                            break;

                        default:
                            break;
                    }
                    break;

                case 1:
                    // For type 1 the lamp checkbox is tested before the subtype. An unchecked lamp
                    // therefore opens the parameter dialog even for subtypes whose formula case
                    // stores nothing.
                    if (this.chkLampProperty4.Checked)
                    {
                        switch (this.m_tmpBreaker.subtype)
                        {
                            // Subtypes 7 and 9 use the generic dialog, and 12 and 13 use the TP
                            // ground-fault dialog. Both store seven values in the same order.
                            // Subtypes 8, 10 and 11 store nothing.
                            case 7:
                            case 9:
                                {
                                    frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 3);
                                    add.ShowDialog();
                                    if (add.SavedState)
                                    {
                                        // Values[0..6] map as f41, Imin4, Tmin4, Tmins4, Imax4,
                                        // Tmax4, Tmaxs4. This is the full set, unlike the
                                        // four-value type 0 formula.
                                        this.m_tmpBreaker.data1.f41 = add.Values[0];
                                        this.m_tmpBreaker.data1.Imin4 = add.Values[1];
                                        this.m_tmpBreaker.data1.Tmin4 = add.Values[2];
                                        this.m_tmpBreaker.data1.Tmins4 = add.Values[3];
                                        this.m_tmpBreaker.data1.Imax4 = add.Values[4];
                                        this.m_tmpBreaker.data1.Tmax4 = add.Values[5];
                                        this.m_tmpBreaker.data1.Tmaxs4 = add.Values[6];
                                    }
                                    add.Dispose();
                                    break;
                                }
                            case 8:
                            case 10:
                            case 11:
                                break;

                            case 12:
                            case 13:
                                {
                                    // The TP ground-fault dialog replaces the generic one for
                                    // these two subtypes, but its Values are copied by the same
                                    // indices.
                                    frmExpressionAddTPGF tpGfAdd = new frmExpressionAddTPGF(this.m_tmpBreaker, 3);
                                    tpGfAdd.ShowDialog();
                                    if (tpGfAdd.SavedState)
                                    {
                                        this.m_tmpBreaker.data1.f41 = tpGfAdd.Values[0];
                                        this.m_tmpBreaker.data1.Imin4 = tpGfAdd.Values[1];
                                        this.m_tmpBreaker.data1.Tmin4 = tpGfAdd.Values[2];
                                        this.m_tmpBreaker.data1.Tmins4 = tpGfAdd.Values[3];
                                        this.m_tmpBreaker.data1.Imax4 = tpGfAdd.Values[4];
                                        this.m_tmpBreaker.data1.Tmax4 = tpGfAdd.Values[5];
                                        this.m_tmpBreaker.data1.Tmaxs4 = tpGfAdd.Values[6];
                                    }
                                    tpGfAdd.Dispose();
                                    break;
                                }
                            // Type 1 subtypes outside 7 to 13 store nothing when the lamp is
                            // checked, which matches chkProperty4 leaving the lamp disabled for
                            // them.
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Without the lamp checkbox, every type 1 subtype falls back to the four
                        // limit parameters, whatever its formula support.
                        frmParamAdd tmpParamAdd = new frmParamAdd(this.m_tmpBreaker, 3);
                        // The size is fixed at 300x220 for every type 1 subtype here, unlike
                        // property 2, where subtypes 11 to 13 get a larger dialog.
                        tmpParamAdd.Height = 220;
                        tmpParamAdd.Width = 300;
                        tmpParamAdd.ShowDialog();
                        if (tmpParamAdd.SavedState)
                        {
                            this.m_tmpBreaker.data1.Ilmin4 = tmpParamAdd.Values[0];
                            this.m_tmpBreaker.data1.Ilmax4 = tmpParamAdd.Values[1];
                            this.m_tmpBreaker.data1.Tlmins4 = tmpParamAdd.Values[2];
                            this.m_tmpBreaker.data1.Tlmaxs4 = tmpParamAdd.Values[3];
                        }
                        tmpParamAdd.Dispose();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The OCR formula always resets the breaker to a single row (Fm_Count and Dial_Count of 1,
        /// Fm_ID[0] of 0) before the values are copied.
        /// </summary>
        private void btnOCRExp_Click(object sender, EventArgs e)
        {
            // The OCR formula uses the same generic dialog with index 0 as property 1, but does
            // not check the breaker's type before opening it.
            frmExpressionAdd add = new frmExpressionAdd(this.m_tmpBreaker, 0);
            add.ShowDialog();
            if (add.SavedState)
            {
                this.m_tmpBreaker.data1.Fm_Count = 1;
                this.m_tmpBreaker.data1.Dial_Count = 1;
                this.m_tmpBreaker.data1.Fm_ID[0] = 0;
                this.m_tmpBreaker.data1.Dial_DI = 0;
                // Subtype 0 stores five values into row 0. Any other subtype stores only f11 and
                // Imin1, taken from Values[0] and Values[2]. Values[1] is skipped.
                if (this.m_tmpBreaker.subtype == 0)
                {
                    // Values[0..4] map as f11, f12, Imin1, Tmin1, Tmins1. Imax1, Tmax1 and Tmaxs1
                    // in row 0 keep their previous contents.
                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                    this.m_tmpBreaker.data1.f12[0] = add.Values[1];
                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[2];
                    this.m_tmpBreaker.data1.Tmin1[0] = add.Values[3];
                    this.m_tmpBreaker.data1.Tmins1[0] = add.Values[4];
                }
                else
                {
                    // Here f12, Tmin1 and Tmins1 are also left as they were, so only two row-0
                    // fields change after the single-row reset above.
                    this.m_tmpBreaker.data1.f11[0] = add.Values[0];
                    this.m_tmpBreaker.data1.Imin1[0] = add.Values[2];
                }
            }
            // Disposed after any copy, saved or not, so that the values are read while the dialog
            // still exists.
            add.Dispose();
        }
    }
}
