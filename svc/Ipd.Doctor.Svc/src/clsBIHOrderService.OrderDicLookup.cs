using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Doctor.Svc
{
    /// <summary>
    /// 住院医嘱服务: 按ID取医嘱字典项(医嘱名称框 ? 新价格项目的选中, 修改医嘱时重取字典)
    /// </summary>
    public partial class clsBIHOrderService
    {
        /// <summary>
        /// 按医嘱字典ID取字典项(含收费项目、药品、执行科室); 无此项时为空数组
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDicByID(IPrincipal p_objPrincipal, string m_strOrderdicid_chr, out clsBIHOrderDic[] arrDic, string p_strHjalririaID)
        {
            arrDic = new clsBIHOrderDic[0];
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(clsIpdOrderDicSql.c_strOrderDicSelect + @"
   and a.orderdicid_chr = ?", out dtbResult, p_strHjalririaID, m_strOrderdicid_chr);
            if (lngRes > 0)
            {
                List<clsBIHOrderDic> lstDic = new List<clsBIHOrderDic>();
                foreach (DataRow dr in dtbResult.Rows)
                {
                    lstDic.Add(clsIpdOrderDicSql.s_objOrderDic(dr));
                }
                clsIpdOrderDicSql.s_mthFillDeptName(lstDic, p_strHjalririaID);
                arrDic = lstDic.ToArray();
            }
            return lngRes;
        }
    }
}
