using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 疾病症状(Inf_clsIllnessSymptomServ): 症状字典 IllnessSymptom 及客户端组好的查询语句
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsIllnessSymptomServ : clsMiddleTierBase
    {
        /// <summary>
        /// 取症状: p_strSql 为空时取本院全部症状(Symptom_ID, Name), 否则执行客户端给出的查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetIllnessSymptomInf(string p_strSql, string p_strHjalririaID, ref DataTable dtResult)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                if (p_strSql == null || p_strSql.Trim().Length == 0)
                {
                    string strSql = @"select t.symptom_id, t.name
  from illnesssymptom t
 where t.hjalririaid_chr = ?
 order by t.name";
                    IDataParameter[] aprmParms = null;
                    objHRPServ.CreateDatabaseParameter(1, out aprmParms);
                    aprmParms[0].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, aprmParms);
                }
                else
                {
                    lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSql, ref dtResult);
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 执行客户端给出的查询语句(取最大号、树结构、描述等)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMaxID(string p_strSql, ref DataTable dtResult)
        {
            long lngRes = 0;
            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(p_strSql, ref dtResult);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 执行客户端给出的疾病(ticd10)查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetICDInf(string p_strSql, ref DataTable dtResult)
        {
            return m_lngGetMaxID(p_strSql, ref dtResult);
        }

        /// <summary>
        /// 执行客户端给出的症状或疾病-症状对照的增删改语句
        /// </summary>
        [AutoComplete]
        public long m_lngSaveIllnessSymptom(string p_strSql)
        {
            return clsIllnessDescServ.s_lngExecute(p_strSql);
        }
    }

    /// <summary>
    /// 疾病描述(Inf_clsIllnessDescServ): 执行客户端给出的疾病-症状对照(IllnessSymptomRelation)及疾病描述(IllnessDesc)的增删改语句
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsIllnessDescServ : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngSaveIllnessSymptomRelation(string p_strSaveSql)
        {
            return s_lngExecute(p_strSaveSql);
        }

        internal static long s_lngExecute(string p_strSql)
        {
            long lngRes = 0;
            try
            {
                lngRes = new clsHRPTableService().DoExcute(p_strSql);
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }
    }
}
