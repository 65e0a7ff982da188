/*
 * Runs the seed-point segmentation panel of the 3D reconstruction control. It opens and closes the
 * panel by swapping the percent widths of the two m_tlpControl columns, switches the crosshair
 * mode, edits the seed list and starts segmentation through ViewBox. Seed points are kept as
 * strings in m_lsbSeedPoint. The segment handler joins those strings and derives a lower and upper
 * limit from the last comma-separated field of each one. Opening, closing, resetting and toggling
 * the crosshair all clear the seed list, so points never carry over between sessions. Most
 * handlers log exceptions with clsLogText instead of rethrowing them.
 */
using System;
using System.Windows.Forms;
using AxVBoxLib;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    public partial class ctl3DReconstructionBox : UserControl
    {
        #region Event
        /// <summary>
        /// Joins every seed string with no separator, gets the limits, and hands the limits and
        /// then the joined string to ViewBox before calling OnBnClickedBtnSegm.
        /// SetUpperAndLowerLimits takes the lower limit first, while m_mthGetValueLimit returns the
        /// upper limit first. A non-string item in the list throws an InvalidCastException, which
        /// is caught and logged, and segmentation is skipped.
        /// </summary>
        private void m_btnSPSegment_UserControlBtnClick(object sender, EventArgs e)
        {
            try
            {
                string strXYZVString = string.Empty;
                foreach (string str in m_lsbSeedPoint.Items)
                {
                    string strTemp = str;
                    strXYZVString += strTemp;
                }
                int intUpper = 0;
                int intLower = 0;
                // With no seeds, both limits stay 0.
                m_mthGetValueLimit(out intUpper, out intLower);

                ViewBox.segm_SetUpperAndLowerLimits(intLower, intUpper);
                ViewBox.segm_CppGetXYZVStringFromCSharp(strXYZVString);

                ViewBox.OnBnClickedBtnSegm();
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
        }

        /// <summary>
        /// Strips the parentheses from each seed string, splits it on commas and converts the last
        /// field to an int. Both outputs are zeroed first and only assigned at the end, so an empty
        /// list or a failed conversion returns 0 and 0. Example: seeds "(10,20,5,300)" and
        /// "(12,22,6,420)" give 300 and 420, so lower = 250 and upper = 470.
        /// </summary>
        private void m_mthGetValueLimit(out int p_intUpper, out int p_intLower)
        {
            p_intUpper = 0;
            p_intLower = 0;
            try
            {
                System.Collections.Generic.List<int> objIntList = null;
                if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null && m_lsbSeedPoint.Items.Count > 0)
                {
                    objIntList = new System.Collections.Generic.List<int>();
                    foreach (string str in m_lsbSeedPoint.Items)
                    {
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            // Splitting with RemoveEmptyEntries drops empty pieces, so a trailing
                            // comma does not make the last field empty.
                            string[] strValues = str.Replace("(", "").Replace(")", "").Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                            if (strValues != null && strValues.Length > 0)
                            {
                                int intZ = Convert.ToInt32(strValues[strValues.Length - 1]);
                                objIntList.Add(intZ);
                            }
                        }
                    }

                    if (objIntList.Count > 0)
                    {
                        // After sorting, intFirst is the smallest value and intEnd the largest, so
                        // the range covers every seed with a margin of 50 on each side.
                        objIntList.Sort();

                        int intFirst = objIntList[0];
                        int intEnd = objIntList[objIntList.Count - 1];

                        if (intFirst > intEnd)
                        {
                            p_intLower = intEnd - 50;
                            p_intUpper = intFirst + 50;
                        }
                        else if (intFirst < intEnd)
                        {
                            p_intLower = intFirst - 50;
                            p_intUpper = intEnd + 50;
                        }
                        else
                        {
                            // A single distinct value v gives the range v-50 to v+50. For example,
                            // 300 gives 250 to 350.
                            p_intLower = intFirst - 50;
                            p_intUpper = intFirst + 50;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
        }
        /// <summary>
        /// Closes the panel: column 0 gets a 0% weight and column 1 gets weight 1, so column 1
        /// takes all the space. The seed list is then cleared.
        /// </summary>
        private void m_btnReturnTool_UserControlBtnClick(object sender, EventArgs e)
        {
            try
            {
                if (m_tlpControl != null && m_tlpControl.ColumnCount >= 2)
                {
                    m_tlpControl.ColumnStyles[0].SizeType = SizeType.Percent;
                    m_tlpControl.ColumnStyles[0].Width = 0;
                    m_tlpControl.ColumnStyles[1].SizeType = SizeType.Percent;
                    m_tlpControl.ColumnStyles[1].Width = 1;
                }
                if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null)
                {
                    m_lsbSeedPoint.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Set in finally, so crosshair mode is turned off even if the layout change
                // throws.
                ShowSegCross = false;
                m_tlpControl.Refresh();
            }
        }

        /// <summary>
        /// Clears the seeds, then sends status 1 or 0 to ViewBox depending on ShowSegCross.
        /// OnBnClickedCbCross is called in both cases, so ViewBox always applies the new status.
        /// </summary>
        private void m_cboSeedPoint_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null)
                {
                    m_lsbSeedPoint.Items.Clear();
                }
                if (ShowSegCross)
                {
                    ViewBox.segm_CheckBoxStatus(1);
                    ViewBox.OnBnClickedCbCross();
                }
                else
                {
                    ViewBox.segm_CheckBoxStatus(0);
                    ViewBox.OnBnClickedCbCross();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                m_cboSeedPoint.Refresh();
            }
        }

        /// <summary>
        /// Opens the panel by reversing the column weights set on return: column 0 gets all the
        /// space and column 1 gets none. The seed list is cleared.
        /// </summary>
        private void m_btnOpenSegControl_UserControlBtnClick(object sender, EventArgs e)
        {
            try
            {
                if (m_tlpControl != null && m_tlpControl.ColumnCount >= 2)
                {
                    m_tlpControl.ColumnStyles[0].SizeType = SizeType.Percent;
                    m_tlpControl.ColumnStyles[0].Width = 1;
                    m_tlpControl.ColumnStyles[1].SizeType = SizeType.Percent;
                    m_tlpControl.ColumnStyles[1].Width = 0;
                }
                if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null)
                {
                    m_lsbSeedPoint.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Runs in finally, so the plane views are attached to ViewBox even if the layout
                // step fails.
                m_mthShowSegmentArea();
                m_tlpControl.Refresh();
            }
        }

        private void m_mthShowSegmentArea()
        {
            try
            {
                ViewBox.SetWinSizeOffset(0);
                // Passes the native window handles of the coronal, sagittal and transverse picture
                // boxes to ViewBox, after setting the size offset to 0.
                ViewBox.SegmShowSegmPanel((int)m_pboCoronalPlane.Handle, (int)m_pboSagittalPlane.Handle, (int)m_pboTransversePlane.Handle, 0);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
        }

        /// <summary>
        /// Asks for confirmation and removes only the first selected seed. If nothing is selected,
        /// it shows a tip instead. This handler has no try/catch.
        /// </summary>
        private void 删除种子点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null)
            {
                if (m_lsbSeedPoint.SelectedItems.Count > 0)
                {
                    string str = m_lsbSeedPoint.SelectedItems[0].ToString();
                    if (MessageBox.Show(this, string.Format("是否删除种子点[{0}]?", str), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        m_lsbSeedPoint.Items.Remove(m_lsbSeedPoint.SelectedItems[0]);
                        m_lsbSeedPoint.Refresh();
                    }
                }
                else
                {
                    MessageTip.Show("请选择要删除的种子点！");
                }
            }
        }

        /// <summary>
        /// Clears the list and also sends ViewBox an empty seed string, so ViewBox's seeds match
        /// the emptied list.
        /// </summary>
        private void m_btnResetSeedPoint_UserControlBtnClick(object sender, EventArgs e)
        {
            try
            {
                if (m_lsbSeedPoint != null && m_lsbSeedPoint.Items != null)
                {
                    m_lsbSeedPoint.Items.Clear();
                    ViewBox.segm_CppGetXYZVStringFromCSharp("");
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only when managed disposal is requested, then
            // defers to the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
