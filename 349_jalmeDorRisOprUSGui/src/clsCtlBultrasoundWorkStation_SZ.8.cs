/*
 * Handles print selection and ordering of ultrasound image tiles in the workstation. Ticking a
 * tile's checkbox reads the print records stored for the current report and refuses more than 12.
 * It rebinds an image from another report to the current one, then writes print records numbered
 * after the stored ones. Unticking edits the record of each matching image of the current report.
 * Tiles are placed in the flow panel so that capture type 0 tiles, tagged "Doc", come before the
 * first tile tagged "BS". A dialog can also rebind one tile's image to another report and then
 * reload the report's images.
 */
using jalmeDor.Ris.ValueObject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ris.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;

namespace jalmeDor.Ris.Opr.US.Gui
{

    public partial class clsCtlBultrasoundWorkStation_SZ : clsController_Base
    {
        #region CheckBox事件处理
        /// <summary>
        /// 处理影响
        /// </summary>
        /// <param name="send"></param>
        /// <param name="obj"></param>
        private void m_EmgeChangeCheckState(object send, EventArgs obj)
        {
            CheckBox sender = send as CheckBox;
            // Expects the checkbox to sit two levels below its image tile; the direct cast throws
            // if that ancestor is another type.
            clsUcl_ImageSelect temp = (clsUcl_ImageSelect)sender.Parent.Parent;
            clsLogText log = new clsLogText();
            if (temp != null && temp.CurrentVO != null && temp.CurrentVO is clsRISImageInfo)
              
            {
                // Nothing happens when no images are loaded in m_lstImage.
                if (m_lstImage != null && m_lstImage.Count > 0)
                {
                    var vo = temp.CurrentVO as clsRISImageInfo;
                    if (vo != null)
                    {
                        List<clsRISImageInfo> dbRisInfo = null;
                        // The stored records are read again on every click, so their count
                        // includes what earlier clicks wrote.
                        m_objViewer.m_objManager.m_lngRecordImage(m_objViewer.m_strReportID, "US", ref dbRisInfo);//根据报告号获取数据库中的图像信息
                        // dbInfo holds the loaded entries for the clicked image; these are the
                        // objects whose report ids and checked flags get updated below.
                        var dbInfo = m_lstImage.Where(p => p.m_strReportID == vo.m_strReportID && p.m_strDateUTC == vo.m_strDateUTC && p.m_strImageUID == vo.m_strImageUID && p.m_intImageType == vo.m_intImageType).ToList();
                        if (dbInfo != null && dbInfo.Count > 0)
                        {
                            int sumRow = 0;
                            if (sender.Checked == true)
                            {
                                if (dbRisInfo != null && dbRisInfo.Count >= 12)//算上选中的图像和报告id相同的，12个
                                {
                                    // With exactly 12 stored records the click passes silently
                                    // when this image is already among them, since it would add
                                    // nothing; every other case at or above 12 is refused and the
                                    // box is unticked.
                                    if (dbRisInfo.Count == 12)
                                    {
                                        var dbRisVideo = dbRisInfo.Where(p => p.m_strReportID == vo.m_strReportID && p.m_strDateUTC == vo.m_strDateUTC && p.m_strImageUID == vo.m_strImageUID && p.m_intImageType == vo.m_intImageType).ToList();
                                        if (dbRisVideo != null && dbRisVideo.Count > 0)
                                        {
                                            log.LogError("该图像属于当前报告，且本身已经设置打印成功");
                                            log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                            return;
                                        }
                                    }
                                    log.LogError("打印报告最多只能记录4张报告图像");
                                    log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                    sender.Checked = false;
                                    MessageBox.Show("抱歉，打印报告最多只能记录12张报告图像", "系统提示", MessageBoxButtons.OK);
                                    return;
                                }
                                else
                                {
                                    // sumRow is the number of stored records. It stays 0 when
                                    // nothing is stored. For example, with three stored records,
                                    // sumRow is 3 and the first new record gets sequence 4.
                                    if (dbRisInfo != null && dbRisInfo.Count > 0 && dbRisInfo.Count < 12)
                                    {
                                        sumRow = dbRisInfo.Count;
                                    }
                                    if (vo.m_strReportID != m_objViewer.m_strReportID)//图像变更到其他的报告上
                                    {
                                        List<clsRISImageInfo> lst = new List<clsRISImageInfo>();
                                        lst.Add(vo);
                                        // The image belongs to another report, so it is rebound in
                                        // the database first. Only on success are the in-memory
                                        // report ids changed, so a failure leaves both sides as
                                        // they were.
                                        if (m_objDomain.m_lngReBindingPic(m_objViewer.m_strReportID, lst) <= 0)
                                        {
                                            log.LogError("重新绑定报告id失败");
                                            log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                            MessageBox.Show("所选图像非当前报告图像，重新绑定到当前报告失败", "系统提示", MessageBoxButtons.OK);
                                            sender.Checked = false;
                                            return;
                                        }
                                        vo.m_strReportID = m_objViewer.m_strReportID;
                                        foreach (var item in dbInfo)
                                        {
                                            item.m_strReportID = m_objViewer.m_strReportID;
                                        }
                                        // The current page is redrawn after the ids change and
                                        // before the print records are written.
                                        m_mthSetPage(m_objViewer.m_intCurrentPage);
                                        for (int i = 0; i < dbInfo.Count; i++)
                                        {
                                            string m_strGUID = "";
                                            var pvo = dbInfo[i];
                                            // Sequence numbers follow the stored ones: with 5
                                            // stored records and two matching entries, they get 6
                                            // and 7. A record counts as written only when the call
                                            // returns a positive value and a non-blank GUID.
                                            if (m_objViewer.m_objManager.m_lngAddPrintImageRecord(pvo, sumRow + i + 1, ref m_strGUID) > 0
                                                && !string.IsNullOrWhiteSpace(m_strGUID))
                                            {
                                                log.LogError("设置打印成功");
                                                log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                                pvo.m_blnIsChecked = true;
                                            }
                                            else
                                            {
                                                log.LogError("设置打印失败");
                                                log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                                MessageBox.Show("设置打印失败", "系统提示", MessageBoxButtons.OK);
                                                sender.Checked = false;
                                                // Entries written before a failure keep their
                                                // records and checked flags; only the box is
                                                // unticked.
                                                return;
                                            }
                                        }
                                        // Returning here skips the duplicate check below, which
                                        // only the same-report path runs.
                                        return;
                                    }
                                }

                                // For an image of the current report, an existing stored record
                                // for it means it is already set to print, so nothing more is
                                // written.
                                if (dbRisInfo != null && dbRisInfo.Count > 0 && dbRisInfo.Count < 12)
                                {
                                    sumRow = dbRisInfo.Count;
                                    var info = dbRisInfo.Where(p => p.m_strReportID == vo.m_strReportID && p.m_strDateUTC == vo.m_strDateUTC && p.m_strImageUID == vo.m_strImageUID && p.m_intImageType == vo.m_intImageType).ToList();
                                    if (info != null && info.Count > 0)
                                    {
                                        log.LogError("该图像属于当前报告，且本身已经设置打印成功");
                                        log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                        return;
                                    }
                                }
                                // Same writing loop as the rebinding path, used when the image
                                // already belongs to the current report.
                                for (int i = 0; i < dbInfo.Count; i++)
                                {
                                    string m_strGUID = "";
                                    var pvo = dbInfo[i];
                                    if (m_objViewer.m_objManager.m_lngAddPrintImageRecord(pvo, sumRow + i + 1, ref m_strGUID) > 0
                                        && !string.IsNullOrWhiteSpace(m_strGUID))
                                    {
                                        log.LogError("设置打印成功");
                                        log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                        pvo.m_blnIsChecked = true;
                                    }
                                    else
                                    {
                                        log.LogError("设置打印失败");
                                        log.LogError(string.Format("当前报告id ：{0} - 选中图像所属报告id ：{1} - 选中图像UID ： {2}", m_objViewer.m_strReportID, vo.m_strReportID, vo.m_strImageUID));
                                        MessageBox.Show("设置打印失败", "系统提示", MessageBoxButtons.OK);
                                        sender.Checked = false;
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                // Unticking only touches entries whose report id is the current
                                // report; each gets its stored record edited and its checked flag
                                // cleared.
                                foreach (var item in dbInfo)
                                {
                                    if (item.m_strReportID == m_objViewer.m_strReportID)
                                    {
                                        m_objViewer.m_objManager.m_lngEditPrintImageRecord(item);
                                        item.m_blnIsChecked = false;
                                    }
                                }
                            }

                        }
                    }
                }
            }
            return;
        }

        #endregion
        #region  处理图像设置成打印前图像
        /// <summary>
        /// Adds a tile to the flow panel. Tiles of capture type 0 are tagged "Doc" and placed ahead
        /// of the first tile tagged "BS"; all other tiles are tagged "BS" and appended at the end.
        /// </summary>
        public void m_mthSavePrintImageToReport(clsUcl_ImageSelect temp)
        {
            if (temp != null && temp.p_objImageInfo != null)
            {
                if (temp.p_objImageInfo.m_intCaptureType == 0)
                {
                    clsUcl_ImageSelect pt = null;

                    bool flag = true;
                    temp.m_cboPrint.Tag = "Doc";
                    for (int i = 0; i < m_objViewer.flowLayoutPanel1.Controls.Count; i++)
                    {
                        // Only children of type ctlImageSelect are inspected; the first one whose
                        // print combo Tag contains "BS" marks the insert position.
                        if (m_objViewer.flowLayoutPanel1.Controls[i] is ctlImageSelect)//遇到采集类型为1的第一个项就设置其前边为它。
                        {
                            pt = (clsUcl_ImageSelect)m_objViewer.flowLayoutPanel1.Controls[i];

                            if (pt.m_cboPrint.Tag != null && pt.m_cboPrint.Tag.ToString().Contains("BS"))
                            {
                                flag = false;
                                m_objViewer.flowLayoutPanel1.Controls.Add(temp);
                                // Adding puts the tile last, and SetChildIndex moves it to the
                                // found position. For a panel of Doc, Doc, BS, BS, the new tile
                                // ends at index 2, giving Doc, Doc, new, BS, BS.
                                m_objViewer.flowLayoutPanel1.Controls.SetChildIndex(temp, i);
                                break;
                            }
                        }
                    }
                    // flag stays true when no "BS" tile was found, so the Doc tile is simply
                    // appended.
                    if (flag)
                    {
                        m_objViewer.flowLayoutPanel1.Controls.Add(temp);
                    }
                }
                else
                {
                    temp.m_cboPrint.Tag = "BS";
                    m_objViewer.flowLayoutPanel1.Controls.Add(temp);
                }
                // Redraws the panel once the tile is in place.
                m_objViewer.flowLayoutPanel1.Refresh();
            }
        }

        #region 根据CheckBox 的状态绑定（超音波图像编辑至报告中）
        /// <summary>
        /// Opens the rebinding dialog for the tile's image, passing the card number typed in the
        /// viewer, the image's current report id and a one-item list. Images without a report id
        /// are ignored. The report's images are reloaded only when the dialog returns OK, so
        /// cancelling leaves the display unchanged.
        /// </summary>
        void m_EditReportID_Click(clsUcl_ImageSelect temp)
        {
            var vo = temp.CurrentVO as clsRISImageInfo;
            if (vo != null && !string.IsNullOrWhiteSpace(vo.m_strReportID))
            {
                List<clsRISImageInfo> lst = new List<clsRISImageInfo>();
                lst.Add(vo);
                frmBultraSoundReBindingPic bultrasoundPic = new frmBultraSoundReBindingPic();
                bultrasoundPic.CardNo = this.m_objViewer.m_txtCardID.Text.Trim();
                bultrasoundPic.ReportId = vo.m_strReportID;
                bultrasoundPic.lstCheck = lst;
                if (bultrasoundPic.ShowDialog() == DialogResult.OK)
                {
                    m_mthGetReportImageInfoByRptID();
                }
            }
        }

        #endregion
        #endregion
    }
}
