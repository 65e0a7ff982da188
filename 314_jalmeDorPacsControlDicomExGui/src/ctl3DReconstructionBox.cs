/*
 * Drives a 3D reconstruction view held in ViewBox from a panel of controls: eleven tissue panels,
 * each with opacity, gray value and color, plus paired slider and number boxes for two thresholds
 * and four lighting values. Each slider and its number box mirror each other, and the changed
 * value is forwarded to ViewBox or m_objControlInvoke. The shared flag m_blnIsLoadCompleted is
 * false while values are loaded in bulk, either from each panel's DefaultVO or from a preset file
 * picked through ViewBox.ReadparamBtn. While it is false, the threshold and lighting methods do
 * nothing. Other buttons pass straight to ViewBox operations, and the seed-point list is rebuilt
 * by splitting a text string that ViewBox fills in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 3D重建
    /// </summary>
    public partial class ctl3DReconstructionBox : UserControl
    {
        #region 初期化 成员变量

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void m_mthInitDefault()
        {
            // Marks a bulk load in progress. m_mthSetThresholdValue and
            // m_mthSetLightAndShadowValue return at once while this is false, and the finally
            // block sets it back to true.
            m_blnIsLoadCompleted = false;

            try
            {
                // Opacity for all eleven panels comes from each panel's own DefaultVO. The panel
                // order here (blood, kidney, liver 1, liver 2, vessel, tissue, soft tissue, skin,
                // clot, calcareous, bones) matches the row order that
                // m_btnReadParam_UserControlBtnClick reads from a preset file.
                m_uclBlood.CurrentTransparencyValue = this.m_uclBlood.DefaultVO.m_intOpacity;
                m_uclKidney.CurrentTransparencyValue = this.m_uclKidney.DefaultVO.m_intOpacity;
                m_uclLiver_1.CurrentTransparencyValue = this.m_uclLiver_1.DefaultVO.m_intOpacity;
                m_uclLiver_2.CurrentTransparencyValue = this.m_uclLiver_2.DefaultVO.m_intOpacity;
                m_uclBloodVessel.CurrentTransparencyValue = this.m_uclBloodVessel.DefaultVO.m_intOpacity;
                m_uclTissue.CurrentTransparencyValue = this.m_uclTissue.DefaultVO.m_intOpacity;
                m_uclSoftTissue.CurrentTransparencyValue = this.m_uclSoftTissue.DefaultVO.m_intOpacity;
                m_uclSkin.CurrentTransparencyValue = this.m_uclSkin.DefaultVO.m_intOpacity;
                m_uclClot.CurrentTransparencyValue = this.m_uclClot.DefaultVO.m_intOpacity;
                m_uclCalCareous.CurrentTransparencyValue = this.m_uclCalCareous.DefaultVO.m_intOpacity;
                m_uclBones.CurrentTransparencyValue = this.m_uclBones.DefaultVO.m_intOpacity;

                // Gray values come from the same DefaultVO objects and are set in the same panel
                // order as the opacities above.
                m_uclBlood.CurrentGrayValue = this.m_uclBlood.DefaultVO.m_intGrayScale;
                m_uclKidney.CurrentGrayValue = this.m_uclKidney.DefaultVO.m_intGrayScale;
                m_uclLiver_1.CurrentGrayValue = this.m_uclLiver_1.DefaultVO.m_intGrayScale;
                m_uclLiver_2.CurrentGrayValue = this.m_uclLiver_2.DefaultVO.m_intGrayScale;
                m_uclBloodVessel.CurrentGrayValue = this.m_uclBloodVessel.DefaultVO.m_intGrayScale;
                m_uclTissue.CurrentGrayValue = this.m_uclTissue.DefaultVO.m_intGrayScale;
                m_uclSoftTissue.CurrentGrayValue = this.m_uclSoftTissue.DefaultVO.m_intGrayScale;
                m_uclSkin.CurrentGrayValue = this.m_uclSkin.DefaultVO.m_intGrayScale;
                m_uclClot.CurrentGrayValue = this.m_uclClot.DefaultVO.m_intGrayScale;
                m_uclCalCareous.CurrentGrayValue = this.m_uclCalCareous.DefaultVO.m_intGrayScale;
                m_uclBones.CurrentGrayValue = this.m_uclBones.DefaultVO.m_intGrayScale;

                // Builds each panel color from three integer components of its DefaultVO.
                // Color.FromArgb throws ArgumentException for a component outside 0 to 255, which
                // skips the remaining panels and jumps to the catch block.
                m_uclBlood.PositionColor = Color.FromArgb(this.m_uclBlood.DefaultVO.m_intPixelR, this.m_uclBlood.DefaultVO.m_intPixelG, this.m_uclBlood.DefaultVO.m_intPixelB);
                m_uclKidney.PositionColor = Color.FromArgb(this.m_uclKidney.DefaultVO.m_intPixelR, this.m_uclKidney.DefaultVO.m_intPixelG, this.m_uclKidney.DefaultVO.m_intPixelB);
                m_uclLiver_1.PositionColor = Color.FromArgb(this.m_uclLiver_1.DefaultVO.m_intPixelR, this.m_uclLiver_1.DefaultVO.m_intPixelG, this.m_uclLiver_1.DefaultVO.m_intPixelB);
                m_uclLiver_2.PositionColor = Color.FromArgb(this.m_uclLiver_2.DefaultVO.m_intPixelR, this.m_uclLiver_2.DefaultVO.m_intPixelG, this.m_uclLiver_2.DefaultVO.m_intPixelB);
                m_uclBloodVessel.PositionColor = Color.FromArgb(this.m_uclBloodVessel.DefaultVO.m_intPixelR, this.m_uclBloodVessel.DefaultVO.m_intPixelG, this.m_uclBloodVessel.DefaultVO.m_intPixelB);
                m_uclTissue.PositionColor = Color.FromArgb(this.m_uclTissue.DefaultVO.m_intPixelR, this.m_uclTissue.DefaultVO.m_intPixelG, this.m_uclTissue.DefaultVO.m_intPixelB);
                m_uclSoftTissue.PositionColor = Color.FromArgb(this.m_uclSoftTissue.DefaultVO.m_intPixelR, this.m_uclSoftTissue.DefaultVO.m_intPixelG, this.m_uclSoftTissue.DefaultVO.m_intPixelB);
                m_uclSkin.PositionColor = Color.FromArgb(this.m_uclSkin.DefaultVO.m_intPixelR, this.m_uclSkin.DefaultVO.m_intPixelG, this.m_uclSkin.DefaultVO.m_intPixelB);
                m_uclClot.PositionColor = Color.FromArgb(this.m_uclClot.DefaultVO.m_intPixelR, this.m_uclClot.DefaultVO.m_intPixelG, this.m_uclClot.DefaultVO.m_intPixelB);
                m_uclCalCareous.PositionColor = Color.FromArgb(this.m_uclCalCareous.DefaultVO.m_intPixelR, this.m_uclCalCareous.DefaultVO.m_intPixelG, this.m_uclCalCareous.DefaultVO.m_intPixelB);
                m_uclBones.PositionColor = Color.FromArgb(this.m_uclBones.DefaultVO.m_intPixelR, this.m_uclBones.DefaultVO.m_intPixelG, this.m_uclBones.DefaultVO.m_intPixelB);

            }
            catch (Exception ex)
            {
                // A failure is only logged. Panels set before the failing line keep their new
                // values, and later panels keep their old ones.
                this.LogMsg.LogError("[InitDefault]" + ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the threshold and lighting controls never
                // stay disabled after a reset.
                m_blnIsLoadCompleted = true;
            }
        }
        #endregion

        #region 阈值 trackbar change

        /// <summary>
        /// 设置阈值
        /// </summary>
        /// <param name="p_intType">0 上限 1 下线</param>
        /// <param name="p_blnIsTrackBar">true 当前是用trackbar控件操作的 false 是用numericUpDown控件操作的</param>
        private void m_mthSetThresholdValue(int p_intType, bool p_blnIsTrackBar)
        {
            // Skips everything while a bulk load is running, so values pushed into these controls
            // during a load are not forwarded.
            if (this.m_blnIsLoadCompleted)
            {
                int intValue = 0;
                try
                {
                    // Type 0 is the pair m_tbaUpperThreshold / m_nudUpperThreshold, and type 1 is
                    // the pair m_tbaLowerThreshold / m_nudLowerThreshold. The boolean says which
                    // control of the pair holds the new value.
                    switch (p_intType)
                    {
                        case 0://上限
                            if (p_blnIsTrackBar)
                            {
                                // Setting the number box raises its ValueChanged event.
                                // m_nudUpperThreshold_ValueChanged then finds both controls equal
                                // and does nothing, so the pair does not keep calling back into
                                // this method. A value outside the number box's Minimum/Maximum
                                // throws and is logged by the catch.
                                intValue = this.m_tbaUpperThreshold.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudUpperThreshold.Value = intValue;
                                //限制下限阈值的范围
                                if (m_tbaLowerThreshold.TrackBarValue < intValue)
                                {
                                    // Keeps the second pair at or above the first. Example: the
                                    // first is moved to 200 while the second is at 150, so the
                                    // second pair becomes 200. Had the second been at 250, it
                                    // would stay at 250.
                                    m_tbaLowerThreshold.TrackBarValue = intValue;
                                    m_nudLowerThreshold.Value = intValue;
                                }
                                // The second pair's lower bound follows the first value after that
                                // value has been raised. The second threshold can then not be
                                // dragged below the first one: with the first at 200, neither
                                // control of the second pair accepts less than 200.
                                m_tbaLowerThreshold.TrackBarMinNum = intValue;
                                m_nudLowerThreshold.Minimum = intValue;
                            }
                            else
                            {
                                // Convert.ToInt32 on a decimal rounds to the nearest integer with
                                // ties to even, so 2.5 becomes 2 and 3.5 becomes 4 before it is
                                // copied to the slider.
                                intValue = Convert.ToInt32(this.m_nudUpperThreshold.Value);
                                //同步trackbar当前值显示
                                m_tbaUpperThreshold.TrackBarValue = intValue;
                                //限制下限阈值的范围
                                if (m_tbaLowerThreshold.TrackBarValue < intValue)
                                {
                                    m_tbaLowerThreshold.TrackBarValue = intValue;
                                    m_nudLowerThreshold.Value = intValue;
                                }
                                m_tbaLowerThreshold.TrackBarMinNum = intValue;
                                m_nudLowerThreshold.Minimum = intValue;
                            }
                            // The same call serves both thresholds, and only its second argument
                            // differs between case 0 and case 1.
                            this.m_objControlInvoke(intValue, 16);
                            break;
                        case 1:
                            if (p_blnIsTrackBar)
                            {
                                // The second pair only mirrors its two controls. Unlike case 0, it
                                // places no bound on the first pair.
                                intValue = this.m_tbaLowerThreshold.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudLowerThreshold.Value = intValue;
                            }
                            else
                            {
                                intValue = Convert.ToInt32(this.m_nudLowerThreshold.Value);
                                //同步trackbar当前值显示
                                m_tbaLowerThreshold.TrackBarValue = intValue;
                            }
                            // Runs whichever control started the change, so the value is forwarded
                            // exactly once per real edit.
                            this.m_objControlInvoke(intValue, 17);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Errors from syncing or forwarding are logged and not rethrown. The two
                    // controls of a pair may then show different values until the next edit.
                    this.LogMsg.LogError("[SetThresholdValue]" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 设置光照与阴影参数
        /// </summary>
        /// <param name="p_intType"></param>
        /// <param name="p_blnIsTrackBar"></param>
        private void m_mthSetLightAndShadowValue(int p_intType, bool p_blnIsTrackBar)
        {
            // Same load guard as the threshold method. While a preset is being read, the lighting
            // sliders are filled in without calling ViewBox.HScroll.
            if (this.m_blnIsLoadCompleted)
            {
                try
                {
                    int intValue = 0;
                    // Cases 0 to 3 are ambient, scattered and reflected light and light intensity,
                    // matching the four handler pairs in the lighting region. Any other type does
                    // nothing.
                    switch (p_intType)
                    {
                        case 0:
                            if (p_blnIsTrackBar)
                            {
                                // Syncing the number box fires its ValueChanged handler, which
                                // stops on the equality check because both controls now hold
                                // intValue.
                                intValue = this.m_tbaAmbientLight.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudAmbientLight.Value = intValue;
                            }
                            else
                            {
                                intValue = Convert.ToInt32(this.m_nudAmbientLight.Value);
                                //同步trackbar当前值显示
                                m_tbaAmbientLight.TrackBarValue = intValue;
                            }
                            // All four cases call ViewBox.HScroll with the new value, and only the
                            // second argument changes from case to case.
                            ViewBox.HScroll(intValue, 12);
                            break;
                        case 1:
                            if (p_blnIsTrackBar)
                            {
                                intValue = this.m_tbaScatteredLight.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudScatteredLight.Value = intValue;
                            }
                            else
                            {
                                // Number-box edits are rounded by Convert.ToInt32, ties to even,
                                // before the slider is given the value.
                                intValue = Convert.ToInt32(this.m_nudScatteredLight.Value);
                                //同步trackbar当前值显示
                                m_tbaScatteredLight.TrackBarValue = intValue;
                            }
                            ViewBox.HScroll(intValue, 13);
                            break;
                        case 2:
                            if (p_blnIsTrackBar)
                            {
                                intValue = this.m_tbaReflectedLight.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudReflectedLight.Value = intValue;
                            }
                            else
                            {
                                intValue = Convert.ToInt32(this.m_nudReflectedLight.Value);
                                //同步trackbar当前值显示
                                m_tbaReflectedLight.TrackBarValue = intValue;
                            }
                            ViewBox.HScroll(intValue, 14);
                            break;
                        case 3:
                            if (p_blnIsTrackBar)
                            {
                                intValue = this.m_tbaLightIntensity.TrackBarValue;
                                //同步numericUpDown的当前值
                                m_nudLightIntensity.Value = intValue;
                            }
                            else
                            {
                                // Light intensity follows the same slider/number-box mirroring as
                                // the three light components above it.
                                intValue = Convert.ToInt32(this.m_nudLightIntensity.Value);
                                //同步trackbar当前值显示
                                m_tbaLightIntensity.TrackBarValue = intValue;
                            }
                            ViewBox.HScroll(intValue, 15);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A failed sync or HScroll call is only logged, and the method returns
                    // normally.
                    this.LogMsg.LogError("[SetLightAndShadowValue]" + ex.Message);
                }
            }
        }

        private void m_tbaUpperThreshold_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // This equality check ends the mirroring. After m_mthSetThresholdValue copies the
            // slider value into the number box, the box's own event sees equal values and returns.
            if ((decimal)m_tbaUpperThreshold.TrackBarValue != m_nudUpperThreshold.Value)
            {
                //设置阈值
                this.m_mthSetThresholdValue(0, true);
            }
        }

        private void m_nudUpperThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Fires for user edits and for programmatic sets alike. Only a real mismatch between
            // box and slider leads to a threshold update.
            if ((decimal)m_tbaUpperThreshold.TrackBarValue != m_nudUpperThreshold.Value)
            {
                //设置阈值
                this.m_mthSetThresholdValue(0, false);
            }
        }

        private void m_tbaLowerThreshold_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // Raising the second pair from case 0 of m_mthSetThresholdValue sets both controls to
            // the same value, so this check stops a second update.
            if ((decimal)m_tbaLowerThreshold.TrackBarValue != m_nudLowerThreshold.Value)
            {
                //设置阈值
                this.m_mthSetThresholdValue(1, true);
            }
        }

        private void m_nudLowerThreshold_ValueChanged(object sender, EventArgs e)
        {
            // Also fires when its Minimum is raised and the box's value moves with it. If the
            // slider already matches, nothing more happens.
            if ((decimal)m_tbaLowerThreshold.TrackBarValue != m_nudLowerThreshold.Value)
            {
                //设置阈值
                this.m_mthSetThresholdValue(1, false);
            }
        }

        #endregion

        #region 透明度及颜色UCL change
        private void m_uclBlood_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Each panel handler looks up its own entry in m_dicPosition by the panel's SignName.
            // A SignName missing from the dictionary throws KeyNotFoundException out of the event
            // handler.
            m_mthSetPositionColor(m_uclBlood, this.m_dicPosition[m_uclBlood.SignName]);
        }

        private void m_uclBlood_UserControlBtnClick(object sender, EventArgs e)
        {
            // The button passes both the panel and its dictionary entry to m_mthShowPosition.
            m_mthShowPosition(m_uclBlood, this.m_dicPosition[m_uclBlood.SignName]);
        }

        private void m_uclBlood_UserControlNudValueChanged(object sender, EventArgs e)
        {
            // A change to the panel's number box is sent as a gray-scale update for this entry.
            m_mthSetGrayScale(m_uclBlood, this.m_dicPosition[m_uclBlood.SignName]);
        }

        private void m_uclBlood_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // A change to the panel's slider is sent as an opacity update for this entry.
            m_mthSetPositionOpacityValue(m_uclBlood, this.m_dicPosition[m_uclBlood.SignName]);
        }

        //肾
        private void m_uclKidney_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Kidney panel: DefaultVO and row 2 of a preset file feed it, and its four events go
            // to the same four helpers as the blood panel.
            m_mthSetPositionColor(m_uclKidney, this.m_dicPosition[m_uclKidney.SignName]);
        }

        private void m_uclKidney_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclKidney,this.m_dicPosition[m_uclKidney.SignName]);
        }

        private void m_uclKidney_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclKidney, this.m_dicPosition[m_uclKidney.SignName]);
        }

        private void m_uclKidney_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclKidney, this.m_dicPosition[m_uclKidney.SignName]);
        }

        //肝1
        private void m_uclLiver_1_UserControlBackColorChange(object sender, EventArgs e)
        {
            // First liver panel, fed by row 3 of a preset file.
            m_mthSetPositionColor(m_uclLiver_1, this.m_dicPosition[m_uclLiver_1.SignName]);
        }

        private void m_uclLiver_1_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclLiver_1, this.m_dicPosition[m_uclLiver_1.SignName]);
        }

        private void m_uclLiver_1_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclLiver_1, this.m_dicPosition[m_uclLiver_1.SignName]);
        }

        private void m_uclLiver_1_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclLiver_1, this.m_dicPosition[m_uclLiver_1.SignName]);
        }

        //肝2
        private void m_uclLiver_2_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Second liver panel, fed by row 4 of a preset file and keyed by its own SignName in
            // m_dicPosition.
            m_mthSetPositionColor(m_uclLiver_2, this.m_dicPosition[m_uclLiver_2.SignName]);
        }

        private void m_uclLiver_2_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclLiver_2, this.m_dicPosition[m_uclLiver_2.SignName]);
        }

        private void m_uclLiver_2_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclLiver_2, this.m_dicPosition[m_uclLiver_2.SignName]);
        }

        private void m_uclLiver_2_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            this.m_mthSetPositionOpacityValue(m_uclLiver_2, this.m_dicPosition[m_uclLiver_2.SignName]);
        }

        //血管
        private void m_uclBloodVessel_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Vessel panel, fed by row 5 of a preset file.
            m_mthSetPositionColor(m_uclBloodVessel, this.m_dicPosition[m_uclBloodVessel.SignName]);
        }

        private void m_uclBloodVessel_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclBloodVessel, this.m_dicPosition[m_uclBloodVessel.SignName]);
        }

        private void m_uclBloodVessel_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclBloodVessel, this.m_dicPosition[m_uclBloodVessel.SignName]);
        }

        private void m_uclBloodVessel_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclBloodVessel, this.m_dicPosition[m_uclBloodVessel.SignName]);
        }

        //组织
        private void m_uclTissue_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Tissue panel, fed by row 6 of a preset file.
            m_mthSetPositionColor(m_uclTissue, this.m_dicPosition[m_uclTissue.SignName]);
        }

        private void m_uclTissue_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclTissue, this.m_dicPosition[m_uclTissue.SignName]);
        }

        private void m_uclTissue_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclTissue, this.m_dicPosition[m_uclTissue.SignName]);
        }

        private void m_uclTissue_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclTissue, this.m_dicPosition[m_uclTissue.SignName]);
        }

        //软组织
        private void m_uclSoftTissue_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Soft-tissue panel, fed by row 7 of a preset file.
            m_mthSetPositionColor(m_uclSoftTissue, this.m_dicPosition[m_uclSoftTissue.SignName]);
        }

        private void m_uclSoftTissue_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclSoftTissue, this.m_dicPosition[m_uclSoftTissue.SignName]);
        }

        private void m_uclSoftTissue_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclSoftTissue, this.m_dicPosition[m_uclSoftTissue.SignName]);
        }

        private void m_uclSoftTissue_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclSoftTissue, this.m_dicPosition[m_uclSoftTissue.SignName]);
        }

        //皮肤
        private void m_uclSkin_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Skin panel, fed by row 8 of a preset file.
            m_mthSetPositionColor(m_uclSkin, this.m_dicPosition[m_uclSkin.SignName]);
        }

        private void m_uclSkin_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclSkin, this.m_dicPosition[m_uclSkin.SignName]);
        }

        private void m_uclSkin_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclSkin, this.m_dicPosition[m_uclSkin.SignName]);
        }

        private void m_uclSkin_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclSkin, this.m_dicPosition[m_uclSkin.SignName]);
        }

        //凝片
        private void m_uclClot_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Clot panel, fed by row 9 of a preset file.
            m_mthSetPositionColor(m_uclClot, this.m_dicPosition[m_uclClot.SignName]);
        }

        private void m_uclClot_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclClot, this.m_dicPosition[m_uclClot.SignName]);
        }

        private void m_uclClot_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclClot, this.m_dicPosition[m_uclClot.SignName]);
        }

        private void m_uclClot_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclClot, this.m_dicPosition[m_uclClot.SignName]);
        }

        //钙化
        private void m_uclCalCareous_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Calcareous panel. Preset data reaches it through the index
            // ctl3DReconstructionBox.ParamSeq10.
            m_mthSetPositionColor(m_uclCalCareous, this.m_dicPosition[m_uclCalCareous.SignName]);
        }

        private void m_uclCalCareous_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclCalCareous, this.m_dicPosition[m_uclCalCareous.SignName]);
        }

        private void m_uclCalCareous_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclCalCareous, this.m_dicPosition[m_uclCalCareous.SignName]);
        }

        private void m_uclCalCareous_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclCalCareous, this.m_dicPosition[m_uclCalCareous.SignName]);
        }

        //骨
        private void m_uclBones_UserControlBackColorChange(object sender, EventArgs e)
        {
            // Bones panel, the last preset row, read through the index
            // ctl3DReconstructionBox.ParamSeq11.
            m_mthSetPositionColor(m_uclBones, this.m_dicPosition[m_uclBones.SignName]);
        }

        private void m_uclBones_UserControlBtnClick(object sender, EventArgs e)
        {
            m_mthShowPosition(m_uclBones, this.m_dicPosition[m_uclBones.SignName]);
        }

        private void m_uclBones_UserControlNudValueChanged(object sender, EventArgs e)
        {
            m_mthSetGrayScale(m_uclBones, this.m_dicPosition[m_uclBones.SignName]);
        }

        private void m_uclBones_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            m_mthSetPositionOpacityValue(m_uclBones, this.m_dicPosition[m_uclBones.SignName]);
        }
        #endregion

        #region 阴影及光照TrackBar change

        /// <summary>
        /// 环境光
        /// </summary>
        private void m_tbaAmbientLight_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // The check skips the echo event raised when m_mthSetLightAndShadowValue copies this
            // slider's value into m_nudAmbientLight.
            if ((decimal)m_tbaAmbientLight.TrackBarValue != m_nudAmbientLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(0, true);
            }
        }

        /// <summary>
        /// 环境光
        /// </summary>
        private void m_nudAmbientLight_ValueChanged(object sender, EventArgs e)
        {
            // Also raised when m_btnReadParam_UserControlBtnClick loads a preset. The load flag
            // then makes m_mthSetLightAndShadowValue return without calling ViewBox.
            if ((decimal)m_tbaAmbientLight.TrackBarValue != m_nudAmbientLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(0, false);
            }
        }

        /// <summary>
        /// 散射光
        /// </summary>
        private void m_tbaScatteredLight_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // Same mirror-and-forward pattern as ambient light, using type 1.
            if ((decimal)m_tbaScatteredLight.TrackBarValue != m_nudScatteredLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(1, true);
            }
        }

        /// <summary>
        /// 散射光
        /// </summary>
        private void m_nudScatteredLight_ValueChanged(object sender, EventArgs e)
        {
            // Number-box side of the scattered-light pair.
            if ((decimal)m_tbaScatteredLight.TrackBarValue != m_nudScatteredLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(1, false);
            }
        }

        /// <summary>
        /// 反射光
        /// </summary>
        private void m_tbaReflectedLight_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // Type 2 selects the reflected-light branch of m_mthSetLightAndShadowValue.
            if ((decimal)m_tbaReflectedLight.TrackBarValue != m_nudReflectedLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(2, true);
            }
        }

        /// <summary>
        /// 反射光
        /// </summary>
        private void m_nudReflectedLight_ValueChanged(object sender, EventArgs e)
        {
            // Number-box side of the reflected-light pair.
            if ((decimal)m_tbaReflectedLight.TrackBarValue != m_nudReflectedLight.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(2, false);
            }
        }

        /// <summary>
        /// 光照强度
        /// </summary>
        private void m_tbaLightIntensity_UserControlTbaValueChanged(object sender, EventArgs e)
        {
            // Type 3 selects the light-intensity branch.
            if ((decimal)m_tbaLightIntensity.TrackBarValue != m_nudLightIntensity.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(3, true);
            }
        }

        /// <summary>
        /// 光照强度
        /// </summary>
        private void m_nudLightIntensity_ValueChanged(object sender, EventArgs e)
        {
            // Number-box side of the light-intensity pair. A preset file sets this one without
            // scaling by 100.
            if ((decimal)m_tbaLightIntensity.TrackBarValue != m_nudLightIntensity.Value)
            {
                //设置光照与阴影参数
                this.m_mthSetLightAndShadowValue(3, false);
            }
        }
        #endregion 阴影及光照TrackBar change

        #region 参数信息读取

        /// <summary>
        /// 清空融合
        /// </summary>
        private void m_btnClean_UserControlBtnClick(object sender, EventArgs e)
        {
            // Clears the view's points first, then resets this control's own parameters through
            // m_mthReturnToZero.
            ViewBox.ClearAllpoint();
            //清空后需要置参数为0
            this.m_mthReturnToZero();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void m_btnInit_UserControlBtnClick(object sender, EventArgs e)
        {
            // The view is reset before the panels, and m_mthInitDefault then writes each panel's
            // DefaultVO values back into its controls.
            ViewBox.ClickedInit();
            //初始化后需要更新参数
            this.m_mthInitDefault();
        }

        /// <summary>
        /// 表面光滑
        /// </summary>
        private void m_btnBSplineResample_UserControlBtnClick(object sender, EventArgs e)
        {
            // Forwards straight to ViewBox, and no control on this panel is updated afterwards.
            ViewBox.Bsling(0);
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void m_btnSaveParam_UserControlBtnClick(object sender, EventArgs e)
        {
            // Forwards straight to ViewBox and reads nothing back into this panel.
            ViewBox.SaveparamBtn(0);
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        private void m_btnReadParam_UserControlBtnClick(object sender, EventArgs e)
        {
            // Disables the threshold and lighting methods for the whole load. Every exit,
            // including the early return, passes through finally, which turns them back on.
            this.m_blnIsLoadCompleted = false;
            try
            {
                // ReadparamBtn returns the chosen preset as a number, and each number from 1 to 20
                // maps to one file name below. A result of 0 loads nothing.
                int intsel = ViewBox.ReadparamBtn(0);
                string strFileName = "";
                if (intsel == 0)
                {
                    return;
                }
                else if (intsel == 1)
                {
                    // The paths are relative, so StreamReader resolves them against the process's
                    // current working directory, not the program folder.
                    strFileName = ("3rd\\效果参数文件\\Colonoscopy.ini")
                        ;

                }
                else if (intsel == 2)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Bones.ini")
                        ;

                }
                else if (intsel == 3)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Bones+Skin.ini")
                        ;

                }
                else if (intsel == 4)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Bones2.ini")
                        ;

                }
                else if (intsel == 5)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-General.ini")
                        ;

                }
                else if (intsel == 6)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-GrayLevel.ini")
                        ;

                }
                else if (intsel == 7)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Heart.ini")
                        ;

                }
                else if (intsel == 8)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Lungs.ini")
                        ;

                }
                else if (intsel == 9)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Miocardium.ini")
                        ;

                }
                else if (intsel == ctl3DReconstructionBox.ParamSeq10)
                {
                    strFileName = ("3rd\\效果参数文件\\CT-Skin.ini")
                        ;

                }
                else if (intsel == ctl3DReconstructionBox.ParamSeq11)
                {
                    strFileName = ("3rd\\效果参数文件\\High Density 3D.ini")
                        ;

                }
                else if (intsel == 12)
                {
                    strFileName = ("3rd\\效果参数文件\\Highest Density 3D.ini")
                        ;

                }
                else if (intsel == 13)
                {
                    strFileName = ("3rd\\效果参数文件\\MIP Gray Level .ini")
                        ;

                }
                else if (intsel == 14)
                {
                    strFileName = ("3rd\\效果参数文件\\PET.ini")
                        ;

                }
                else if (intsel == 15)
                {
                    strFileName = ("3rd\\效果参数文件\\PET3D.ini")
                        ;

                }
                else if (intsel == 16)
                {
                    strFileName = ("3rd\\效果参数文件\\Spectrum(cubic)+Light.ini")
                        ;

                }
                else if (intsel == 17)
                {
                    strFileName = ("3rd\\效果参数文件\\Tissue.ini")
                        ;

                }
                else if (intsel == 18)
                {
                    strFileName = ("3rd\\效果参数文件\\XA Philips Fluoro.ini")
                        ;

                }
                else if (intsel == 19)
                {
                    strFileName = ("3rd\\效果参数文件\\图谱.ini")
                        ;

                }
                else if (intsel == 20)
                {
                    strFileName = ("3rd\\效果参数文件\\图谱2D.ini")
                        ;

                }

                // Each array is indexed from 1 so that line number n of the file lands at index n.
                // Index 0 of every array is left unused.
                double[] afterfa123 = new double[4];
                string[] strs = new string[12];
                int[] t3c = new int[17];
                int[] pixel = new int[13];
                int[] pixelG = new int[13];
                int[] pixelB = new int[13];
                int[] pixelDens = new int[13];
                int L = 0;
                // Reading finishes and the file is closed before any control is touched. A read or
                // parse failure therefore leaves every panel and slider unchanged.
                using (StreamReader sr = new StreamReader(strFileName))
                {
                    String line;
                    // Read and display lines from the file until the end of
                    // the file is reached.
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Incremented before storing, so the first line lands in strs[1]. strs has
                        // twelve slots, so a file of more than eleven lines throws once L reaches
                        // 12, and the catch logs it.
                        L = L + 1;
                        // Every line read is also echoed to the console as it is stored.
                        Console.WriteLine(line);
                        strs[L] = line;
                    }
                }
                Console.Read();
                // Parses rows 1 to 11. A file with fewer lines leaves a null entry, and the Split
                // call on it throws into the catch.
                for (int l = 1; l < 12; l++)
                {
                    // Each row lists gray value, opacity, red, green and blue in that order.
                    // Example: the row "300,50,255,0,0" gives gray 300, opacity 50 and pure red.
                    pixelDens[l] = Convert.ToInt32(strs[l].Split(',')[0]);
                    t3c[l] = Convert.ToInt32(strs[l].Split(',')[1]);
                    pixel[l] = Convert.ToInt32(strs[l].Split(',')[2]);
                    pixelG[l] = Convert.ToInt32(strs[l].Split(',')[3]);
                    pixelB[l] = Convert.ToInt32(strs[l].Split(',')[4]);
                    if (l == 1)
                    {
                        afterfa123[0] = Convert.ToDouble(strs[l].Split(',')[5]);
                        afterfa123[1] = Convert.ToDouble(strs[l].Split(',')[6]);
                        afterfa123[2] = Convert.ToDouble(strs[l].Split(',')[7]);
                        afterfa123[3] = Convert.ToDouble(strs[l].Split(',')[8]);
                    }

                }
                // The opacities are applied row by row to the panels, in the same order
                // m_mthInitDefault uses.
                this.m_uclBlood.CurrentTransparencyValue = t3c[1];
                this.m_uclKidney.CurrentTransparencyValue = t3c[2];
                this.m_uclLiver_1.CurrentTransparencyValue = t3c[3];
                this.m_uclLiver_2.CurrentTransparencyValue = t3c[4];
                this.m_uclBloodVessel.CurrentTransparencyValue = t3c[5];
                this.m_uclTissue.CurrentTransparencyValue = t3c[6];
                this.m_uclSoftTissue.CurrentTransparencyValue = t3c[7];
                this.m_uclSkin.CurrentTransparencyValue = t3c[8];
                this.m_uclClot.CurrentTransparencyValue = t3c[9];
                this.m_uclCalCareous.CurrentTransparencyValue = t3c[ctl3DReconstructionBox.ParamSeq10];
                this.m_uclBones.CurrentTransparencyValue = t3c[ctl3DReconstructionBox.ParamSeq11];


                // The three light components are stored as fractions and scaled by 100. A field of
                // 0.25 gives 25 and 0.75 gives 75, and any remainder below 1 after scaling is cut
                // off, not rounded. With the load flag off, these sets do not reach ViewBox.
                m_tbaAmbientLight.TrackBarValue = (int)(afterfa123[0] * 100);
                m_nudAmbientLight.Value = (int)(afterfa123[0] * 100);
                m_tbaScatteredLight.TrackBarValue = (int)(afterfa123[1] * 100);
                m_nudScatteredLight.Value = (int)(afterfa123[1] * 100);
                m_tbaReflectedLight.TrackBarValue = (int)(afterfa123[2] * 100);
                m_nudReflectedLight.Value = (int)(afterfa123[2] * 100);

                // The cast comes before the multiply by 1, so the intensity field is only
                // truncated, not scaled: 2.75 becomes 2.
                m_tbaLightIntensity.TrackBarValue = (int)afterfa123[3] * 1;
                m_nudLightIntensity.Value = (int)afterfa123[3] * 1;

                // Gray values come from column 0 of each row.
                this.m_uclBlood.CurrentGrayValue = pixelDens[1];
                this.m_uclKidney.CurrentGrayValue = pixelDens[2];
                this.m_uclLiver_1.CurrentGrayValue = pixelDens[3];
                this.m_uclLiver_2.CurrentGrayValue = pixelDens[4];
                this.m_uclBloodVessel.CurrentGrayValue = pixelDens[5];
                this.m_uclTissue.CurrentGrayValue = pixelDens[6];
                this.m_uclSoftTissue.CurrentGrayValue = pixelDens[7];
                this.m_uclSkin.CurrentGrayValue = pixelDens[8];
                this.m_uclClot.CurrentGrayValue = pixelDens[9];
                this.m_uclCalCareous.CurrentGrayValue = pixelDens[ctl3DReconstructionBox.ParamSeq10];
                this.m_uclBones.CurrentGrayValue = pixelDens[ctl3DReconstructionBox.ParamSeq11];

                // Colors come from columns 2 to 4. A component outside 0 to 255 makes
                // Color.FromArgb throw, which leaves the panels after that one with their old
                // colors.
                this.m_uclBlood.PositionColor = Color.FromArgb(pixel[1], pixelG[1], pixelB[1]);
                this.m_uclKidney.PositionColor = Color.FromArgb(pixel[2], pixelG[2], pixelB[2]);
                this.m_uclLiver_1.PositionColor = Color.FromArgb(pixel[3], pixelG[3], pixelB[3]);
                this.m_uclLiver_2.PositionColor = Color.FromArgb(pixel[4], pixelG[4], pixelB[4]);
                this.m_uclBloodVessel.PositionColor = Color.FromArgb(pixel[5], pixelG[5], pixelB[5]);
                this.m_uclTissue.PositionColor = Color.FromArgb(pixel[6], pixelG[6], pixelB[6]);
                this.m_uclSoftTissue.PositionColor = Color.FromArgb(pixel[7], pixelG[7], pixelB[7]);
                this.m_uclSkin.PositionColor = Color.FromArgb(pixel[8], pixelG[8], pixelB[8]);
                this.m_uclClot.PositionColor = Color.FromArgb(pixel[9], pixelG[9], pixelB[9]);
                this.m_uclCalCareous.PositionColor = Color.FromArgb(pixel[ctl3DReconstructionBox.ParamSeq10], pixelG[ctl3DReconstructionBox.ParamSeq10], pixelB[ctl3DReconstructionBox.ParamSeq10]);
                this.m_uclBones.PositionColor = Color.FromArgb(pixel[ctl3DReconstructionBox.ParamSeq11], pixelG[ctl3DReconstructionBox.ParamSeq11], pixelB[ctl3DReconstructionBox.ParamSeq11]);
            }
            catch (Exception ex)
            {
                // The message is only logged. Values already applied before the failure stay in
                // the controls.
                this.LogMsg.LogError("[ReadParam]" + ex.Message);
            }
            finally
            {
                // Re-enables the threshold and lighting methods. They are not replayed, so
                // lighting values loaded from the file reach ViewBox only after the next edit of
                // those controls.
                m_blnIsLoadCompleted = true;
            }
        }
        #endregion 参数信息读取

        #region 隔画/增强

        /// <summary>
        /// 模糊处理
        /// </summary>
        private void m_btnFuzzyProcess_UserControlBtnClick(object sender, EventArgs e)
        {
            // Each processing button forwards to one ViewBox operation and updates nothing on this
            // panel.
            ViewBox.Fuzzification();
        }

        /// <summary>
        /// 高斯平滑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnGaussSmooth_UserControlBtnClick(object sender, EventArgs e)
        {
            // Gaussian smoothing is done entirely inside ViewBox.Gauss.
            ViewBox.Gauss();
        }

        /// <summary>
        /// 透明度梯度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnGradientTransparency_UserControlBtnClick(object sender, EventArgs e)
        {
            // No parameters are passed, so this operation depends only on the view's own state.
            ViewBox.Gradient();
        }

        /// <summary>
        /// 清晰度处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClearProcess_UserControlBtnClick(object sender, EventArgs e)
        {
            // Like the other buttons in this group, this makes one call with no arguments.
            ViewBox.Clearness();
        }
        #endregion 隔画/增强

        #region 消除骨骼

        /// <summary>
        /// 消除直线画框内骨骼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnRemoveStraightBracket_UserControlBtnClick(object sender, EventArgs e)
        {
            // The three bone-removal buttons map to ViewBox.OnBnClickedBtnRemove1,
            // OnBnClickedBtnRemove2 and OnBnClickedBtnRemove3 in that order.
            ViewBox.OnBnClickedBtnRemove1();
        }

        /// <summary>
        /// 消除弧形画框内骨骼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnRemoveArcBracket_UserControlBtnClick(object sender, EventArgs e)
        {
            // Arc-shaped selection removal, the second of the three ViewBox removal calls.
            ViewBox.OnBnClickedBtnRemove2();
        }

        /// <summary>
        /// 撤销画框消除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnRevokeRemove_UserControlBtnClick(object sender, EventArgs e)
        {
            // The undo button makes the third removal call and does not touch any control on this
            // panel.
            ViewBox.OnBnClickedBtnRemove3();
        }
        #endregion 消除骨骼

        #region 剪切

        /// <summary>
        /// 关闭阴影后前后视中不显示选定的剪切后图像
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cboCloseShadow_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the checkbox state on every change, so both checking and unchecking reach
            // ViewBox.
            ViewBox.CloseShade(m_cboCloseShadow.Checked);
        }
        #endregion 剪切

        #region 种子点

        /// <summary>
        /// 刷新种子点数据列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnSPRefresh_UserControlBtnClick(object sender, EventArgs e)
        {
            // The refresh button and outside callers share one method, m_mthReflashSeedPointList.
            m_mthReflashSeedPointList();
        }

        /// <summary>
        /// Public, so code outside this class can rebuild the seed-point list after the view's
        /// points change.
        /// </summary>
        public void m_mthReflashSeedPointList()
        {
            // Old entries are removed before the view is queried, so the list shows only the
            // current points.
            if (this.m_lsbSeedPoint != null &&
                this.m_lsbSeedPoint.Items != null)
            {
                this.m_lsbSeedPoint.Items.Clear();
            }
            List<string> listValue = new List<string>();
            string strValue = string.Empty;
            //种子点信息
            this.ViewBox.segm_CppPassXYZVStringToCSharp(ref strValue);
            string strTmp = strValue;
            // Each pass takes the text up to and including the next ')'. Example: "(1,2,3)
            // (4,5,6)" gives "(1,2,3)", then "(4,5,6)", then an empty remainder that ends the
            // loop. A leftover of five characters or fewer is dropped.
            while (strTmp.Length > 5)
            {
                string str_ans = string.Empty;
                int cubeFirstColon = strTmp.IndexOf(')');
                str_ans = strTmp.Substring(0, cubeFirstColon + 1);
                str_ans = str_ans.Trim();
                listValue.Add(str_ans);
                // The remainder is trimmed so the next piece does not start with the separating
                // space.
                strTmp = strTmp.Substring(cubeFirstColon + 1);
                strTmp = strTmp.Trim();
            }
            // The parsed pieces are added in the order they appeared in the text from ViewBox.
            foreach (string item in listValue)
            {
                this.m_lsbSeedPoint.Items.Add(item);
            }
        }
        #endregion 种子点

    }
}
