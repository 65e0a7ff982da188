using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)"病人医嘱"页的删除、作废: 病人医嘱 t_opr_bih_order(医嘱序号即医嘱ID)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCpOprDalvariaRequired_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 作废医嘱: 未作废的置为调用方给的作废状态, 记作废时间
        /// </summary>
        [AutoComplete]
        public long m_lngConcelDocOrder(clsDoctorOrder_VO p_objRecord)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order set status_int = ?, deletedate_dat = sysdate
 where orderid_chr = ? and status_int <> ?", Convert.ToInt32(p_objRecord.m_strORDER_STATUS), p_objRecord.m_strORDER_NO, Convert.ToInt32(p_objRecord.m_strORDER_STATUS));
        }

        /// <summary>
        /// 删除医嘱: 只删新开(0)的医嘱及其收费项目, 路径生成记录随之删除(该节点医嘱回到未生成); 已提交转抄的返回 -98
        /// </summary>
        [AutoComplete]
        public long m_lngDelDocterOrder(clsDoctorOrder_VO p_objRecord)
        {
            System.Data.DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select status_int from t_opr_bih_order where orderid_chr = ?", out dtb, p_objRecord.m_strORDER_NO);
            if (lngRes <= 0 || dtb.Rows.Count == 0)
            {
                return -1;
            }
            if (Convert.ToInt32(dtb.Rows[0]["status_int"]) != 0)
            {
                return -98;
            }
            clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_orderchargedept where orderid_chr = ?", p_objRecord.m_strORDER_NO);
            clsParameterSqlTool.s_lngExecute("delete from t_opr_cp_nodeordergene where orderid_chr = ?", p_objRecord.m_strORDER_NO);
            lngRes = clsParameterSqlTool.s_lngExecute("delete from t_opr_bih_order where orderid_chr = ?", p_objRecord.m_strORDER_NO);
            return lngRes > 0 ? 1 : -1;
        }
    }
}
