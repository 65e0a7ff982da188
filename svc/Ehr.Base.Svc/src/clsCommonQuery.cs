using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ehr.Base.Svc
{
    /// <summary>
    /// 健康档案公用查询(Ehr.Base.Gui.Inf_clsCommonQuery)
    /// 调用者: Ehr.Control txtListView(m_lngGetData), Ehr.ChronicDiseases.Gui(m_lngGetDictInfo, m_lngGetAllEmp)
    /// 返回值: 大于0成功, -1失败
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsCommonQuery : clsMiddleTierBase
    {
        public clsCommonQuery()
            : base()
        {
            this.strObjectName = "clsCommonQuery";
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSQL">查询语句(由界面控件的m_strSQL给出)</param>
        /// <param name="p_dtbRecord">查询结果</param>
        [AutoComplete]
        public long m_lngGetData(IPrincipal p_objPrincipal, string p_strSQL, out DataTable p_dtbRecord)
        {
            long lngRes = 0;
            p_dtbRecord = new DataTable();
            clsHRPTableService objHRPServ = null;
            try
            {
                objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSQL, ref p_dtbRecord);
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得字典信息(社区共享字典t_cs_dict)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intKindArr">字典种类数组，可以取多个字典</param>
        /// <param name="p_strHjalririaId">医院主键，若传入null则表示取全部医院的字典</param>
        /// <param name="p_dtResult">返回结果(dictkind_chr, dictseqid_chr, dictname_vchr ...)</param>
        [AutoComplete]
        public long m_lngGetDictInfo(IPrincipal p_objPrincipal, int[] p_intKindArr, string p_strHjalririaId, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = new DataTable();
            if (p_intKindArr == null || p_intKindArr.Length == 0)
            {
                return 1;
            }
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objParmArr = null;
            try
            {
                System.Text.StringBuilder sbSQL = new System.Text.StringBuilder();
                // 每个种类连同其下各级 (省下的市、病种下的诊断: 界面按上一级的 dictseqid_chr 过滤 dictkind_chr)
                sbSQL.Append(@"select t.dictkind_chr, t.dictseqid_chr, t.dictname_vchr, t.dictcode_vchr, t.pycode_chr, t.wbcode_chr,
       t.jxcode_chr, t.dictdefinecode_vchr, t.standardcode_vchr, t.hjalririaid_chr
  from t_cs_dict t
 where t.status_int = 1");
                int intParmCount = p_intKindArr.Length;
                if (p_strHjalririaId != null)
                {
                    sbSQL.Append(" and t.hjalririaid_chr = ?");
                    intParmCount++;
                }
                sbSQL.Append(" connect by prior t.dictseqid_chr = t.dictkind_chr start with t.dictkind_chr in (");
                for (int i = 0; i < p_intKindArr.Length; i++)
                {
                    sbSQL.Append(i == 0 ? "?" : ", ?");
                }
                sbSQL.Append(") order by dictkind_chr, dictseqid_chr");

                objHRPServ = new clsHRPTableService();
                objHRPServ.CreateDatabaseParameter(intParmCount, ref objParmArr);
                int intKindStart = p_strHjalririaId != null ? 1 : 0;
                if (p_strHjalririaId != null)
                {
                    objParmArr[0].Value = p_strHjalririaId;
                }
                for (int i = 0; i < p_intKindArr.Length; i++)
                {
                    objParmArr[intKindStart + i].Value = p_intKindArr[i].ToString();
                }
                lngRes = objHRPServ.lngGetDataTableWithParameters(sbSQL.ToString(), ref p_dtResult, objParmArr);
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获得全部员工
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strHjalririaId">医院主键，若传入null则表示取全部医院的员工</param>
        /// <param name="p_dtbValue">返回结果(empid_chr, empno_chr, lastname_vchr, pycode_chr, wbcode_vchr)</param>
        [AutoComplete]
        public long m_lngGetAllEmp(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtbValue)
        {
            long lngRes = 0;
            p_dtbValue = new DataTable();
            clsHRPTableService objHRPServ = null;
            IDataParameter[] objParmArr = null;
            try
            {
                string strSQL = @"select empid_chr, empno_chr, lastname_vchr, pycode_chr, wbcode_vchr, hjalririaid_chr
  from t_bse_employee
 where status_int = 1";
                objHRPServ = new clsHRPTableService();
                if (p_strHjalririaId != null)
                {
                    strSQL += " and hjalririaid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(1, ref objParmArr);
                    objParmArr[0].Value = p_strHjalririaId;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL + " order by empno_chr", ref p_dtbValue, objParmArr);
                }
                else
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL + " order by empno_chr", ref p_dtbValue);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogService = new clsLogText();
                objLogService.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }
    }
}
