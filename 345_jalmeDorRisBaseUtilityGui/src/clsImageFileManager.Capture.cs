using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 报告图像管理 (采集): the ultrasound workstation's captured images are written under
    /// StartupPath\DcmImageArchive\yyyyMM\报告号\ (the month folders 349's m_mthClearOverDueDir keeps) and recorded with this machine's MAC address (StrMacAddress)
    /// through the image service (Inf_clsFileService); print-image records and the AI lesion records go through the
    /// same service. Results: &gt; 0 success, -1 failure (as the callers test).
    /// </summary>
    public partial class clsImageFileManager
    {
        private const string c_strArchiveFolder = "DcmImageArchive";
        private string m_strMacAddress;

        /// <summary>本机MAC地址 (the first network interface that is up and has one)</summary>
        public string StrMacAddress
        {
            get
            {
                if (m_strMacAddress == null)
                {
                    m_strMacAddress = string.Empty;
                    try
                    {
                        NetworkInterface objNic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                            n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                            && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
                        if (objNic != null)
                        {
                            m_strMacAddress = string.Join("-", objNic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")).ToArray());
                        }
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogError(objEx);
                    }
                }
                return m_strMacAddress;
            }
        }

        /// <summary>
        /// 保存采集图像: writes p_objImage as a JPEG file of the report and returns its record (null on failure, with
        /// the reason in p_strError); p_objImageInfoMac is the record (with this machine's MAC) to save to the database.
        /// </summary>
        public clsRISImageInfo m_objSaveImageInfoWithMac(string p_strReportID, string p_strPatientID, string p_strModality, DateTime p_dtmRecordDate,
            Image p_objImage, out string p_strError, out clsRISImageInfo p_objImageInfoMac, int p_intCaptureType, string p_strDateUTC, int p_intImageType)
        {
            p_strError = string.Empty;
            p_objImageInfoMac = null;
            if (p_objImage == null || string.IsNullOrEmpty(p_strReportID))
            {
                p_strError = "没有图像或报告号";
                return null;
            }
            try
            {
                string strDir = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, c_strArchiveFolder), p_dtmRecordDate.ToString("yyyyMM")), p_strReportID);
                Directory.CreateDirectory(strDir);
                string strDateUTC = string.IsNullOrEmpty(p_strDateUTC) ? DateTime.Now.ToFileTimeUtc().ToString() : p_strDateUTC;
                string strFileName = Path.Combine(strDir, string.Format("{0}.{1}.jpg", strDateUTC, p_intImageType));
                p_objImage.Save(strFileName, ImageFormat.Jpeg);

                clsRISImageInfo objInfo = new clsRISImageInfo();
                objInfo.m_strImageUID = Guid.NewGuid().ToString("N");
                objInfo.m_strReportID = p_strReportID;
                objInfo.m_strModality = p_strModality;
                objInfo.m_strFileName = strFileName;
                objInfo.m_strFileServerRelativePath = string.Format("{0}/{1}/{2}", p_dtmRecordDate.ToString("yyyyMM"), p_strReportID, Path.GetFileName(strFileName));
                objInfo.m_strPCSerialID = StrMacAddress;
                objInfo.m_intCaptureType = p_intCaptureType;
                objInfo.m_strDateUTC = strDateUTC;
                objInfo.m_intImageType = p_intImageType;
                p_objImageInfoMac = objInfo;
                return objInfo;
            }
            catch (Exception objEx)
            {
                p_strError = objEx.Message;
                new clsLogText().LogError(objEx);
                return null;
            }
        }

        /// <summary>The same, handing back the file written (p_strFilePath) and the record to save (p_objImageInfoMac).</summary>
        public clsRISImageInfo m_objSaveImageInfoWithMac(string p_strReportID, string p_strPatientID, string p_strModality, DateTime p_dtmRecordDate,
            Image p_objImage, ref string p_strFilePath, ref clsRISImageInfo p_objImageInfoMac, int p_intCaptureType, string p_strDateUTC)
        {
            string strError;
            clsRISImageInfo objInfoMac;
            clsRISImageInfo objInfo = m_objSaveImageInfoWithMac(p_strReportID, p_strPatientID, p_strModality, p_dtmRecordDate, p_objImage,
                out strError, out objInfoMac, p_intCaptureType, p_strDateUTC, 0);
            if (objInfo != null)
            {
                p_strFilePath = objInfo.m_strFileName;
                p_objImageInfoMac = objInfoMac;
            }
            return objInfo;
        }

        /// <summary>保存图像记录(含MAC)到数据库</summary>
        public long m_lngSaveImageInfoWithMacToDB(clsRISImageInfo p_objImageInfo)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngSaveReportImageWithMacToDB(p_objImageInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>新增打印图像记录 (第 p_intNum 张), p_strSeqID 为新记录号</summary>
        public long m_lngAddPrintImageRecord(clsRISImageInfo p_objInfo, int p_intNum, ref string p_strSeqID)
        {
            try
            {
                string strSeqID;
                long lngRes = clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngAddPrintImageRecord(p_objInfo, p_intNum, out strSeqID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0) p_strSeqID = strSeqID;
                return lngRes;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>修改打印图像记录</summary>
        public long m_lngEditPrintImageRecord(clsRISImageInfo p_objInfo)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngEditPrintImageRecord(p_objInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>取图像的病灶信息 (数目、有效区域、病灶矩形)</summary>
        public static long m_lngGetLesionsInfoFromDB(string p_strReportID, string p_strFileName, ref int p_intRectCount, ref string p_strValidRect, ref string p_strLesionsRect)
        {
            try
            {
                int intCount;
                string strValidRect, strLesionsRect;
                long lngRes = clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngGetLesionsInfoFromDB(p_strReportID, p_strFileName, out intCount, out strValidRect, out strLesionsRect,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    p_intRectCount = intCount;
                    p_strValidRect = strValidRect;
                    p_strLesionsRect = strLesionsRect;
                    return 1;
                }
                return -1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>病灶类别</summary>
        public static long m_lngGetLesionCategoryFromDB(out List<string> p_lstData)
        {
            p_lstData = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngGetLesionCategoryFromDB(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lstData) > 0 ? 1 : -1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>更新图像的病灶信息</summary>
        public static long m_lngUpateLesionInfo(string p_strLesionsRect, string p_strFileName, string p_strReportID)
        {
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngUpdateLesionInfo(p_strLesionsRect, p_strFileName, p_strReportID,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0 ? 1 : -1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>删除图像: its record (by image UID) through the image service; the local file stays for the archive clean-up.</summary>
        public long m_mthDeleteImage(string p_strPatientID, string p_strModality, DateTime p_dtmRecordDate, string p_strImageUID)
        {
            if (string.IsNullOrEmpty(p_strImageUID)) return -1;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngDeleteImage(p_strImageUID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                return -1;
            }
        }

        /// <summary>
        /// 保存图像 (无采集卡工作站): writes the image of the report and records it (with this machine's MAC) through the
        /// image service; p_strFileName gets the file written. The record, or null.
        /// </summary>
        public clsRISImageInfo m_objSaveImage(string p_strImageUID, string p_strReportID, string p_strPatientID, string p_strModality,
            DateTime p_dtmRecordDate, Image p_objImage, ref string p_strFileName, int p_intImageType)
        {
            string strError;
            clsRISImageInfo objInfoMac;
            clsRISImageInfo objInfo = m_objSaveImageInfoWithMac(p_strReportID, p_strPatientID, p_strModality, p_dtmRecordDate, p_objImage,
                out strError, out objInfoMac, 1, null, p_intImageType);
            if (objInfo == null) return null;
            if (!string.IsNullOrEmpty(p_strImageUID)) objInfo.m_strImageUID = p_strImageUID;
            p_strFileName = objInfo.m_strFileName;
            m_lngSaveImageInfoWithMacToDB(objInfo);
            return objInfo;
        }

        /// <summary>清理本地图像: the archive keeps this month's and last month's folders only.</summary>
        public void m_mthClearDisc()
        {
            string strPath = Path.Combine(Application.StartupPath, c_strArchiveFolder);
            if (!Directory.Exists(strPath)) return;
            DateTime dtmNow = DateTime.Now;
            string[] arrKeep = { dtmNow.ToString("yyyyMM"), dtmNow.AddMonths(-1).ToString("yyyyMM") };
            foreach (string strDir in Directory.GetDirectories(strPath))
            {
                if (Array.IndexOf(arrKeep, Path.GetFileName(strDir)) >= 0) continue;
                try
                {
                    Directory.Delete(strDir, true);
                }
                catch (Exception objEx)
                {
                    new clsLogText().LogError(objEx);
                }
            }
        }
    }
}
