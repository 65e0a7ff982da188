using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// <summary>
    /// 护理子系统无事务数据字典访问: 医嘱颜色配置 t_bse_bih_ordercolorconfig(232 frmOrderColorConfig),
    /// 系统科室 t_bse_deptdesc 与动态日报配置科室树 t_bse_bih_rptdeptconfig(232 frmBIHDeptManage); 各按本院 hjalririaid_chr 取
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNurseDictNoTransaction_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 获取医嘱颜色配置; 无行时数组为 null
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID)
        {
            p_objColorResultArr = null;
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select rcolor_int, gcolor_int, bcolor_int, executetype_int, status_int
  from t_bse_bih_ordercolorconfig
 where hjalririaid_chr = ?", out dtbResult, p_strHjalririaID);
            if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
            {
                int intRows = dtbResult.Rows.Count;
                p_objColorResultArr = new clsOrderColorSetVO[intRows];
                for (int i = 0; i < intRows; i++)
                {
                    p_objColorResultArr[i] = new clsOrderColorSetVO();
                    p_objColorResultArr[i].m_intR = Convert.ToInt32(dtbResult.Rows[i]["rcolor_int"]);
                    p_objColorResultArr[i].m_intG = Convert.ToInt32(dtbResult.Rows[i]["gcolor_int"]);
                    p_objColorResultArr[i].m_intB = Convert.ToInt32(dtbResult.Rows[i]["bcolor_int"]);
                    p_objColorResultArr[i].m_intType = Convert.ToInt32(dtbResult.Rows[i]["executetype_int"]);
                    p_objColorResultArr[i].m_intStatus = Convert.ToInt32(dtbResult.Rows[i]["status_int"]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存一种医嘱(执行类型 + 状态)的颜色: 已有的改, 没有的加
        /// </summary>
        [AutoComplete]
        public long m_lngConfigOrderColor(IPrincipal p_objPrincipal, clsOrderColorSetVO p_objOrderColorVO, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bse_bih_ordercolorconfig
   set rcolor_int = ?, gcolor_int = ?, bcolor_int = ?
 where hjalririaid_chr = ?
   and executetype_int = ?
   and status_int = ?", out lngAffected, p_objOrderColorVO.m_intR, p_objOrderColorVO.m_intG, p_objOrderColorVO.m_intB,
                p_strHjalririaID, p_objOrderColorVO.m_intType, p_objOrderColorVO.m_intStatus);
            if (lngRes > 0 && lngAffected == 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_bih_ordercolorconfig (hjalririaid_chr, executetype_int, status_int, rcolor_int, gcolor_int, bcolor_int)
values (?, ?, ?, ?, ?, ?)", p_strHjalririaID, p_objOrderColorVO.m_intType, p_objOrderColorVO.m_intStatus, p_objOrderColorVO.m_intR, p_objOrderColorVO.m_intG, p_objOrderColorVO.m_intB);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得系统科室: 本院在用的住院科室中尚未挂到配置科室树上的
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysDeptInfo(IPrincipal p_objPrincipal, out clsSysDeptInfo[] p_objSysDeptArr, string p_strHjalririaID)
        {
            p_objSysDeptArr = null;
            DataTable dtbResult = null;
            long lngRes = 0;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select a.deptid_chr, a.deptname_vchr
  from t_bse_deptdesc a
 where a.hjalririaid_chr = ?
   and a.inpatientoroutpatient_int = 1
   and a.status_int = 1
   and not exists (select 1
          from t_bse_bih_rptdeptconfig b
         where b.deptid_chr = a.deptid_chr
           and b.sysdept_int = 1
           and b.hjalririaid_chr = ?)
 order by a.code_vchr, a.deptid_chr", ref dtbResult, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
            }
            if (lngRes > 0 && dtbResult != null)
            {
                int intRows = dtbResult.Rows.Count;
                p_objSysDeptArr = new clsSysDeptInfo[intRows];
                for (int i = 0; i < intRows; i++)
                {
                    p_objSysDeptArr[i] = new clsSysDeptInfo();
                    p_objSysDeptArr[i].m_strDeptID = dtbResult.Rows[i]["deptid_chr"].ToString().Trim();
                    p_objSysDeptArr[i].m_strDeptName = dtbResult.Rows[i]["deptname_vchr"].ToString().Trim();
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得配置科室树: 上级在前(按级别、序号排), 系统科室的名称取 t_bse_deptdesc
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigDeptTree(IPrincipal p_objPrincipal, out clsConfigDeptInfo[] p_objConfigDeptInfoArr, string p_strHjalririaID)
        {
            p_objConfigDeptInfoArr = null;
            DataTable dtbResult = null;
            long lngRes = 0;
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strHjalririaID;
                aprmParms[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(@"select a.seq_vchr, a.deptid_chr,
       case when a.sysdept_int = 1 and b.deptname_vchr is not null then b.deptname_vchr else a.deptname_vchr end as deptname_vchr,
       a.parentid_vchr, a.level_int, a.bednum_int, a.visible_int, a.sysdept_int
  from t_bse_bih_rptdeptconfig a
  left join t_bse_deptdesc b
    on b.deptid_chr = a.deptid_chr
   and b.hjalririaid_chr = ?
 where a.hjalririaid_chr = ?
 order by a.level_int, a.seq_vchr", ref dtbResult, aprmParms);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
            }
            if (lngRes > 0 && dtbResult != null)
            {
                int intRows = dtbResult.Rows.Count;
                p_objConfigDeptInfoArr = new clsConfigDeptInfo[intRows];
                for (int i = 0; i < intRows; i++)
                {
                    DataRow dr = dtbResult.Rows[i];
                    clsConfigDeptInfo objInfo = new clsConfigDeptInfo();
                    objInfo.m_strSeq = dr["seq_vchr"].ToString().Trim();
                    objInfo.m_strDeptID = dr["deptid_chr"].ToString().Trim();
                    objInfo.m_strDeptName = dr["deptname_vchr"].ToString().Trim();
                    objInfo.m_strParentDeptID = dr["parentid_vchr"].ToString().Trim();
                    objInfo.m_intLevel = dr["level_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["level_int"]);
                    objInfo.m_intBedNum = dr["bednum_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["bednum_int"]);
                    objInfo.m_intVisible = dr["visible_int"] == DBNull.Value ? 1 : Convert.ToInt32(dr["visible_int"]);
                    objInfo.m_intSysDept = dr["sysdept_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["sysdept_int"]);
                    p_objConfigDeptInfoArr[i] = objInfo;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 高危因素类型(checkV, id, typeinfor_vchr): 交给 238 clsHISBeInHjalririaNoTransation_Svc
        /// </summary>
        [AutoComplete]
        public long m_lngGetHighrisktype(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Patient.Svc.clsHISBeInHjalririaNoTransation_Svc().m_lngGetHighrisktype(p_objPrincipal, out dtbResult, p_strHjalririaID);
        }
    }
}
