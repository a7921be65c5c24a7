/*
 * Event handlers for the breaker add/edit form keep its controls and the working breaker object
 * `m_tmpBreaker` in step. Each settings button opens a modal parameter editor seeded from
 * `m_tmpBreaker`. Only when that editor reports `SavedState` with a non-negative `Count` does the
 * handler clear the matching combo boxes, copy `Count` values into both the combos and the breaker
 * arrays, and select the first item. The dial combo enables one more row of timing controls per
 * index step. The P160 and P250 boxes exclude each other and show `btnInverse` when either is set.
 * Choosing an ICT rebuilds the rated-current list for type 1, subtypes 14 and 15.
 */
using System;
using System.Windows.Forms;

namespace Temcurve
{
	/// <summary>
	/// 遮断器情報の新規登録/編集用のフォーム
	/// </summary>
	public partial class frmBreakerAdd : Form
	{
		#region コントロールイベント
		/// <summary>
		/// ダイアル設定数ドロップダウンリストインデックスチャンジイベント
		/// </summary>
		private void cmbDialNum_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is stored before the switch, so Dial_DI follows the combo even when it is
			// -1 (no selection); -1 matches no case and leaves every control's enabled state as it
			// was.
			m_tmpBreaker.data1.Dial_DI = this.cmbDialNum.SelectedIndex;

			// Index n enables rows 1 through n+1 (T1x, LTFx, I2x, T2x) and disables the rest. For
			// example, index 2 enables rows 1–3 and disables rows 4–7, and index 6 enables all
			// seven.
			switch (cmbDialNum.SelectedIndex)
			{
				#region 利用できる数に応じてコントロールの活性状態を変更
				case 0:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = false;
					this.cmbLTF2.Enabled = false;
					this.txtI22.Enabled = false;
					this.txtT22.Enabled = false;
					this.txtT13.Enabled = false;
					this.cmbLTF3.Enabled = false;
					this.txtI23.Enabled = false;
					this.txtT23.Enabled = false;
					this.txtT14.Enabled = false;
					this.cmbLTF4.Enabled = false;
					this.txtI24.Enabled = false;
					this.txtT24.Enabled = false;
					this.txtT15.Enabled = false;
					this.cmbLTF5.Enabled = false;
					this.txtI25.Enabled = false;
					this.txtT25.Enabled = false;
					this.txtT16.Enabled = false;
					this.cmbLTF6.Enabled = false;
					this.txtI26.Enabled = false;
					this.txtT26.Enabled = false;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 1:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = false;
					this.cmbLTF3.Enabled = false;
					this.txtI23.Enabled = false;
					this.txtT23.Enabled = false;
					this.txtT14.Enabled = false;
					this.cmbLTF4.Enabled = false;
					this.txtI24.Enabled = false;
					this.txtT24.Enabled = false;
					this.txtT15.Enabled = false;
					this.cmbLTF5.Enabled = false;
					this.txtI25.Enabled = false;
					this.txtT25.Enabled = false;
					this.txtT16.Enabled = false;
					this.cmbLTF6.Enabled = false;
					this.txtI26.Enabled = false;
					this.txtT26.Enabled = false;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 2:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = true;
					this.cmbLTF3.Enabled = true;
					this.txtI23.Enabled = true;
					this.txtT23.Enabled = true;
					this.txtT14.Enabled = false;
					this.cmbLTF4.Enabled = false;
					this.txtI24.Enabled = false;
					this.txtT24.Enabled = false;
					this.txtT15.Enabled = false;
					this.cmbLTF5.Enabled = false;
					this.txtI25.Enabled = false;
					this.txtT25.Enabled = false;
					this.txtT16.Enabled = false;
					this.cmbLTF6.Enabled = false;
					this.txtI26.Enabled = false;
					this.txtT26.Enabled = false;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 3:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = true;
					this.cmbLTF3.Enabled = true;
					this.txtI23.Enabled = true;
					this.txtT23.Enabled = true;
					this.txtT14.Enabled = true;
					this.cmbLTF4.Enabled = true;
					this.txtI24.Enabled = true;
					this.txtT24.Enabled = true;
					this.txtT15.Enabled = false;
					this.cmbLTF5.Enabled = false;
					this.txtI25.Enabled = false;
					this.txtT25.Enabled = false;
					this.txtT16.Enabled = false;
					this.cmbLTF6.Enabled = false;
					this.txtI26.Enabled = false;
					this.txtT26.Enabled = false;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 4:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = true;
					this.cmbLTF3.Enabled = true;
					this.txtI23.Enabled = true;
					this.txtT23.Enabled = true;
					this.txtT14.Enabled = true;
					this.cmbLTF4.Enabled = true;
					this.txtI24.Enabled = true;
					this.txtT24.Enabled = true;
					this.txtT15.Enabled = true;
					this.cmbLTF5.Enabled = true;
					this.txtI25.Enabled = true;
					this.txtT25.Enabled = true;
					this.txtT16.Enabled = false;
					this.cmbLTF6.Enabled = false;
					this.txtI26.Enabled = false;
					this.txtT26.Enabled = false;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 5:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = true;
					this.cmbLTF3.Enabled = true;
					this.txtI23.Enabled = true;
					this.txtT23.Enabled = true;
					this.txtT14.Enabled = true;
					this.cmbLTF4.Enabled = true;
					this.txtI24.Enabled = true;
					this.txtT24.Enabled = true;
					this.txtT15.Enabled = true;
					this.cmbLTF5.Enabled = true;
					this.txtI25.Enabled = true;
					this.txtT25.Enabled = true;
					this.txtT16.Enabled = true;
					this.cmbLTF6.Enabled = true;
					this.txtI26.Enabled = true;
					this.txtT26.Enabled = true;
					this.txtT17.Enabled = false;
					this.cmbLTF7.Enabled = false;
					this.txtI27.Enabled = false;
					this.txtT27.Enabled = false;
					break;
				case 6:
					this.txtT11.Enabled = true;
					this.cmbLTF1.Enabled = true;
					this.txtI21.Enabled = true;
					this.txtT21.Enabled = true;
					this.txtT12.Enabled = true;
					this.cmbLTF2.Enabled = true;
					this.txtI22.Enabled = true;
					this.txtT22.Enabled = true;
					this.txtT13.Enabled = true;
					this.cmbLTF3.Enabled = true;
					this.txtI23.Enabled = true;
					this.txtT23.Enabled = true;
					this.txtT14.Enabled = true;
					this.cmbLTF4.Enabled = true;
					this.txtI24.Enabled = true;
					this.txtT24.Enabled = true;
					this.txtT15.Enabled = true;
					this.cmbLTF5.Enabled = true;
					this.txtI25.Enabled = true;
					this.txtT25.Enabled = true;
					this.txtT16.Enabled = true;
					this.cmbLTF6.Enabled = true;
					this.txtI26.Enabled = true;
					this.txtT26.Enabled = true;
					this.txtT17.Enabled = true;
					this.cmbLTF7.Enabled = true;
					this.txtI27.Enabled = true;
					this.txtT27.Enabled = true;
					break;
					#endregion
			}
		}

		/// <summary>
		/// OCR2設定ボタンクリックイベント
		/// </summary>
		private void btnOCR2_Click(object sender, EventArgs e)
		{
			// The editor is seeded with In_Count, the In array and the OCR2 minimum, maximum and
			// step arrays, so it opens on the current breaker values.
			var frm = new frmParamArea_OCR2();

			frm.InitializeControls(m_tmpBreaker.In_Count, m_tmpBreaker.In, m_tmpBreaker.data2.OCR2SeiteiMin, m_tmpBreaker.data2.OCR2SeiteiMax, m_tmpBreaker.data2.OCR2Step);
			frm.ShowDialog();

			// A cancelled editor or a negative count leaves both the combos and the breaker
			// untouched. A saved count of 0 empties the combos and sets In_Count to 0.
			if (frm.SavedState && frm.Count >= 0)
			{
				try
				{
					// コンボボックス初期化
					cmbOCR2Hito.Items.Clear();
					cmbOCR2Seitei.Items.Clear();
					cmbOCR2Step.Items.Clear();

					// Each row of frm.Values holds four columns: hito, minimum, maximum and step.
					// The Seitei combo shows minimum and maximum joined, e.g. minimum 100 and
					// maximum 400 appear as "100 - 400".
					m_tmpBreaker.In_Count = frm.Count;
					// コンボボックス、変数初期化
					for (int i = 0; i < frm.Count; i++)
					{
						cmbOCR2Hito.Items.Add(frm.Values[i, 0]);
						cmbOCR2Seitei.Items.Add(frm.Values[i, 1] + " - " + frm.Values[i, 2]);
						cmbOCR2Step.Items.Add(frm.Values[i, 3]);
						// Column 0 is written to both In and OCR2Hito, so after a save these two
						// arrays hold the same first Count values.
						m_tmpBreaker.In[i] = frm.Values[i, 0];
						m_tmpBreaker.data2.OCR2Hito[i] = frm.Values[i, 0];
						m_tmpBreaker.data2.OCR2SeiteiMin[i] = frm.Values[i, 1];
						m_tmpBreaker.data2.OCR2SeiteiMax[i] = frm.Values[i, 2];
						m_tmpBreaker.data2.OCR2Step[i] = frm.Values[i, 3];
					}
					// A selection is set only when items exist, because setting SelectedIndex to 0
					// on an empty combo throws.
					if (frm.Count > 0)
					{
						cmbOCR2Hito.SelectedIndex = 0;
						cmbOCR2Seitei.SelectedIndex = 0;
						cmbOCR2Step.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					// Errors while copying are logged and not rethrown, so the editor is still
					// disposed below.
					LogUtils.Error(ex);
				}
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after its values have been read.
			frm.Dispose();
		}
		/// <summary>
		/// P160チェック状態変更イベント
		/// </summary>
		private void chkP160_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking chkP250 here raises chkP250_CheckedChanged. That handler finds the pair
			// no longer both checked and only refreshes btnInverse, so the two handlers keep at
			// most one box checked without looping.
			if (chkP160.Checked && chkP250.Checked)
			{
				chkP250.Checked = false;
			}
			// btnInverse is visible exactly when one of the two boxes is checked.
			if (!chkP160.Checked && !chkP250.Checked)
			{
				btnInverse.Visible = false;
			}
			else
			{
				btnInverse.Visible = true;
			}
		}
		/// <summary>
		/// P250チェック状態変更イベント
		/// </summary>
		private void chkP250_CheckedChanged(object sender, EventArgs e)
		{
			// Mirror of chkP160_CheckedChanged: checking P250 clears P160, and that nested event
			// only refreshes btnInverse.
			if (chkP160.Checked && chkP250.Checked)
			{
				chkP160.Checked = false;
			}
			if (!chkP160.Checked && !chkP250.Checked)
			{
				btnInverse.Visible = false;
			}
			else
			{
				btnInverse.Visible = true;
			}
		}
		/// <summary>
		/// Ir1設定ボタンクリックイベント
		/// </summary>
		private void btnIr1_Click(object sender, EventArgs e)
		{
			// Ir1 follows the OCR2 pattern but with a one-dimensional Values array, so each saved
			// value fills one combo item and one Ir1 slot.
			frmParamArea frm = new frmParamArea();

			frm.InitializeControls(m_tmpBreaker.data1.Ir1_Count, m_tmpBreaker.data1.Ir1);
			frm.ShowDialog();

			if (frm.SavedState && frm.Count >= 0)
			{
				try
				{
					// コンボボックス初期化
					cmbIr1.Items.Clear();

					m_tmpBreaker.data1.Ir1_Count = frm.Count;
					// コンボボックス、変数初期化
					for (int i = 0; i < frm.Count; i++)
					{
						cmbIr1.Items.Add(frm.Values[i]);
						m_tmpBreaker.data1.Ir1[i] = frm.Values[i];
					}
					if (frm.Count > 0)
					{
						cmbIr1.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}
			}
			frm.Dispose();
		}
		/// <summary>
		/// Ir2設定ボタンクリックイベント
		/// </summary>
		private void btnIr2_Click(object sender, EventArgs e)
		{
			// Same flow as btnIr1_Click, applied to Ir2_Count, Ir2 and cmbIr2.
			frmParamArea frm = new frmParamArea();

			frm.InitializeControls(m_tmpBreaker.data1.Ir2_Count, m_tmpBreaker.data1.Ir2);
			frm.ShowDialog();

			if (frm.SavedState && frm.Count >= 0)
			{
				try
				{
					// コンボボックス初期化
					cmbIr2.Items.Clear();

					m_tmpBreaker.data1.Ir2_Count = frm.Count;
					// コンボボックス、変数初期化
					for (int i = 0; i < frm.Count; i++)
					{
						cmbIr2.Items.Add(frm.Values[i]);
						m_tmpBreaker.data1.Ir2[i] = frm.Values[i];
					}
					if (frm.Count > 0)
					{
						cmbIr2.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}
			}
			frm.Dispose();
		}
		/// <summary>
		/// 限時特性複数ボタンクリックイベント
		/// </summary>
		private void btnInverse_Click(object sender, EventArgs e)
		{
			// The editor receives m_tmpBreaker itself along with 1 when P160 is checked and 2
			// otherwise. Because the check handlers show this button only while one box is
			// checked, 2 then corresponds to P250.
			var frm = new frmExpressionAddShort(m_tmpBreaker, chkP160.Checked ? 1 : 2);
			frm.ShowDialog();
			frm.Dispose();
		}

		/// <summary>
		/// Tr0設定ボタンクリックイベント
		/// </summary>
		private void btnTr0_Click(object sender, EventArgs e)
		{
			// The ICT chosen bounds the list, so with none chosen there is nothing to open (as
			// btnIn does).
			if (string.IsNullOrEmpty(cmbICT.Text))
			{
				// The message text comes from the resource manager under the MB_ICT_EMPTY key.
				// Focus returns to the ICT combo so the user can pick a value.
				MessageBox.Show(Main.ResManager.GetString("MB_ICT_EMPTY"));
				cmbICT.Focus();
				return;
			}
			frmParamAreaWithAuto frm = new frmParamAreaWithAuto();

			// cmbICT.Text is converted with Convert.ToSingle, which uses the current culture and
			// throws on non-numeric text; this call sits outside the try block below. The breaker
			// type, subtype, the value 3 and that ICT value are passed along with the current Tr0
			// values.
			frm.InitializeControls(m_tmpBreaker.data1.Tr0_Count, m_tmpBreaker.data1.Tr0, m_tmpBreaker.type, m_tmpBreaker.subtype, 3, Convert.ToSingle(cmbICT.Text));
			frm.ShowDialog();

			if (frm.SavedState && frm.Count >= 0)
			{
				try
				{
					// コンボボックス初期化
					cmbTr0.Items.Clear();

					// The saved count is written before the values are copied, so Tr0_Count and
					// the first Count entries of Tr0 describe the same list.
					m_tmpBreaker.data1.Tr0_Count = frm.Count;
					// コンボボックス、変数初期化
					for (int i = 0; i < frm.Count; i++)
					{
						cmbTr0.Items.Add(frm.Values[i]);
						m_tmpBreaker.data1.Tr0[i] = frm.Values[i];
					}
					if (frm.Count > 0)
					{
						cmbTr0.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}
			}
			frm.Dispose();
		}

		/// <summary>
		/// Trp設定ボタンクリックイベント
		/// </summary>
		private void btnTrp_Click(object sender, EventArgs e)
		{
			frmParamAreaWithAuto frm = new frmParamAreaWithAuto();

			// Trp uses the same editor class as Tr0 but through the overload taking only the count
			// and values, with no ICT prerequisite.
			frm.InitializeControls(m_tmpBreaker.data1.Trp_Count, m_tmpBreaker.data1.Trp);
			frm.ShowDialog();

			if (frm.SavedState && frm.Count >= 0)
			{
				try
				{
					// コンボボックス初期化
					cmbTrp.Items.Clear();

					m_tmpBreaker.data1.Trp_Count = frm.Count;
					// コンボボックス、変数初期化
					for (int i = 0; i < frm.Count; i++)
					{
						cmbTrp.Items.Add(frm.Values[i]);
						m_tmpBreaker.data1.Trp[i] = frm.Values[i];
					}
					if (frm.Count > 0)
					{
						cmbTrp.SelectedIndex = 0;
					}
				}
				catch (Exception ex)
				{
					LogUtils.Error(ex);
				}
			}
			frm.Dispose();
		}
		/// <summary>
		/// ICT選択変更時イベント
		/// </summary>
		private void cmbICT_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Only type 1 with subtype 14 or 15 rebuilds the rated-current list; for any other
				// breaker, cmbIn is left as it is.
				if (m_tmpBreaker.type == 1)
				{
					if (m_tmpBreaker.subtype >= 14 && m_tmpBreaker.subtype <= 15)
					{
						// The selection is cleared before the items, so no stale rated current
						// stays selected. If the ICT is unset, cmbIn ends up empty.
						cmbIn.SelectedIndex = -1;
						cmbIn.Items.Clear();

						// ICTが未定状態なら終了
						if (cmbICT.SelectedIndex == -1)
							return;

						//定格電流の項目更新
						int ict_index = cmbICT.SelectedIndex;
						// Ict_In_Count, Ict_In and Ict_In_DI are indexed by the ICT combo
						// position, so they must run parallel to cmbICT's items. A null count
						// array or a zero count for this ICT leaves cmbIn empty.
						if (m_tmpBreaker.data1.Ict_In_Count == null || m_tmpBreaker.data1.Ict_In_Count[ict_index] == 0)
							return;
						// Only the first Ict_In_Count[ict_index] entries of that ICT's row are
						// listed.
						for (int i = 0; i < m_tmpBreaker.data1.Ict_In_Count[ict_index]; i++)
						{
							cmbIn.Items.Add(m_tmpBreaker.data1.Ict_In[ict_index][i]);
						}

						//項目の初期値（デフォルトindex）設定
						if (
							m_tmpBreaker.data1.Ict_In_DI[ict_index] >= 0 &&
							m_tmpBreaker.data1.Ict_In_DI[ict_index] < m_tmpBreaker.data1.Ict_In_Count[ict_index])
						{
							// The stored default is used only inside 0..count-1. For example, with
							// count 4, a default of 2 selects the third item, while -1 or 5 falls
							// through to index 0.
							cmbIn.SelectedIndex = m_tmpBreaker.data1.Ict_In_DI[ict_index];
						}
						else if (cmbIn.Items.Count > 0)
						{
							cmbIn.SelectedIndex = 0;    // とりあえずの設定
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions such as an index outside the ICT arrays are logged and not rethrown,
				// leaving cmbIn in whatever state it reached.
				LogUtils.Error(ex);
			}
		}
		#endregion
	}
}
