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
    public class clsImageFileManager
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
    }
}
