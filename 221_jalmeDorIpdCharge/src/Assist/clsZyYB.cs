// Stand-in: the medical insurance (医保) centre front-end that clsZyYB (住院医保 data exchange, plain and _jm) and
// clsGZZY (admission/discharge settlement read) talk to through a DSN is not available here. These two classes hold
// only the members clsDcl_Charge calls; every call reports that the insurance centre could not be reached
// (long -1, bool false, empty outs), so the charge screens run on without an insurance link.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.Charge.Assist
{
    /// <summary>
    /// 住院医保数据交换（医保中心前置机不可用时的替身）
    /// </summary>
    public class clsZyYB
    {
        /// <summary>
        /// 发送医保数据
        /// </summary>
        public long m_lngSendybdata(string DSN, ArrayList objYBArr)
        {
            return -1;
        }

        /// <summary>
        /// 发送医保数据(_jm)
        /// </summary>
        public long m_lngSendybdata_jm(string DSN, ArrayList objYBArr)
        {
            return -1;
        }

        /// <summary>
        /// 检查传输结果
        /// </summary>
        public bool m_blnCheckSendRes(string DSN, string Hospcode, string ZYNo, string ZYSno)
        {
            return false;
        }

        /// <summary>
        /// 检查传输结果(_jm)
        /// </summary>
        public bool m_blnCheckSendRes_jm(string DSN, string Hospcode, string ZYNo, string ZYSno)
        {
            return false;
        }

        /// <summary>
        /// 删除医保数据
        /// </summary>
        public long m_lngDelybdata(string DSN, string ZYNo, string ZYSno)
        {
            return -1;
        }

        /// <summary>
        /// 删除医保数据(_jm)
        /// </summary>
        public long m_lngDelybdata_jm(string DSN, string ZYNo, string ZYSno)
        {
            return -1;
        }

        /// <summary>
        /// 获得医保结算明细
        /// </summary>
        public long m_lngGetybjsmx(string DSN, string Hospcode, string ZYNo, string ZYSno, out DataTable dtRecord, out int YbType)
        {
            dtRecord = null;
            YbType = 0;
            return -1;
        }

        /// <summary>
        /// 获得医保结算明细(_jm)
        /// </summary>
        public long m_lngGetybjsmx_jm(string DSN, string Hospcode, string ZYNo, string ZYSno, out DataTable dtRecord, out int YbType)
        {
            dtRecord = null;
            YbType = 0;
            return -1;
        }

        /// <summary>
        /// 下载医保数据
        /// </summary>
        public long m_lngDownloadYBData(string DSN, string Hospcode, string ZYNo, string ZYSno, out DataTable dt)
        {
            dt = null;
            return -1;
        }
    }

    /// <summary>
    /// 患者入出院登记上传（医保中心前置机不可用时的替身）
    /// </summary>
    public class clsGZZY
    {
        /// <summary>
        /// 获取费用信息数据
        /// </summary>
        public long m_lngReceiveData(string p_strDSN, string p_strJYDJH, out clsYBCharge_VO p_objYBChargeVo)
        {
            p_objYBChargeVo = null;
            return -1;
        }

        /// <summary>
        /// 获取医保项目编码
        /// </summary>
        public long m_lngGetItemCodeDate(string p_strDSN, out Dictionary<string, string> p_DicnyItem)
        {
            p_DicnyItem = null;
            return -1;
        }

        /// <summary>
        /// 删除医保数据
        /// </summary>
        public long m_lngDeleteYbData(string p_strDSN, string p_strJYDJH)
        {
            return -1;
        }
    }
}
