// 双屏工作站(左屏)控制器中窗体与其它部分调用、而树中没有的成员, 按调用处写成:
// 影像序列查询/缩略图预览/加载序列字典(frmPacsWSLeftScreen.ReportCommands.cs), 右屏"发送报告"(m_cmdSendReport.Click),
// 报告图片的增删(315 ctlImageList 事件)与保存(报告图片 + 对应的 DICOM 关联), 均交给 clsDcl_PacsScreen 已有的调用.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_PacsWSLeftScreen
    {
        #region 影像序列
        /// <summary>
        /// 查询病人该检查类别的影像序列, 显示在序列列表中
        /// </summary>
        public void m_mthSelectPatientPacsImagesSerials(string p_strPatientName, string p_strPatientNO, string p_strCategory, out DataTable p_dtbSerials)
        {
            p_dtbSerials = null;
            long lngRes = m_objDomain.m_lngGetPacsDicomSerials(p_strCategory, p_strPatientNO, out p_dtbSerials);
            m_strPatientID = p_strPatientNO;
            m_strCategory = p_strCategory;
            m_objViewer.m_dgvImagesSerials.AutoGenerateColumns = false;
            m_objViewer.m_dgvImagesSerials.DataSource = (lngRes > 0) ? p_dtbSerials : null;
        }

        /// <summary>
        /// 病人该检查类别的影像数量
        /// </summary>
        public string m_lngGetPacsDicomImagesNumber(string p_strPatientNO, string p_strCategory)
        {
            string strNumber = string.Empty;
            m_objDomain.m_lngGetPacsDicomImagesNumber(p_strCategory, p_strPatientNO, out strNumber);
            return strNumber;
        }

        /// <summary>
        /// 序列(首行)的归档记录; 无 STUDYUID 的历史数据按检查日期 + 序列UID前20位再查
        /// </summary>
        public long m_lngGetPacsDicomImagesArchive(DataTable p_dtbSeries, out DataTable p_dtbArchive)
        {
            p_dtbArchive = null;
            long lngRes = -1;
            try
            {
                string strSeriesUID = p_dtbSeries.Rows[0]["SERIESUID"].ToString();
                string strPatientID = p_dtbSeries.Rows[0]["PATIENTID"].ToString();
                string strStudyUID = p_dtbSeries.Rows[0]["STUDYUID"].ToString();
                lngRes = m_objDomain.m_lngGetPacsDicomImagesArchive(strPatientID, strStudyUID, strSeriesUID, out p_dtbArchive);
                if (p_dtbArchive == null || p_dtbArchive.Rows.Count == 0)
                {
                    string strStudyDate = Convert.ToDateTime(p_dtbSeries.Rows[0]["STUDYDATE"].ToString()).ToString("yyyyMMdd");
                    lngRes = m_objDomain.m_lngGetPacsDicomImagesArchive(strStudyDate, strSeriesUID.Substring(0, 20), out p_dtbArchive);
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// 载入所选序列的缩略图到预览区(前四幅)
        /// </summary>
        public void m_mthLoadSerialsData(string p_strModality, string p_strPatientID, string p_strSeriesUID, string p_strStudyUID)
        {
            m_strCategory = p_strModality;
            m_strPatientID = p_strPatientID;
            m_strSerialsUID = p_strSeriesUID;
            m_strStudyUID = p_strStudyUID;
            PictureBox[] picArr = new PictureBox[] { m_objViewer.m_picPreviewA, m_objViewer.m_picPreviewB, m_objViewer.m_picPreviewC, m_objViewer.m_picPreviewD };
            foreach (PictureBox pic in picArr)
            {
                pic.Image = null;
            }
            DataTable dtbThumb = null;
            long lngRes = m_objDomain.m_lngGetPacsThumbnail(p_strSeriesUID, p_strModality, p_strPatientID, null, null, true, out dtbThumb);
            if (lngRes > 0 && dtbThumb != null)
            {
                int intPic = 0;
                foreach (DataRow dr in dtbThumb.Select("", "imagenumber"))
                {
                    if (intPic >= picArr.Length)
                    {
                        break;
                    }
                    byte[] bytImage = dr["smallimage"] as byte[];
                    if (bytImage == null || bytImage.Length == 0)
                    {
                        continue;
                    }
                    try
                    {
                        picArr[intPic].Image = Image.FromStream(new MemoryStream(bytImage));
                        intPic++;
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogError(objEx.ToString());
                    }
                }
            }
            m_objViewer.Tips = "序列缩略图加载完成";
        }

        /// <summary>
        /// 阅片加载的序列(勾选"阅片加载"的行; 没有勾选时为所选行): 序列UID -> (影像数, 检查UID)
        /// </summary>
        public void m_mGetSerialsData(out List<string> p_lstSerials, out Dictionary<string, Tuple<int, string>> p_dicSerials)
        {
            p_lstSerials = new List<string>();
            p_dicSerials = new Dictionary<string, Tuple<int, string>>();
            List<DataGridViewRow> lstRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow dr in m_objViewer.m_dgvImagesSerials.Rows)
            {
                if (Convert.ToString(dr.Cells["loadstatus"].Value) == "1")
                {
                    lstRows.Add(dr);
                }
            }
            if (lstRows.Count == 0)
            {
                foreach (DataGridViewRow dr in m_objViewer.m_dgvImagesSerials.SelectedRows)
                {
                    lstRows.Add(dr);
                }
            }
            foreach (DataGridViewRow dr in lstRows)
            {
                string strSeriesUID = Convert.ToString(dr.Cells["seriesuid"].Value);
                if (string.IsNullOrWhiteSpace(strSeriesUID) || p_dicSerials.ContainsKey(strSeriesUID))
                {
                    continue;
                }
                DataTable dtbImages = null;
                m_objDomain.m_lngGetPacsThumbnail(strSeriesUID, Convert.ToString(dr.Cells["modality"].Value), Convert.ToString(dr.Cells["patientid"].Value), null, null, false, out dtbImages);
                p_lstSerials.Add(strSeriesUID);
                p_dicSerials.Add(strSeriesUID, new Tuple<int, string>(dtbImages == null ? 0 : dtbImages.Rows.Count, Convert.ToString(dr.Cells["studyuid"].Value)));
            }
        }
        #endregion

        #region 报告图片
        /// <summary>
        /// 右屏"发送报告": 当前格的影像加入报告图片列表(记下影像序号与序列, 保存报告时写入 DICOM 关联)
        /// </summary>
        public void m_mthSendImageToReportClick(object sender, EventArgs e)
        {
            try
            {
                if (m_objViewer.m_objWSRight == null || m_objViewer.m_objWSRight.IsDisposed)
                {
                    return;
                }
                Pacs.Control.Dicom_Ex.Gui.ctlViewBox ctlView = m_objViewer.m_objWSRight.m_ctlViewBox;
                Image objImage = ctlView.ExportBmp();
                if (objImage == null)
                {
                    return;
                }
                clsImageReportPicture objPic = new clsImageReportPicture();
                objPic.m_strReportID = m_objViewer.m_txtRptID.Text.Trim();
                objPic.m_objImage = objImage;
                objPic.m_intIndex = Convert.ToInt32(ctlView.ViewBox.GetImageIndexOfCell(ctlView.Current.m_activeCellIndex));
                objPic.m_strSeriesuid = m_objViewer.m_objWSRight.m_strSelectedSeriesUID;
                m_objViewer.m_ctlBlackImageList.Add(objPic);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// 报告图片(库中读出)加入图片列表控件
        /// </summary>
        public void m_mthAddReportImages(clsImageReportPicture p_objInfo)
        {
            if (p_objInfo == null)
            {
                return;
            }
            if (m_objViewer.m_ctlBlackImageList.InvokeRequired)
            {
                m_objViewer.m_ctlBlackImageList.Invoke(new Action(() => m_objViewer.m_ctlBlackImageList.Add(p_objInfo)));
            }
            else
            {
                m_objViewer.m_ctlBlackImageList.Add(p_objInfo);
            }
        }

        /// <summary>
        /// 从图片列表删除的报告图片: 已入库的同时删除库中图片及其 DICOM 关联
        /// </summary>
        public void m_mthDelReportImages(List<clsImageReportPicture> p_lstInfo)
        {
            if (p_lstInfo == null)
            {
                return;
            }
            foreach (clsImageReportPicture objPic in p_lstInfo)
            {
                if (objPic == null || string.IsNullOrWhiteSpace(objPic.m_strPictureID))
                {
                    continue;
                }
                string strReportID = string.IsNullOrWhiteSpace(objPic.m_strReportID) ? m_objViewer.m_txtRptID.Text.Trim() : objPic.m_strReportID;
                m_objDomain.m_lngDeleteReportImages(strReportID, objPic.m_strPictureID);
                m_objDomain.m_lngDeleteReportDicoms(strReportID, objPic.m_strPictureID);
            }
        }

        /// <summary>
        /// 保存一幅报告图片, 返回图片ID
        /// </summary>
        public long m_mthSaveReportImage(string p_strReportID, clsImageReportPicture p_objInfo, out string p_strPictureID)
        {
            p_objInfo.m_strReportID = p_strReportID;
            return m_objDomain.m_lngSaveReportImages(p_objInfo, out p_strPictureID);
        }

        /// <summary>
        /// 保存报告图片与其来源 DICOM 影像的关联(图片由右屏发送时才有)
        /// </summary>
        public long m_mthSaveReportDicom(string p_strReportID, string p_strPictureID, int p_intIndex, string p_strSeriesUID)
        {
            if (string.IsNullOrWhiteSpace(p_strPictureID) || m_objViewer.m_objWSRight == null || m_objViewer.m_objWSRight.IsDisposed)
            {
                return 0;
            }
            clsImageReportDicom objDicom = m_mthGenerateDicomRptObj(p_strReportID, p_strPictureID, p_intIndex, p_strSeriesUID);
            objDicom.m_strHjalririaID = m_strHjalririaID;
            return m_objDomain.m_lngSaveReportDicoms(objDicom);
        }
        #endregion
    }
}
