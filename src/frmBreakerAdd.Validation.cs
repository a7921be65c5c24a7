/*
 * Checks the breaker add form's inputs and handles the buttons that open sub-dialogs for the
 * rated-current, ICT, magnetic and thermal value lists. Each saved list is copied into the combo
 * box that shows it and into the working breaker object m_tmpBreaker. CheckValid runs a fixed
 * sequence of checks chosen by m_tmpBreaker.type and subtype, and it stops at the first failure by
 * showing a resource-string message and focusing the control. Each dialog handler seeds its dialog
 * from the current count and array, shows it modally, and refills the combo and arrays only when
 * the dialog reports SavedState with a non-negative Count. For type 1 subtypes 14–15, btnICT_Click
 * keeps the per-ICT pattern arrays in data1 sized to the ICT list, and btnIn_Click edits the
 * pattern of the selected ICT.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// 遮断器データ追加画面
/// </summary>

namespace Temcurve
{
    public partial class frmBreakerAdd : Form
    {
        #region [定　義]

        /// <summary>
        /// 入力内容の妥当性確認
        /// </summary>
        private bool CheckValid(
            )
        {
            // Returns true only when every check that applies to the current type and subtype
            // passes. The first failing check shows its message, moves focus to the control at
            // fault and returns false, so later checks never run. A SelectedIndex of -1 means no
            // list entry is chosen.
            if (cmbBreakerType.SelectedIndex == -1)
            {
                //入力された遮断器のタイプが存在しません。
                MessageBox.Show(Main.ResManager.GetString("MB_BREAKERTYPE_WRONG"));
                cmbBreakerType.Focus();
                return false;
            }

            // The sub-type combo is checked only for breaker-type list positions 0 to 4. At
            // position 5 or above it is not checked at all, whatever it holds.
            if (cmbBreakerType.SelectedIndex < 5)
            {
                if (cmbBreakerSubType.SelectedIndex == -1)
                {
                    //入力された遮断器のサブタイプが存在しません。
                    MessageBox.Show(Main.ResManager.GetString("MB_BREAKERSUBTYPE_WRONG"));
                    cmbBreakerSubType.Focus();
                    return false;
                }
            }

            // Only an exactly empty string fails here. A name made only of spaces passes this
            // check.
            if (txtBreakerName.Text == "")
            {
                //遮断器名が入力されていません。
                MessageBox.Show(Main.ResManager.GetString("MB_BREAKERNAME_EMPTY"));
                txtBreakerName.Focus();
                return false;
            }

            // From here on the checks read m_tmpBreaker.type and subtype rather than the combo
            // boxes. Type 0 with subtype 4 or above needs both the min and max rated-current
            // texts. The text is not parsed, so any non-empty value passes.
            if ((m_tmpBreaker.type == 0 && (m_tmpBreaker.subtype >= 4)))
            {
                if (txtMin.Text == "" || txtMax.Text == "")
                {
                    //定格電流の内容が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_RATEDCURRENT_EMPTY"));
                    txtMin.Focus();
                    return false;
                }
            }

            // The ICT list is required for type 0 subtypes 0–3 and for type 1 except subtypes 4,
            // 5, 10–13, 16 and 17. For example, type 1 subtype 14 is checked here and subtype 16
            // is not.
            if ((m_tmpBreaker.type == 0 &&
                 (m_tmpBreaker.subtype <= 3)) ||
                (m_tmpBreaker.type == 1 &&
                 m_tmpBreaker.subtype != 4 &&
                 m_tmpBreaker.subtype != 5 &&
                 m_tmpBreaker.subtype != 10 &&
                 m_tmpBreaker.subtype != 11 && 
                 m_tmpBreaker.subtype != 12 && 
                 m_tmpBreaker.subtype != 13 &&
                 m_tmpBreaker.subtype != 16 &&
                 m_tmpBreaker.subtype != 17))
            {
                // An empty list and a missing selection give different messages. Items.Count <= 0
                // means no values were saved through btnICT_Click. SelectedIndex -1 means values
                // exist but none is chosen.
                if (cmbICT.Items.Count <= 0)
                {
                    //定格電流の内容が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_RATEDCURRENT_EMPTY"));
                    cmbICT.Focus();
                    return false;
                }
                if (cmbICT.SelectedIndex == -1)
                {
                    //定格電流の内容を正しく読み取ることができませんでした。
                    MessageBox.Show(Main.ResManager.GetString("MB_RATEDCURRENT_INDEXWRONG"));
                    cmbICT.Focus();
                    return false;
                }
            }

            // Because && binds tighter than ||, this reads as (type 1 and subtype neither 8 nor 9)
            // or type 2, 3 or 5. Type 0 and type 4 never enter this block.
            if (m_tmpBreaker.type == 1 && m_tmpBreaker.subtype != 8 && m_tmpBreaker.subtype != 9 ||
                m_tmpBreaker.type == 2 ||
                m_tmpBreaker.type == 3 ||
                m_tmpBreaker.type == 5)
            {
                if (cmbIn.Items.Count <= 0)
                {
                    //定格電流の内容が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_RATEDCURRENT_EMPTY"));
                    cmbIn.Focus();
                    return false;
                }
                if (cmbIn.SelectedIndex == -1)
                {
                    //定格電流の内容を正しく読み取ることができませんでした。
                    MessageBox.Show(Main.ResManager.GetString("MB_RATEDCURRENT_INDEXWRONG"));
                    cmbIn.Focus();
                    return false;
                }
            }

            // Type 1 subtypes 14–15 keep a separate rated-current pattern for each ICT value in
            // data1. Each of the first Ict_Count ICT entries must hold at least one pattern value,
            // and the message names the ICT value whose pattern is empty.
            if (m_tmpBreaker.type == 1 && m_tmpBreaker.subtype >= 14 && m_tmpBreaker.subtype <= 15)
            {
                for (int i = 0; i < m_tmpBreaker.Ict_Count; ++i)
                {
                    // Reads the per-ICT arrays that btnICT_Click or btnIn_Click allocate for these
                    // subtypes.
                    if (m_tmpBreaker.data1.Ict_In_Count[i] == 0)
                    {
                        // 定格電流[Ict = {0}] 用の遮断器パターンを入力してください。
                        MessageBox.Show(String.Format(Main.ResManager.GetString("MB_IN_DATA_EMPTY"), m_tmpBreaker.Ict[i]));
                        cmbIn.Focus();
                        return false;
                    }

                    // btnICT_Click gives a newly added ICT slot an index of -1, and that value is
                    // reset to 0 here. The write happens as soon as the slot is reached, even when
                    // a later check then fails.
                    if (m_tmpBreaker.data1.Ict_In_DI[i] == -1)
                    {
                        m_tmpBreaker.data1.Ict_In_DI[i] = 0;
                    }
                }
            }

            // 計算式入力チェック
            if (m_bIsFormulated && m_tmpBreaker.type != 4)
            {
                // I1
                if (chkProperty1.Checked)
                {
                    // The formula checks run only when m_bIsFormulated is set and type is not 4,
                    // and each group I1–I4 is checked only if its checkbox is ticked. For I1, type
                    // 1 subtypes 11–13 skip the I1 combo checks but still go through the T1 checks
                    // in the final branch below.
                    if (!(m_tmpBreaker.type == 1 && (m_tmpBreaker.subtype >= 11 && m_tmpBreaker.subtype <= 13)))
                    {
                        if (cmbI1.Items.Count <= 0)
                        {
                            //I1特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_I1_EMPTY"));
                            cmbI1.Focus();
                            return false;
                        }
                        if (cmbI1.SelectedIndex == -1)
                        {
                            //I1特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_I1_INDEXWRONG"));
                            cmbI1.Focus();
                            return false;
                        }
                    }

                    // 電子式かどうかを判定
                    if (m_tmpBreaker.type == 1 && m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5)
                    {
                        // The dial-number selection sets how many LT F combos need a selection:
                        // index n requires cmbLTF1 through cmbLTF(n+1), up to seven. For example,
                        // index 2 checks F1, F2 and F3, and -1 checks none. These combos are only
                        // tested for a selection, not for having items.
                        if (cmbDialNum.SelectedIndex >= 0)
                        {
                            if (cmbLTF1.SelectedIndex == -1)
                            {
                                //F1特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F1_INDEXWRONG"));
                                cmbLTF1.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 1)
                        {
                            if (cmbLTF2.SelectedIndex == -1)
                            {
                                //F2特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F2_INDEXWRONG"));
                                cmbLTF2.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 2)
                        {
                            if (cmbLTF3.SelectedIndex == -1)
                            {
                                //F3特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F3_INDEXWRONG"));
                                cmbLTF3.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 3)
                        {
                            if (cmbLTF4.SelectedIndex == -1)
                            {
                                //F4特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F4_INDEXWRONG"));
                                cmbLTF4.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 4)
                        {
                            if (cmbLTF5.SelectedIndex == -1)
                            {
                                //F5特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F5_INDEXWRONG"));
                                cmbLTF5.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 5)
                        {
                            if (cmbLTF6.SelectedIndex == -1)
                            {
                                //F6特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F6_INDEXWRONG"));
                                cmbLTF6.Focus();
                                return false;
                            }
                        }
                        if (cmbDialNum.SelectedIndex >= 6)
                        {
                            if (cmbLTF7.SelectedIndex == -1)
                            {
                                //F7特性の内容を正しく読み取ることができませんでした。
                                MessageBox.Show(Main.ResManager.GetString("MB_F7_INDEXWRONG"));
                                cmbLTF7.Focus();
                                return false;
                            }
                        }
                    }
                    else if (m_tmpBreaker.type == 1 && m_tmpBreaker.subtype >= 14 && m_tmpBreaker.subtype <= 15)
                    {
                        // Type 1 subtypes 14–15 check the T0 and TR combos instead of T1. Each
                        // needs items first and then a selection.
                        if (cmbTr0.Items.Count <= 0)
                        {
                            //T0特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_T0_EMPTY"));
                            cmbTr0.Focus();
                            return false;
                        }
                        if (cmbTr0.SelectedIndex == -1)
                        {
                            //T0特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_T0_INDEXWRONG"));
                            cmbTr0.Focus();
                            return false;
                        }

                        if (cmbTrp.Items.Count <= 0)
                        {
                            //TR特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_TR_EMPTY"));
                            cmbTrp.Focus();
                            return false;
                        }
                        if (cmbTrp.SelectedIndex == -1)
                        {
                            //TR特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_TR_INDEXWRONG"));
                            cmbTrp.Focus();
                            return false;
                        }
                    }
                    else 
                    {
                        // Every other type that reaches this point needs a T1 list with a
                        // selection, including type 1 subtypes 11–13, which skipped the I1 combo.
                        if (cmbT1.Items.Count <= 0)
                        {
                            //T1特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_T1_EMPTY"));
                            cmbT1.Focus();
                            return false;
                        }
                        if (cmbT1.SelectedIndex == -1)
                        {
                            //T1特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_T1_INDEXWRONG"));
                            cmbT1.Focus();
                            return false;
                        }
                    }
                }
                // I2
                if (chkProperty2.Checked)
                {
                    // All four I2/T2 checks are skipped for type 1 subtypes 2–5, so for those the
                    // ticked I2 group always passes. Other types need items and a selection in
                    // both cmbI2 and cmbT2, checked in that order.
                    if (cmbI2.Items.Count <= 0)
                    {
                        // 電子式かどうかを判定 
                        if (!(m_tmpBreaker.type == 1 &&
                              (m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5)))
                        {
                            //I2特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_I2_EMPTY"));
                            cmbI2.Focus();
                            return false;
                        }
                    }
                    if (cmbI2.SelectedIndex == -1)
                    {
                        // 電子式かどうかを判定 
                        if (!(m_tmpBreaker.type == 1 &&
                              (m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5)))
                        {
                            //I2特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_I2_INDEXWRONG"));
                            cmbI2.Focus();
                            return false;
                        }
                    }
                    if (cmbT2.Items.Count <= 0)
                    {
                        // 電子式かどうかを判定 
                        if (!(m_tmpBreaker.type == 1 &&
                              (m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5)))
                        {
                            //T2特性の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_T2_EMPTY"));
                            cmbT2.Focus();
                            return false;
                        }
                    }
                    if (cmbT2.SelectedIndex == -1)
                    {
                        // 電子式かどうかを判定 
                        if (!(m_tmpBreaker.type == 1 &&
                              (m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5)))
                        {
                            //T2特性の内容を正しく読み取ることができませんでした。
                            MessageBox.Show(Main.ResManager.GetString("MB_T2_INDEXWRONG"));
                            cmbT2.Focus();
                            return false;
                        }
                    }
                }
                // I3
                if (chkProperty3.Checked)
                {
                    if (cmbI3.Items.Count <= 0)
                    {
                        //I3特性の内容が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_I3_EMPTY"));
                        cmbI3.Focus();
                        return false;
                    }
                    if (cmbI3.SelectedIndex == -1)
                    {
                        //I3特性の内容を正しく読み取ることができませんでした。
                        MessageBox.Show(Main.ResManager.GetString("MB_I3_INDEXWRONG"));
                        cmbI3.Focus();
                        return false;
                    }

                    // Type 1 subtypes 2–5 also need non-empty I3Max text, checked after the I3
                    // combo passes.
                    if (m_tmpBreaker.type == 1 && (m_tmpBreaker.subtype >= 2 && m_tmpBreaker.subtype <= 5))
                    {
                        if (txtI3Max.Text == "")
                        {
                            //I3Max設定値の内容が入力されていません。
                            MessageBox.Show(Main.ResManager.GetString("MB_I3MAX_EMPTY"));
                            txtI3Max.Focus();
                            return false;
                        }
                    }
                }

                // I4
                if (chkProperty4.Checked)
                {
                    // I4 runs the same items-then-selection checks on cmbI4 and then cmbT4,
                    // whatever the type.
                    if (cmbI4.Items.Count <= 0)
                    {
                        //I4特性の内容が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_I4_EMPTY"));
                        cmbI4.Focus();
                        return false;
                    }
                    if (cmbI4.SelectedIndex == -1)
                    {
                        //I4特性の内容を正しく読み取ることができませんでした。
                        MessageBox.Show(Main.ResManager.GetString("MB_I4_INDEXWRONG"));
                        cmbI4.Focus();
                        return false;
                    }
                    if (cmbT4.Items.Count <= 0)
                    {
                        //T4特性の内容が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_T4_EMPTY"));
                        cmbT4.Focus();
                        return false;
                    }
                    if (cmbT4.SelectedIndex == -1)
                    {
                        //T4特性の内容を正しく読み取ることができませんでした。
                        MessageBox.Show(Main.ResManager.GetString("MB_T4_INDEXWRONG"));
                        cmbT4.Focus();
                        return false;
                    }
                }
            }
            // 遮断器-SGRの定義を行います。
            if (m_tmpBreaker.type == 4 && m_tmpBreaker.subtype != 2)
            {
                // Type 4 is left out of the formula checks and validated here instead. For every
                // subtype except 2, Minimum and Maximum each need items and a selection.
                if (cmbMinimum.Items.Count <= 0)
                {
                    //Minimumの値が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_MINIMUM_EMPTY"));
                    cmbMinimum.Focus();
                    return false;
                }
                if (cmbMinimum.SelectedIndex == -1)
                {
                    //Minimumの値が正しく読み取ることができませんでした。
                    MessageBox.Show(Main.ResManager.GetString("MB_MINIMUM_INDEXWRONG"));
                    cmbMinimum.Focus();
                    return false;
                }
                if (cmbMaximum.Items.Count <= 0)
                {
                    //Maximumの値が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_MAXIMUM_EMPTY"));
                    cmbMaximum.Focus();
                    return false;
                }
                if (cmbMaximum.SelectedIndex == -1)
                {
                    //Maximumの値が正しく読み取ることができませんでした。
                    MessageBox.Show(Main.ResManager.GetString("MB_MAXIMUM_INDEXWRONG"));
                    cmbMaximum.Focus();
                    return false;
                }
                // Subtype 0 also requires all six range texts: current multiple min, max and step,
                // then time min, max and step. Only emptiness is tested here, not numeric content
                // or their order.
                if (m_tmpBreaker.subtype == 0)
                {
                    if (txtMinIM.Text == "")
                    {
                        //電流値（倍数） 最小値の値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_CURRENTMULTI_MIN_EMPTY"));
                        txtMinIM.Focus();
                        return false;
                    }
                    if (txtMaxIM.Text == "")
                    {
                        //電流値（倍数） 最大値の値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_CURRENTMULTI_MAX_EMPTY"));
                        txtMaxIM.Focus();
                        return false;
                    }
                    if (txtIMStep.Text == "")
                    {
                        //電流値（倍数） ステップの値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_CURRENTMULTI_STEP_EMPTY"));
                        txtIMStep.Focus();
                        return false;
                    }
                    if (txtMinTM.Text == "")
                    {
                        //時間値（秒） 最小値の値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_TIMEMULTI_MIN_EMPTY"));
                        txtMinTM.Focus();
                        return false;
                    }
                    if (txtMaxTM.Text == "")
                    {
                        //時間値（秒） 最大値の値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_TIMEMULTI_MAX_EMPTY"));
                        txtMaxTM.Focus();
                        return false;
                    }
                    if (txtTMStep.Text == "")
                    {
                        //時間値（秒） ステップの値が入力されていません。
                        MessageBox.Show(Main.ResManager.GetString("MB_TIMEMULTI_STEP_EMPTY"));
                        txtTMStep.Focus();
                        return false;
                    }
                }
            }

            // Type 4 subtype 2 only needs the three OCR-2 lists to have items. Unlike the other
            // combos, no selection is required.
            if (m_tmpBreaker.type == 4 && m_tmpBreaker.subtype == 2)
            {
                if (cmbOCR2Hito.Items.Count == 0)
                {
                    //ＯＣＲ－２瞬時の値が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_OCR2_HITO_EMPTY"));
                    cmbOCR2Hito.Focus();
                    return false;
                }
                if (cmbOCR2Seitei.Items.Count == 0)
                {
                    //ＯＣＲ－２整定値の値が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_OCR2_SEITEI_EMPTY"));
                    cmbOCR2Seitei.Focus();
                    return false;
                }
                if (cmbOCR2Step.Items.Count == 0)
                {
                    //ＯＣＲ－２整定ステップ値の値が入力されていません。
                    MessageBox.Show(Main.ResManager.GetString("MB_OCR2_STEP_EMPTY"));
                    cmbOCR2Step.Focus();
                    return false;
                }
            }

            // Reached only when no applicable check returned false.
            return true;
        }
        
        #region [入力領域を表示ボタン肯定時処理(I：定格電流/ICT：定格電流用変流器)]

        /// <summary>
        /// 入力領域を表示ボタン肯定時処理
        /// </summary>
        private void btnIn_Click(
            object sender, 
            EventArgs e
            )
        {
            // Declared as the base Form so that one variable can hold whichever dialog the branch
            // below creates. The single Dispose at the end then releases it.
            Form oWindow;

            // Type 1 subtypes 14–15 edit the pattern of the currently selected ICT, not the shared
            // In list, so an ICT value must be present before the dialog opens.
            if (m_tmpBreaker.type == 1 &&
                m_tmpBreaker.subtype >= 14 && m_tmpBreaker.subtype <= 15)
            {
                // 定格電流用変流器が空の場合、警告を出し終了する。
                if (string.IsNullOrEmpty(cmbICT.Text))
                {
                    //ＩＣＴが空です。
                    MessageBox.Show(Main.ResManager.GetString("MB_ICT_EMPTY"));
                    cmbICT.Focus();
                    return;
                }

                // Besides the selected ICT's current pattern, this dialog also gets the type, the
                // subtype, the constant 2 and the ICT text parsed by Convert.ToSingle. That call
                // throws FormatException when the text is not a number.
                oWindow = new frmParamAreaWithAuto();
                // 選択したＩＣＴのインデックス
                int nIctIndex = cmbICT.SelectedIndex;
                // INのパターンを格納する配列を初期化
                if (m_tmpBreaker.data1.Ict_In_Count == null)
                {
                    // The four per-ICT arrays are created together with MAX_DATA_SIZE slots,
                    // indexed by ICT position. Only Ict_In_Count is tested, so the four are
                    // handled as a group that exists or doesn't.
                    m_tmpBreaker.data1.Ict_In_Count = new int[BreakerData.MAX_DATA_SIZE];
                    m_tmpBreaker.data1.Ict_In_DI = new int[BreakerData.MAX_DATA_SIZE];
                    m_tmpBreaker.data1.Ict_Ibc = new int[BreakerData.MAX_DATA_SIZE];
                    m_tmpBreaker.data1.Ict_In = new float[BreakerData.MAX_DATA_SIZE][];
                }

                ((frmParamAreaWithAuto)oWindow).InitializeControls(
                    m_tmpBreaker.data1.Ict_In_Count[nIctIndex],
                    m_tmpBreaker.data1.Ict_In[nIctIndex],
                    m_tmpBreaker.type,
                    m_tmpBreaker.subtype,
                    2,
                    Convert.ToSingle(cmbICT.Text)
                    );

                oWindow.ShowDialog();

                // Results are copied only when the dialog reports SavedState. Closing without
                // saving leaves cmbIn and the stored pattern unchanged.
                if (((frmParamAreaWithAuto)oWindow).SavedState && ((frmParamAreaWithAuto)oWindow).Count >= 0)
                {
                    // An exception during the copy is caught and ignored, which leaves cmbIn and
                    // the arrays as far as they were filled.
                    try
                    {
                        cmbIn.Items.Clear();
                        m_tmpBreaker.data1.Ict_In_Count[nIctIndex] = ((frmParamAreaWithAuto)oWindow).Count;
                        // A fresh MAX_PATTERN_SIZE array replaces this ICT's pattern, so no values
                        // from a longer earlier pattern stay behind. cmbIn then shows only the
                        // selected ICT's pattern.
                        m_tmpBreaker.data1.Ict_In[nIctIndex] = new float[BreakerData.MAX_PATTERN_SIZE];
                        for (int i = 0; i < ((frmParamAreaWithAuto)oWindow).Count; ++i)
                        {
                            cmbIn.Items.Add(((frmParamAreaWithAuto)oWindow).Values[i]);
                            m_tmpBreaker.data1.Ict_In[nIctIndex][i] = ((frmParamAreaWithAuto)oWindow).Values[i];
                        }

                        // Selecting the first entry satisfies CheckValid's selection test after a
                        // save. When Count is 0 the combo stays empty and CheckValid reports that
                        // instead.
                        if (((frmParamAreaWithAuto)oWindow).Count > 0)
                        {
                            cmbIn.SelectedIndex = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (m_tmpBreaker.type == 1 && m_tmpBreaker.subtype >= 16 && m_tmpBreaker.subtype <= 17)
            {
                // Subtypes 16–17 use the auto dialog on the shared In list only. The In array is
                // reused in place, so entries past the new In_Count keep their old values but are
                // no longer counted.
                oWindow = new frmParamAreaWithAuto();
                ((frmParamAreaWithAuto)oWindow).InitializeControls(m_tmpBreaker.In_Count, m_tmpBreaker.In);
                oWindow.ShowDialog();

                if (((frmParamAreaWithAuto)oWindow).SavedState && ((frmParamAreaWithAuto)oWindow).Count >= 0)
                {
                    try
                    {
                        cmbIn.Items.Clear();
                        m_tmpBreaker.In_Count = ((frmParamAreaWithAuto)oWindow).Count;
                        for (int i = 0; i < ((frmParamAreaWithAuto)oWindow).Count; ++i)
                        {
                            cmbIn.Items.Add(((frmParamAreaWithAuto)oWindow).Values[i]);
                            m_tmpBreaker.In[i] = ((frmParamAreaWithAuto)oWindow).Values[i];
                        }

                        if (((frmParamAreaWithAuto)oWindow).Count > 0)
                        {
                            cmbIn.SelectedIndex = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                // Every other type uses the plain parameter dialog on the shared In list, with the
                // same save-then-refill steps as above.
                oWindow = new frmParamArea();
                ((frmParamArea)oWindow).InitializeControls(m_tmpBreaker.In_Count, m_tmpBreaker.In);
                oWindow.ShowDialog();

                if (((frmParamArea)oWindow).SavedState && ((frmParamArea)oWindow).Count >= 0)
                {
                    try
                    {
                        cmbIn.Items.Clear();
                        m_tmpBreaker.In_Count = ((frmParamArea)oWindow).Count;
                        for (int i = 0; i < ((frmParamArea)oWindow).Count; ++i)
                        {
                            cmbIn.Items.Add(((frmParamArea)oWindow).Values[i]);
                            m_tmpBreaker.In[i] = ((frmParamArea)oWindow).Values[i];
                        }

                        if (((frmParamArea)oWindow).Count > 0)
                        {
                            cmbIn.SelectedIndex = 0;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Runs on every path except the empty-ICT return, which happens before any dialog is
            // created.
            oWindow.Dispose();
        }
        /// <summary>
        /// 入力領域を表示ボタン肯定時処理
        /// </summary>
        private void btnICT_Click(
            object sender, 
            EventArgs e
            )
        {
            frmParamArea oWindow;

            oWindow = new frmParamArea();
            // Seeds the dialog with the current ICT count and values. ShowDialog blocks until the
            // dialog closes.
            oWindow.InitializeControls(m_tmpBreaker.Ict_Count, m_tmpBreaker.Ict);
            oWindow.ShowDialog();

            // Saves the count from before the edit so that pattern slots for ICT entries dropped
            // by a shorter list can be reset below. For example, going from 5 entries to 3 resets
            // slots 3 and 4.
            int oldIctSize = m_tmpBreaker.Ict_Count;
            
            if (oWindow.SavedState && oWindow.Count >= 0)
            {
                // Unlike the other dialog handlers, an exception here is logged through
                // LogUtils.Error rather than ignored.
                try
                {
                    cmbICT.Items.Clear();
                    m_tmpBreaker.Ict_Count = oWindow.Count;
                    for (int i = 0; i < oWindow.Count; ++i)
                    {
                        cmbICT.Items.Add(oWindow.Values[i]);
                        m_tmpBreaker.Ict[i] = oWindow.Values[i];
                    }

                    if (oWindow.Count > 0)
                    {
                        cmbICT.SelectedIndex = 0;
                    }
                    // Only type 1 subtypes 14–15 keep per-ICT patterns, so only they resize the
                    // data1 arrays to the new list. SelectedIndex was already set above, before
                    // this resizing. For that reason cmbICT_SelectedIndexChanged is called
                    // directly at the end, once the arrays match the new ICT count.
                    if (m_tmpBreaker.type == 1 &&
                        m_tmpBreaker.subtype >= 14 && m_tmpBreaker.subtype <= 15)
                    {
                        // 定格電流用変流器のサイズを変更更新
                        m_tmpBreaker.data1.Ict_Count = m_tmpBreaker.Ict_Count;
                        // INのパターンを同時に対応する時、INを格納する配列を作る
                        if (m_tmpBreaker.data1.Ict_In_Count == null)
                        {
                            m_tmpBreaker.data1.Ict_In_Count = new int[BreakerData.MAX_DATA_SIZE];
                            m_tmpBreaker.data1.Ict_In_DI = new int[BreakerData.MAX_DATA_SIZE];
                            m_tmpBreaker.data1.Ict_Ibc = new int[BreakerData.MAX_DATA_SIZE];
                            m_tmpBreaker.data1.Ict_In = new float[BreakerData.MAX_DATA_SIZE][];
                        }
                        // A slot with no pattern yet starts empty: count 0, a blank
                        // MAX_PATTERN_SIZE array, index -1 (later set to 0 by CheckValid) and Ibc
                        // 3. A slot that already has a pattern keeps it, even if the ICT value at
                        // that position changed.
                        for (int i = 0; i < m_tmpBreaker.Ict_Count; ++i)
                        {
                            if (m_tmpBreaker.data1.Ict_In[i] == null)
                            {
                                m_tmpBreaker.data1.Ict_In_Count[i] = 0;
                                m_tmpBreaker.data1.Ict_In[i] = new float[BreakerData.MAX_PATTERN_SIZE];
                                m_tmpBreaker.data1.Ict_In_DI[i] = -1;
                                m_tmpBreaker.data1.Ict_Ibc[i] = 3;
                            }
                        }
                        // Slots past the new count get count 0, index -1 and Ibc -1, and their
                        // pattern is set to null. If the list grows again, the null makes the loop
                        // above treat the slot as new.
                        for (int i = m_tmpBreaker.Ict_Count; i < oldIctSize; ++i)
                        {
                            m_tmpBreaker.data1.Ict_In_Count[i] = 0;
                            m_tmpBreaker.data1.Ict_In[i] = null;
                            m_tmpBreaker.data1.Ict_In_DI[i] = -1;
                            m_tmpBreaker.data1.Ict_Ibc[i] = -1;
                        }
                        // 選択肢 Ictから定格電流INのパターン数を再取得
                        cmbICT_SelectedIndexChanged(cmbICT, null);
                    }
                }
                catch (Exception ex) { LogUtils.Error(ex); }
            }
            // The dialog is disposed whether or not its values were saved.
            oWindow.Dispose();
        }
        #endregion
        
        #region "CSV Fileを選択した時"
        /// <summary>
        /// This handler and the hand-input one set the same three controls in opposite states. The
        /// file name box and browse button are enabled only for CSV input, and the hand-input
        /// button only for hand input.
        /// </summary>
        private void rdbCSV_OnCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbCSV.Checked == true)//データはCSVファイルの選択
            {
                txtFileName.Enabled = true;
                btnBrowse.Enabled = true;
                btnHandInput.Enabled = false;
            }
            else
            {
                txtFileName.Enabled = false;
                btnBrowse.Enabled = false;
                btnHandInput.Enabled = true;
            }
        }
        #endregion

        #region "手入力を選択した時"
        /// <summary>
        /// If both radio buttons share a group, one click fires both handlers. Both then leave the
        /// controls in the same state, whichever runs first.
        /// </summary>
        private void rdbHandInput_OnCheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdbHandInput.Checked == true)//データは手入力の選択
            {
                txtFileName.Enabled = false;
                btnBrowse.Enabled = false;
                btnHandInput.Enabled = true;
            }
            else
            {
                txtFileName.Enabled = true;
                btnBrowse.Enabled = true;
                btnHandInput.Enabled = false;
            }
        }
        #endregion

        #region "[ファイル選択ボタン]"
        /// <summary>
        /// Only the chosen path is stored in txtFileName; the file is not opened or read here.
        /// Multiselect is off, so FileNames[0] is the single selected file.
        /// </summary>
        private void btnBrowse_OnClick(
            object sender, 
            System.EventArgs e
            )
        {
            //OpenFileDialogクラスのインスタンスを作成
            OpenFileDialog ofd = new OpenFileDialog();

            //はじめに表示されるフォルダを指定する
            ofd.InitialDirectory = "";
            //[ファイルの種類]に表示される選択肢を指定する
            ofd.Filter = "CSV Files (*.csv)|*.csv";
            //[ファイルの種類]ではじめに選択されるものを指定する
            ofd.FilterIndex = 1;
            //複数項目を選択できない状態にする
            ofd.Multiselect = false;
            //ダイアログボックスを閉じる前に現在のディレクトリを復元する
            ofd.RestoreDirectory = true;
            //ダイアログを表示する
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき、選択されたファイル名を表示する
                txtFileName.Text = ofd.FileNames[0];
            }
        }
        #endregion

        #region "[手入力ボタン]"
        private void btnHandInput_OnClick(
            object sender, 
            System.EventArgs e
            )
        {
            // The hand-input form receives m_tmpBreaker itself.
            frmHandInput oForm = new frmHandInput(m_tmpBreaker);

            oForm.ShowDialog();

            // data2 is cloned back from the form only when it reports SavedState. Closing without
            // saving leaves m_tmpBreaker.data2 as it was.
            if (oForm.SavedState)
            {
                m_tmpBreaker.data2.clone(oForm.Data.data2);
            }
            oForm.Dispose();
        }
        #endregion

        #region [電磁式特性パラメータボタン]
        /// <summary>
        /// 電磁式特性パラメータボタン押下時処
        /// </summary>
        private void btnMagnetic_OnClick(
            object sender, 
            System.EventArgs e
            )
        {
            frmParamArea_Magnetic wndMag = new frmParamArea_Magnetic();

            // The magnetic dialog edits the parallel I3 arrays of value, min and max, plus one
            // I3_Type for the whole list. Its Values is two-dimensional, and columns 0, 1 and 2
            // feed I3, I3_mins and I3_maxs.
            wndMag.InitializeControls(
                m_tmpBreaker.data2.I3_Count,
                m_tmpBreaker.data2.I3,
                m_tmpBreaker.data2.I3_mins,
                m_tmpBreaker.data2.I3_maxs,
                m_tmpBreaker.data2.I3_Type);

            wndMag.ShowDialog();

            if (wndMag.SavedState &&
                wndMag.Count >= 0)
            {
                try
                {
                    // The returned type is stored before the loop because it decides how each row
                    // is shown in the combo.
                    m_tmpBreaker.data2.I3_Type = wndMag.Type;
                    cmbMagnetic.Items.Clear();
                    m_tmpBreaker.data2.I3_Count = wndMag.Count;
                    for (int i = 0; i < wndMag.Count; ++i)
                    {
                        // Type 0 lists the numeric value. Type 1 shows B, C or D for exactly 4.0,
                        // 7.5 and 15.0 and adds no entry for any other value. Other types add
                        // nothing to the combo. So the combo can hold fewer items than I3_Count,
                        // while the arrays still receive every row.
                        if (wndMag.Type == 0)
                        {
                            cmbMagnetic.Items.Add(wndMag.Values[i, 0]);
                        }
                        else if (wndMag.Type == 1)
                        {
                            if (wndMag.Values[i, 0] == 4.0f)
                            {
                                cmbMagnetic.Items.Add("B");
                            }
                            else if (wndMag.Values[i, 0] == 7.5f)
                            {
                                cmbMagnetic.Items.Add("C");
                            }
                            else if (wndMag.Values[i, 0] == 15.0f)
                            {
                                cmbMagnetic.Items.Add("D");
                            }
                        }
                        // The arrays are filled for every row whatever the display type, so the
                        // stored data follows Count rather than what the combo shows.
                        m_tmpBreaker.data2.I3[i] = wndMag.Values[i, 0];
                        m_tmpBreaker.data2.I3_mins[i] = wndMag.Values[i, 1];
                        m_tmpBreaker.data2.I3_maxs[i] = wndMag.Values[i, 2];
                    }
                    // Selects the first combo entry only when at least one row was returned.
                    if (wndMag.Count > 0)
                    {
                        cmbMagnetic.SelectedIndex = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
            wndMag.Dispose();
        }
        #endregion

        #region [熱動式特性パラメータボタン]

        /// <summary>
        /// 熱動式特性パラメータボタン押下時処
        /// </summary>
        private void btnThermal_OnClick(
            object sender, 
            System.EventArgs e
            )
        {
            frmParamArea oWindow;

            oWindow = new frmParamArea();
            // Thermal I1 values use the plain parameter dialog, seeded from the current data2.I1
            // count and array.
            oWindow.InitializeControls(m_tmpBreaker.data2.I1_Count, m_tmpBreaker.data2.I1);

            oWindow.ShowDialog();

            // On save, data2.I1 is overwritten in place up to the new count, and cmbThermal is
            // rebuilt with the first entry selected. Entries past the new count stay in the array
            // but are no longer counted.
            if (oWindow.SavedState && oWindow.Count >= 0)
            {
                try
                {
                    cmbThermal.Items.Clear();
                    m_tmpBreaker.data2.I1_Count = oWindow.Count;
                    for (int i = 0; i < oWindow.Count; ++i)
                    {
                        cmbThermal.Items.Add(oWindow.Values[i]);
                        m_tmpBreaker.data2.I1[i] = oWindow.Values[i];
                    }

                    if (oWindow.Count > 0)
                    {
                        cmbThermal.SelectedIndex = 0;
                    }
                }
                catch (Exception)  
                {
                }
            }
            // Released after the dialog closes, whether or not its values were copied.
            oWindow.Dispose();
        }
        #endregion

        #endregion
    }
}
