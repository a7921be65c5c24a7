/*
 * Copies what the user entered in the breaker dialog into m_Breaker when Save is pressed, and
 * closes the dialog. The controls it reads depend on the series (ACB, MCCB, Relay), the subtype,
 * and whether the breaker is formulated or defined by curve data. m_bSavedState records the
 * outcome. It is set to true at the start, and set back to false on cancel, on a failed step-list
 * build, or when the CSV file cannot be read. Curve data comes from LoadCSVData, which parses
 * point pairs with SplitPointData into data2's min and max arrays. It then passes them to
 * Breaker.SortPointArray and Breaker.MakeMiddlePointArray.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Temcurve
{
	/// <summary>
	/// frmBreakerAdd 的摘要说明。
	/// </summary>
	public partial class frmBreakerAdd : System.Windows.Forms.Form
    {
		/// <summary>
		/// Writes m_Breaker in two branches: a formulated branch (data1 settings from combos and
		/// text boxes) and a curve branch (data2, optionally loaded from CSV). It closes the form
		/// only when it reaches the end; the failure paths return with the form still open.
		/// </summary>
		private void btnSave_OnClick(object sender, System.EventArgs e)
		{
			// When CheckValid fails, the handler returns before touching m_bSavedState or
			// m_Breaker, so the dialog stays open as it was.
			if (!CheckValid())
				return;

			// Set before the work so that the early returns below only need to clear it.
			m_bSavedState = true;

			// m_Breaker is taken from m_tmpBreaker, so any field this handler does not set keeps
			// the value m_tmpBreaker holds.
			m_Breaker = m_tmpBreaker;
			m_Breaker.name = txtBreakerName.Text;
			m_Breaker.descJ = txtBreakerDescJ.Text;
			m_Breaker.descE = txtBreakerDescE.Text;
			m_Breaker.descC = txtBreakerDescC.Text;
			m_Breaker.showType = (int)SHOWTYPE.CBSW_OBJ;
			m_Breaker.middleThick = 3;
			m_Breaker.isFormulated = m_bIsFormulated;
			m_Breaker.isLocked = !Main.LockState;
			if (m_bIsFormulated)
			{
				m_Breaker.bandType = false;
				// Ict_DI is read from cmbICT only for ACB subtypes below ACB_H1, and for MCCB
				// subtypes other than the five listed. For every other case it is left as it was.
				if ((m_Breaker.type == (int)SERIES.ACB && m_Breaker.subtype < (int)ACBSUBTYPE.ACB_H1) || 
					(m_Breaker.type == (int)SERIES.MCCB && m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_H1 
					&& m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_Smd && m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_Mcp
					&& m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_NsxMd && m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_BZM))
				{
					m_Breaker.Ict_DI = this.cmbICT.SelectedIndex;
				}
				// Three cases. ACB_H1 and later store a two-value list (min, max) with index 1
				// selected. MCCB subtypes other than BZM and M keep their list and take the index
				// from cmbIn. Relays get a single fixed 100 entry.
				if (m_Breaker.type == (int)SERIES.ACB && m_Breaker.subtype >= (int)ACBSUBTYPE.ACB_H1)
				{
					m_Breaker.In_Count = 2;
					m_Breaker.In_DI = 1;
					m_Breaker.In[0] = Convert.ToSingle(txtMin.Text);
					m_Breaker.In[1] = Convert.ToSingle(txtMax.Text);
				}
				else if (m_Breaker.type == (int)SERIES.MCCB 
					&& m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_BZM && m_Breaker.subtype != (int)MCCBSUBTYPE.MCCB_M)
				{
					m_Breaker.In_DI = this.cmbIn.SelectedIndex;
				}
				else if (m_Breaker.type == (int)SERIES.Relay)
				{
					m_Breaker.In_Count = 1;
					m_Breaker.In[0] = 100.0F;
					m_Breaker.In_DI = 0;
				}
				if (m_Breaker.type == (int)SERIES.MCCB 
					&& m_Breaker.subtype >= (int)MCCBSUBTYPE.MCCB_Sa && m_Breaker.subtype <= (int)MCCBSUBTYPE.MCCB_Mds)
				{
					// Left empty (CheckValid asks for it only with the instantaneous part on), it
					// is stored as 0, as the empty dial values below are.
					m_Breaker.data1.I3max = txtI3Max.Text != "" ? Convert.ToSingle(txtI3Max.Text) : 0.0F;
				}
				if (m_Breaker.type == (int)SERIES.MCCB 
					&& m_Breaker.subtype >= (int)MCCBSUBTYPE.MCCB_Ae && m_Breaker.subtype <= (int)MCCBSUBTYPE.MCCB_NsxA)
				{
					m_Breaker.data1.I3max = txtI3Max.Text != "" ? Convert.ToSingle(txtI3Max.Text) : 0.0F;
					// cmbDialNum is zero-based, so index 2 means 3 dials. For 3 dials, slots 0 to
					// 2 of T1, I2 and T2 are read from txtT11 to txtT13, txtI21 to txtI23 and
					// txtT21 to txtT23.
					m_Breaker.data1.Dial_Count = this.cmbDialNum.SelectedIndex + 1;
					m_Breaker.data1.Fm_ID[0] = this.cmbLTF1.SelectedIndex;
					m_Breaker.data1.Fm_ID[1] = this.cmbLTF2.SelectedIndex;
					m_Breaker.data1.Fm_ID[2] = this.cmbLTF3.SelectedIndex;
					m_Breaker.data1.Fm_ID[3] = this.cmbLTF4.SelectedIndex;
					m_Breaker.data1.Fm_ID[4] = this.cmbLTF5.SelectedIndex;
					m_Breaker.data1.Fm_ID[5] = this.cmbLTF6.SelectedIndex;
					m_Breaker.data1.Fm_ID[6] = this.cmbLTF7.SelectedIndex;
					// The dial index is fixed at 0, and the T1, I2 and T2 counts and indices
					// follow the dial values. The three tables therefore hold exactly one entry
					// per dial, and the first one is selected.
					m_Breaker.data1.Dial_DI = 0;
					m_Breaker.data1.T1_Count = m_Breaker.data1.Dial_Count;
					m_Breaker.data1.I2_Count = m_Breaker.data1.Dial_Count;
					m_Breaker.data1.T2_Count = m_Breaker.data1.Dial_Count;
					m_Breaker.data1.T1_DI = m_Breaker.data1.Dial_DI;
					m_Breaker.data1.I2_DI = m_Breaker.data1.Dial_DI;
					m_Breaker.data1.T2_DI = m_Breaker.data1.Dial_DI;
					// Each table slot follows the same rule: an empty box or text Convert.ToSingle
					// cannot parse is stored as 0.
					if (this.txtT11.Text != "")
					{
						try
						{
							m_Breaker.data1.T1[0] = Convert.ToSingle(txtT11.Text);
						}
						catch(Exception err)
						{
							m_Breaker.data1.T1[0] = 0.0F;
						}
					}
					else
						m_Breaker.data1.T1[0] = 0.0F;
					if (this.txtI21.Text != "")
					{
						try
						{
							m_Breaker.data1.I2[0] = Convert.ToSingle(txtI21.Text);
						}
						catch(Exception err)
						{
							m_Breaker.data1.I2[0] = 0.0F;
						}
					}
					else
						m_Breaker.data1.I2[0] = 0.0F;
					if (this.txtT21.Text != "")
					{
						try
						{
							m_Breaker.data1.T2[0] = Convert.ToSingle(txtT21.Text);
						}
						catch(Exception err)
						{
							m_Breaker.data1.T2[0] = 0.0F;
						}
					}
					else
						m_Breaker.data1.T2[0] = 0.0F;
					// Slots at or beyond Dial_Count are not written here, and keep whatever
					// m_Breaker already had.
					if (m_Breaker.data1.Dial_Count > 1)
					{
						if (this.txtT12.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[1] = Convert.ToSingle(txtT12.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[1] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[1] = 0.0F;
						if (this.txtI22.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[1] = Convert.ToSingle(txtI22.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[1] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[1] = 0.0F;
						if (this.txtT22.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[1] = Convert.ToSingle(txtT22.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[1] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[1] = 0.0F;
					}
					if (m_Breaker.data1.Dial_Count > 2)
					{
						if (this.txtT13.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[2] = Convert.ToSingle(txtT13.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[2] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[2] = 0.0F;
						if (this.txtI23.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[2] = Convert.ToSingle(txtI23.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[2] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[2] = 0.0F;
						if (this.txtT23.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[2] = Convert.ToSingle(txtT23.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[2] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[2] = 0.0F;
					}
					if (m_Breaker.data1.Dial_Count > 3)
					{
						if (this.txtT14.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[3] = Convert.ToSingle(txtT14.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[3] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[3] = 0.0F;
						if (this.txtI24.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[3] = Convert.ToSingle(txtI24.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[3] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[3] = 0.0F;
						if (this.txtT24.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[3] = Convert.ToSingle(txtT24.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[3] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[3] = 0.0F;
					}
					if (m_Breaker.data1.Dial_Count > 4)
					{
						if (this.txtT15.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[4] = Convert.ToSingle(txtT15.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[4] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[4] = 0.0F;
						if (this.txtI25.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[4] = Convert.ToSingle(txtI25.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[4] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[4] = 0.0F;
						if (this.txtT25.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[4] = Convert.ToSingle(txtT25.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[4] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[4] = 0.0F;
					}
					if (m_Breaker.data1.Dial_Count > 5)
					{
						if (this.txtT16.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[5] = Convert.ToSingle(txtT16.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[5] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[5] = 0.0F;
						if (this.txtI26.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[5] = Convert.ToSingle(txtI26.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[5] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[5] = 0.0F;
						if (this.txtT26.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[5] = Convert.ToSingle(txtT26.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[5] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[5] = 0.0F;
					}
					if (m_Breaker.data1.Dial_Count > 6)
					{
						if (this.txtT17.Text != "")
						{
							try
							{
								m_Breaker.data1.T1[6] = Convert.ToSingle(txtT17.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T1[6] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T1[6] = 0.0F;
						if (this.txtI27.Text != "")
						{
							try
							{
								m_Breaker.data1.I2[6] = Convert.ToSingle(txtI27.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.I2[6] = 0.0F;
							}
						}
						else
							m_Breaker.data1.I2[6] = 0.0F;
						if (this.txtT27.Text != "")
						{
							try
							{
								m_Breaker.data1.T2[6] = Convert.ToSingle(txtT27.Text);
							}
							catch(Exception err)
							{
								m_Breaker.data1.T2[6] = 0.0F;
							}
						}
						else
							m_Breaker.data1.T2[6] = 0.0F;
					}
				}
				if (m_Breaker.type == (int)SERIES.Relay)
				{
					if (m_Breaker.subtype == (int)RELAYSUBTTPE.RELAY_LTXI)
					{
						int i;
						// These six parses sit outside the try blocks below. A parse error here is
						// not turned into the step-over messages.
						float minIM = Convert.ToSingle(txtMinIM.Text);
						float maxIM = Convert.ToSingle(txtMaxIM.Text);
						float imStep = Convert.ToSingle(txtIMStep.Text);
						float minTM = Convert.ToSingle(txtMinTM.Text);
						float maxTM = Convert.ToSingle(txtMaxTM.Text);
						float tmStep = Convert.ToSingle(txtTMStep.Text);
						try
						{
							// Builds the multiplier list from min to max in steps. The 0.001 keeps
							// the last step when float rounding falls just short. For min 1, max
							// 2, step 0.25: (1 + 0.001) / 0.25 = 4.004, truncated to 4, plus 1
							// gives 5 values: 1, 1.25, 1.5, 1.75, 2. A step too small for the array
							// (or zero, checked) throws, and the dialog stays open unsaved.
							m_Breaker.data1.I1_Count = checked((int)((maxIM - minIM + 0.001) / imStep)) + 1;
							for (i = 0; i < m_Breaker.data1.I1_Count; i++)
							{
								m_Breaker.data1.I1[i] = minIM + i * imStep;
							}
						}
						catch (Exception d)
						{
							MessageBox.Show(Main.ResManager.GetString("MB_IM_STEPOVER"));
							m_bSavedState = false;
							return;
						}
						// Same scheme as the multiplier list, applied to the time values. On
						// failure the I1 list built above stays in m_Breaker, but the dialog is
						// left unsaved.
						try
						{
							m_Breaker.data1.T1_Count = checked((int)((maxTM - minTM + 0.001) / tmStep)) + 1;
							for (i = 0; i < m_Breaker.data1.T1_Count; i++)
							{
								m_Breaker.data1.T1[i] = minTM + i * tmStep;
							}
						}
						catch (Exception f)
						{
							MessageBox.Show(Main.ResManager.GetString("MB_TM_STEPOVER"));
							m_bSavedState = false;
							return;
						}

						// Both generated lists start selected at their first (minimum) value.
						m_Breaker.data1.I1_DI = 0;
						m_Breaker.data1.T1_DI = 0;
						m_Breaker.data1.valid1 = this.chkDefinite.Checked;
					}
					// This applies to every relay subtype, not only RELAY_LTXI.
					m_Breaker.data1.I2_DI = this.cmbMinimum.SelectedIndex;
					m_Breaker.data1.T2_DI = this.cmbMaximum.SelectedIndex;
				}
				else
				{
					m_Breaker.data1.valid1 = this.chkProperty1.Checked;
					m_Breaker.data1.valid2 = this.chkProperty2.Checked;
					m_Breaker.data1.valid3 = this.chkProperty3.Checked;
					m_Breaker.data1.valid4 = this.chkProperty4.Checked;
					m_Breaker.data1.lampvalid2 = false;	//issue921
					m_Breaker.data1.lampvalid4 = false;	//issue921
					m_Breaker.data1.I1_DI = this.cmbI1.SelectedIndex; // issue719
					m_Breaker.data1.Ir1_DI = this.cmbIr1.SelectedIndex; // issue719
					m_Breaker.data1.Ir2_DI = this.cmbIr2.SelectedIndex; // issue719
					m_Breaker.data1.p160 = this.chkP160.Checked; // issue719
					m_Breaker.data1.p250ps250 = this.chkP250.Checked; // issue719
					// This is the same subtype range as the dial block above, where Dial_DI was
					// set to 0. These three indices therefore become 0, rather than being taken
					// from cmbT1, cmbI2 and cmbT2.
					if (m_Breaker.type == (int)SERIES.MCCB 
						&& m_Breaker.subtype >= (int)MCCBSUBTYPE.MCCB_Ae && m_Breaker.subtype <= (int)MCCBSUBTYPE.MCCB_NsxA)
					{
						m_Breaker.data1.T1_DI = m_Breaker.data1.Dial_DI;
						m_Breaker.data1.I2_DI = m_Breaker.data1.Dial_DI;
						m_Breaker.data1.T2_DI = m_Breaker.data1.Dial_DI;
					}
					else
					{
						m_Breaker.data1.T1_DI = this.cmbT1.SelectedIndex;
						m_Breaker.data1.I2_DI = this.cmbI2.SelectedIndex;
						m_Breaker.data1.T2_DI = this.cmbT2.SelectedIndex;
					}
					m_Breaker.data1.I3_DI = this.cmbI3.SelectedIndex;
					m_Breaker.data1.I4_DI = this.cmbI4.SelectedIndex;
					m_Breaker.data1.T4_DI = this.cmbT4.SelectedIndex;
					m_Breaker.data1.Tr0_DI = this.cmbTr0.SelectedIndex;
					m_Breaker.data1.Trp_DI = this.cmbTrp.SelectedIndex;
				}
			}
			else
			{
				m_Breaker.bandType = false;
				// If the CSV option is not selected, the curve points already in m_Breaker.data2
				// are kept as they are.
				if (rdbCSV.Checked)
				{
					// A file that could not be read (return value 1) leaves the dialog open, not
					// saved, without setting the remaining fields.
					if (LoadCSVData() != 0)
					{
						m_bSavedState = false;
						return;
					}
				}
				// OCR2 has no cmbIn; its setting is In[0] (as frmProperty_Ocr2 writes it), taken
				// from the element chosen in cmbOCR2Hito. With no element selected (index −1), the
				// cmbIn index stays.
				m_Breaker.In_DI = this.cmbIn.SelectedIndex;
				// OCR2 has no cmbIn: its setting is In[0] (as frmProperty_Ocr2 writes it), taken from
				// the element chosen in cmbOCR2Hito.
				if (m_Breaker.type == (int)SERIES.Relay && m_Breaker.subtype == (int)RELAYSUBTTPE.RELAY_OCR2 && this.cmbOCR2Hito.SelectedIndex >= 0)
				{
					m_Breaker.In_DI = 0;
					m_Breaker.data2.OCR2HitoIndex = this.cmbOCR2Hito.SelectedIndex;
					m_Breaker.In[0] = m_Breaker.data2.OCR2Hito[m_Breaker.data2.OCR2HitoIndex];
				}
				// The first data2 current setting is always selected. Its list falls back to a
				// single 100 entry when it is empty.
				m_Breaker.data2.I1_DI = 0;	//issue537
				m_Breaker.data2.I3_DI = this.cmbMagnetic.SelectedIndex;
	
				if (m_Breaker.data2.I1_Count == 0)
				{
					m_Breaker.data2.I1_Count = 1;
					m_Breaker.data2.I1[0] = 100.0F;
					m_Breaker.data2.I1_DI = 0;
				}
			}

			// Only reached on success. The caller tells save from cancel by m_bSavedState.
			Close();
		}

		/// <summary>
		/// Marks the dialog as not saved; m_Breaker is not modified here.
		/// </summary>
		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			m_bSavedState = false;
			Close();
		}

		/// <summary>
		/// Returns 0 on success or on an empty file, and 1 when reading fails; the error text is
		/// shown to the user. Only row 0 of data2.maxpoints and data2.minpoints is filled, and
		/// their counts are set before sorting and building the middle curve.
		/// </summary>
		private int LoadCSVData()
		{
			int	i, j, k, p;
			int	result = 0;
			Stream fstream = null;
			BinaryReader r = null;
			StreamReader r1 = null;
			PointF[] buf;

			try
			{
				// The file is opened with FileShare.ReadWrite, so it can be read while another
				// program still has it open for writing.
				fstream = File.Open(txtFileName.Text, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				// A zero-length file is skipped: result stays 0 and data2 keeps its previous
				// points and counts.
				if (fstream != null && fstream.Length > 0)
				{
					r1 = new StreamReader(fstream);
					buf = new PointF[BreakerData.MAX_PATTERN_SIZE];
					if (buf != null)
					{
						string str;
						// The first two lines are treated as headers and discarded unread.
						for (i = 0; i < 2; i++)
							str = r1.ReadLine();
						i = 0;
						j = 0;
						// Each line supplies the max curve point (first pair) and the min curve
						// point (second pair). A line with fewer pairs yields (−1, −1) for the
						// missing point. More than MAX_PATTERN_SIZE pairs on a line makes
						// SplitPointData throw, which ends up in the catch below.
						while ((str = r1.ReadLine()) != null)
						{
							k = SplitPointData(str, buf);
							if (j < BreakerData.MAX_DATA_SIZE)
							{
								if (k > 0)
									m_Breaker.data2.maxpoints[0, j] = buf[0];
								else
									m_Breaker.data2.maxpoints[0, j] = new PointF(-1.0F, -1.0F);
								// A point whose X or Y is −1 (missing or unparsable) does not
								// advance the count, so the next line overwrites that slot. For
								// example, the line "10,5,abc,2" stores max (10, 5) and advances
								// j. It writes min (−1, 2) and does not advance i.
								if (m_Breaker.data2.maxpoints[0, j].X != -1.0F && m_Breaker.data2.maxpoints[0, j].Y != -1.0F)
									j++;
							}
							if (i < BreakerData.MAX_DATA_SIZE)
							{
								if (k > 1)
									m_Breaker.data2.minpoints[0, i] = buf[1];
								else
									m_Breaker.data2.minpoints[0, i] = new PointF(-1.0F, -1.0F);
								if (m_Breaker.data2.minpoints[0, i].X != -1.0F && m_Breaker.data2.minpoints[0, i].Y != -1.0F)
									i++;
							}
							// Stops reading once both arrays are full; if only one is full,
							// reading continues for the other.
							if (i >= BreakerData.MAX_DATA_SIZE && j >= BreakerData.MAX_DATA_SIZE)
								break;
						}
						// The counts are the numbers of valid points kept. A file with only header
						// lines gives 0 for both.
						m_Breaker.data2.mincount[0] = i;
						m_Breaker.data2.maxcount[0] = j;
						Breaker.SortPointArray(ref m_Breaker, 0);
						Breaker.SortPointArray(ref m_Breaker, 1);
						Breaker.MakeMiddlePointArray(ref m_Breaker);
						// Reaching the limit exactly also shows this message. Lines after the
						// limit are not read, and lines that only fed an already full array are
						// dropped from that array.
						if (i >= BreakerData.MAX_DATA_SIZE || j >= BreakerData.MAX_DATA_SIZE)
						{
							MessageBox.Show(Main.ResManager.GetString("MB_CSV_COUNTEXCEED"));
						}
					}
				}
			}
			catch (Exception e)
			{
				// Open, read, split and the Breaker helper calls all report failures here, after
				// which the caller leaves the dialog unsaved.
				MessageBox.Show(e.Message);
				result = 1;
			}
			finally
			{
				if (r != null)
					r.Close();
				
				if (fstream != null)
					fstream.Close();
			}
	
			return result;
		}

		/// <summary>
		/// Fills points from a comma-separated line, with even fields as X and odd fields as Y, and
		/// returns the number of complete pairs. Unparsable fields become −1.
		/// </summary>
		private int SplitPointData(string str, PointF[] points)
		{
			int i;
			int r = 0;
			string[] separators = new string[1] {","};
			// StringSplitOptions.None keeps empty fields, so ",5" gives X = −1 and Y = 5. An empty
			// line gives one empty field, which yields X = −1 and a return value of 0.
			string[] fields = str.Split(separators, StringSplitOptions.None);

			r = fields.Length;

			for (i = 0; i < r; i++)
			{
				// Fields go to slot i/2: fields 0 and 1 fill points[0], fields 2 and 3 fill
				// points[1]. The caller reuses the same buffer, so slots not written on this line
				// keep values from earlier lines.
				if (i % 2 == 0)
				{
					try
					{
						points[i/2].X = Convert.ToSingle(fields[i]);
					}
					catch (Exception e)
					{
						points[i/2].X = -1.0F;
					}
				}
				else
				{
					try
					{
						points[i / 2].Y = Convert.ToSingle(fields[i]);
					}
					catch (Exception e)
					{
						points[i / 2].Y = -1.0F;
					}
				}
			}

			// Integer division drops a trailing unpaired X. For "1,2,3", points[1].X is set to 3
			// but the return value is 1.
			return (r / 2);
		}
	}
}
