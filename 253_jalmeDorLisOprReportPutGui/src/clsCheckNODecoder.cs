using System;
using System.Collections.Generic;
using jalmeDor.Lis.ValueObject;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    /// <summary>
    /// 检验编号(仪器标本号)解析
    /// 检验编号由仪器代码和仪器标本号组成, 如 "XN550-0012"; 多个以 ',' 或 ';' 分隔。
    /// 只有仪器代码时(如 "XN550")只选定仪器, 标本号为空。检验编号的日期取当天。
    /// </summary>
    public class clsCheckNODecoder
    {
        /// <summary>
        /// 仪器列表(首次解析时取)
        /// </summary>
        private static clsLisDevice_VO[] s_objDeviceArr;

        private static clsLisDevice_VO[] m_objGetDevices()
        {
            if (s_objDeviceArr == null)
            {
                clsLisDevice_VO[] objDeviceArr = null;
                new clsDcl_HandInputReport().m_lngGetAllDevice(out objDeviceArr);
                s_objDeviceArr = objDeviceArr ?? new clsLisDevice_VO[0];
            }
            return s_objDeviceArr;
        }

        /// <summary>
        /// 解析检验编号
        /// </summary>
        /// <param name="p_strCheckNO">检验编号</param>
        /// <param name="p_objRelationArr">解析出的仪器关联, 每段一个</param>
        /// <returns>1 成功; 0 为空; -1 有无法识别的仪器代码</returns>
        public long m_lngDecode(string p_strCheckNO, out clsLISAppDeviceRelation_VO[] p_objRelationArr)
        {
            p_objRelationArr = null;
            if (string.IsNullOrEmpty(p_strCheckNO) || p_strCheckNO.Trim().Length == 0)
            {
                return 0;
            }
            List<clsLISAppDeviceRelation_VO> lstRelation = new List<clsLISAppDeviceRelation_VO>();
            string[] strPartArr = p_strCheckNO.Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string strPart in strPartArr)
            {
                string strCode = strPart.Trim();
                string strSampleID = "";
                int intSep = strCode.IndexOf('-');
                if (intSep >= 0)
                {
                    strSampleID = strCode.Substring(intSep + 1).Trim();
                    strCode = strCode.Substring(0, intSep).Trim();
                }
                clsLisDevice_VO objDevice = null;
                foreach (clsLisDevice_VO objItem in m_objGetDevices())
                {
                    if (objItem != null && string.Equals((objItem.m_strDeviceCode ?? "").Trim(), strCode, StringComparison.OrdinalIgnoreCase))
                    {
                        objDevice = objItem;
                        break;
                    }
                }
                if (objDevice == null)
                {
                    return -1;
                }
                clsLISAppDeviceRelation_VO objRelation = new clsLISAppDeviceRelation_VO();
                objRelation.m_strDEVICEID_CHR = objDevice.m_strDeviceID;
                objRelation.m_strDEVICE_SAMPLEID_CHR = strSampleID;
                objRelation.m_strCHECK_DAT = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
                objRelation.m_intSTATUS_INT = (int)enmBindStatus.e_UnvalidstatusTag;
                lstRelation.Add(objRelation);
            }
            p_objRelationArr = lstRelation.ToArray();
            return 1;
        }

        /// <summary>
        /// 下一个检验编号: 末尾数字加1并保持位数, 如 "A0099" -> "A0100"; 无末尾数字时原样返回
        /// </summary>
        public void m_mthGetNextCheckNO(string p_strCheckNO, out string p_strNextCheckNO)
        {
            p_strNextCheckNO = p_strCheckNO ?? "";
            string strCheckNO = p_strNextCheckNO.Trim();
            int intStart = strCheckNO.Length;
            while (intStart > 0 && char.IsDigit(strCheckNO[intStart - 1]))
            {
                intStart--;
            }
            if (intStart == strCheckNO.Length)
            {
                p_strNextCheckNO = strCheckNO;
                return;
            }
            string strDigits = strCheckNO.Substring(intStart);
            decimal decNext = decimal.Parse(strDigits) + 1;
            p_strNextCheckNO = strCheckNO.Substring(0, intStart) + decNext.ToString().PadLeft(strDigits.Length, '0');
        }
    }
}
