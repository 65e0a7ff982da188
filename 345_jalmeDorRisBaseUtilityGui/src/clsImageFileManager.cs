using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 报告图像管理：通过图像服务（Inf_clsFileService）取报告的图像记录。
    /// </summary>
    public partial class clsImageFileManager
    {
        /// <summary>
        /// 取报告 p_strReportID 在设备类型 p_strModality（如 "US"）下的图像记录（当前登录医院）
        /// </summary>
        public long m_lngRecordImage(string p_strReportID, string p_strModality, ref List<clsRISImageInfo> p_lstImageInfo)
        {
            long lngRes = 0;
            try
            {
                Inf_clsFileService objSvc = clsServiceProxyFactory.Create<Inf_clsFileService>();
                List<clsRISImageInfo> lstImageInfo;
                lngRes = objSvc.m_lngGetReportImage(p_strReportID, p_strModality, out lstImageInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (lngRes > 0)
                {
                    p_lstImageInfo = lstImageInfo;
                }
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError(objEx);
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 取报告 p_strReportID 在设备类型 p_strModality 下的图像记录及其本地图像：
        /// p_lstImage 与 p_lstImageInfo 逐项对应，本地文件不存在或无法加载的记录对应 null
        /// </summary>
        public long m_lngGetImage(string p_strReportID, string p_strModality, ref List<System.Drawing.Image> p_lstImage, ref List<clsRISImageInfo> p_lstImageInfo)
        {
            List<clsRISImageInfo> lstImageInfo = null;
            long lngRes = this.m_lngRecordImage(p_strReportID, p_strModality, ref lstImageInfo);
            if (lngRes > 0 && lstImageInfo != null)
            {
                List<System.Drawing.Image> lstImage = new List<System.Drawing.Image>();
                foreach (clsRISImageInfo objInfo in lstImageInfo)
                {
                    System.Drawing.Image objImage = null;
                    try
                    {
                        if (objInfo != null && !string.IsNullOrEmpty(objInfo.m_strFileName) && System.IO.File.Exists(objInfo.m_strFileName))
                        {
                            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(System.IO.File.ReadAllBytes(objInfo.m_strFileName)))
                            using (System.Drawing.Image imgTmp = System.Drawing.Image.FromStream(ms))
                            {
                                objImage = new System.Drawing.Bitmap(imgTmp);
                            }
                        }
                    }
                    catch (Exception objEx)
                    {
                        new clsLogText().LogError(objEx);
                    }
                    lstImage.Add(objImage);
                }
                p_lstImage = lstImage;
                p_lstImageInfo = lstImageInfo;
            }
            return lngRes;
        }
    }
}
