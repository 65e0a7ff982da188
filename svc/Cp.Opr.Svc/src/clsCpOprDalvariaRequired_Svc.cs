using System;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 节点医嘱录入窗(088 frmNodeOrderGenerate_Dalvaria)"病人医嘱"页的提交、删除、作废: 病人医嘱 t_opr_bih_order(医嘱序号即医嘱ID);
    /// 申请单医嘱变异(088 frmNodeOrderItemVariation): t_opr_cp_orderitemvaria
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsCpOprDalvariaRequired_Svc : clsMiddleTierBase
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

        /// <summary>
        /// 提交医嘱: 新开医嘱置为提交状态(m_strORDER_STATUS), 记提交时间; 全部提交(m_blnAllCommit)时为该病人本次住院
        /// 所有新开(m_strNewOrderID)医嘱。没有可提交的医嘱返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngCommitDocOrder(ref clsDoctorOrder_VO p_objRecord)
        {
            long lngAffected, lngRes;
            if (p_objRecord.m_blnAllCommit)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order set status_int = ?, postdate_dat = sysdate
 where status_int = ? and registerid_chr in (select r.registerid_chr from t_opr_bih_register r join t_bse_patient p on p.patientid_chr = r.patientid_chr
                          where nvl(p.extendid_vchr, p.patientid_chr) = ? and r.inpatientcount_int = ?)", out lngAffected,
                    Convert.ToInt32(p_objRecord.m_strORDER_STATUS), Convert.ToInt32(p_objRecord.m_strNewOrderID), p_objRecord.m_strPATIENT_ID, Convert.ToInt32(p_objRecord.m_strVISIT_ID));
            }
            else
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_opr_bih_order set status_int = ?, postdate_dat = sysdate
 where (orderid_chr = ? or parentid_chr = ?) and status_int = 0", out lngAffected, Convert.ToInt32(p_objRecord.m_strORDER_STATUS), p_objRecord.m_strORDER_NO, p_objRecord.m_strORDER_NO);
            }
            return lngRes > 0 && lngAffected == 0 ? 0 : lngRes;
        }

        /// <summary>
        /// 申请单医嘱变异: 每项(增加/删除的检验、检查项目)一行, 连同变异类型、原因、登记人与科室
        /// </summary>
        [AutoComplete]
        public long m_lngSaveOrderItemVaria(clsOrderItemVaria_VO[] lstOrderVariaVO, string p_strHjalririaId)
        {
            long lngRes = 0;
            foreach (clsOrderItemVaria_VO objVaria in lstOrderVariaVO)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_opr_cp_orderitemvaria (registerid_chr, hjalririaid_chr, cpid_vchr, cpnode_int,
       orderclass_chr, ordercode_vchr, ordername_vchr, addordel_vchr, variatype_vchr, variadetail_vchr, deptid_chr, recordemp_chr, record_dat)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'))", objVaria.strRegisterId, p_strHjalririaId, objVaria.strCpId, objVaria.intNowNode,
                    objVaria.strOrderClass, objVaria.strOrderCode, objVaria.strOrderName, objVaria.strOderAddOrDel, objVaria.strOrderVariaType,
                    objVaria.strOrderVariaDetail, objVaria.strDeptId, objVaria.strRecordEmp, objVaria.strRecordDat);
                if (lngRes <= 0)
                {
                    return -1;
                }
            }
            return lngRes;
        }
    }
}
