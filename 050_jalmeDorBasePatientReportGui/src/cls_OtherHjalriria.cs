using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 院外资料查询的中间件调用（clsShowReportsSvc）。出错时记日志并返回 0，输出表为 null。
    /// </summary>
    public class cls_OtherHjalriria
    {
        /// <summary>
        /// p_strHjalririaIDs：带引号、逗号分隔的医院ID列表，如 'H1','H2'
        /// </summary>
        public long m_lngGetOtherHjalriria(string p_strHjalririaIDs, string p_strID, string p_strCardID, out DataTable dt)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>().m_lngGetOtherHjalriria(p_strHjalririaIDs, p_strID, p_strCardID, out dt);
            }
            catch (Exception e)
            {
                new clsLogText().LogError(e);
                return 0;
            }
        }

        /// <summary>
        /// p_strDate：yyyy-MM-dd
        /// </summary>
        public long m_lngGetOtherHjalririaImg(string p_strHjalririaID, string p_strOtherHjalririaID, string p_strTypeID, string p_strDate, string p_strCardID, string p_strPatientID, out DataTable dt)
        {
            dt = null;
            try
            {
                return clsServiceProxyFactory.Create<Inf_clsShowReportsSvc>().m_lngGetOtherHjalririaImg(p_strHjalririaID, p_strOtherHjalririaID, p_strTypeID, p_strDate, p_strCardID, p_strPatientID, out dt);
            }
            catch (Exception e)
            {
                new clsLogText().LogError(e);
                return 0;
            }
        }
    }
}
