using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 医院感染诊断标准(Inf_clsHjalririaInfectionServ)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHjalririaInfectionServ : clsMiddleTierBase
    {
        /// <summary>
        /// 是否医院感染诊断标准管理员(hjalririainfectionmanager 中登记的员工)
        /// </summary>
        [AutoComplete]
        public bool m_blnIsManager(string p_strEmpId, string p_strHjalririaID)
        {
            bool blnRes = false;
            try
            {
                string strSql = @"select t.empid_chr
  from hjalririainfectionmanager t
 where t.empid_chr = ? and t.hjalririaid_chr = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] aprmParms = null;
                objHRPServ.CreateDatabaseParameter(2, out aprmParms);
                aprmParms[0].Value = p_strEmpId;
                aprmParms[1].Value = p_strHjalririaID;
                DataTable dtbValue = null;
                long lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtbValue, aprmParms);
                blnRes = lngRes > 0 && dtbValue != null && dtbValue.Rows.Count > 0;
            }
            catch (Exception objEx)
            {
                blnRes = false;
                new clsLogText().LogError(objEx);
            }
            return blnRes;
        }

        /// <summary>
        /// 新目录或标准: p_strStandardValues 为 名称, 排序, 类型(0 目录, 1 标准), 上级 ID; p_strExplanValues 为 临床诊断, 病原学诊断, 说明
        /// </summary>
        [AutoComplete]
        public long m_lngAddHjalririaInfection(string[] p_strStandardValues, string[] p_strExplanValues, string p_strHjalririaID)
        {
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select nvl(max(infection_id), 0) + 1 from hjalririainfectionstandard", out dtbID);
            long lngID = Convert.ToInt64(dtbID.Rows[0][0]);
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into hjalririainfectionstandard (infection_id, infection_name, infection_path, infection_desc, parentid_int)
values (?, ?, ?, ?, ?)", lngID, p_strStandardValues[0], p_strStandardValues[1].PadLeft(4, '0'), p_strStandardValues[2], Convert.ToInt64(p_strStandardValues[3]));
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into hjalririainfectionexplain (infection_id, clinic_diagnoses, pathogeny_diagnoses, explain_vchr) values (?, ?, ?, ?)",
                    lngID, p_strExplanValues[0], p_strExplanValues[1], p_strExplanValues[2]);
            }
            return lngRes;
        }

        /// <summary>
        /// 改名称(p_strStandardValues: ID, 名称)及解释(p_strExplanValues: ID, 临床诊断, 病原学诊断, 说明)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyHjalririaInfection(string[] p_strStandardValues, string[] p_strExplanValues, string p_strHjalririaID)
        {
            long lngID = Convert.ToInt64(p_strStandardValues[0]);
            long lngRes = clsParameterSqlTool.s_lngExecute("update hjalririainfectionstandard set infection_name = ? where infection_id = ?", p_strStandardValues[1], lngID);
            if (lngRes > 0 && p_strExplanValues != null && p_strExplanValues.Length > 3)
            {
                clsParameterSqlTool.s_lngExecute("delete from hjalririainfectionexplain where infection_id = ?", lngID);
                lngRes = clsParameterSqlTool.s_lngExecute("insert into hjalririainfectionexplain (infection_id, clinic_diagnoses, pathogeny_diagnoses, explain_vchr) values (?, ?, ?, ?)",
                    lngID, p_strExplanValues[1], p_strExplanValues[2], p_strExplanValues[3]);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除目录或标准及其解释
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteHjalririaInfection(string p_strId, string p_strHjalririaID)
        {
            long lngID = Convert.ToInt64(p_strId);
            clsParameterSqlTool.s_lngExecute("delete from hjalririainfectionexplain where infection_id = ?", lngID);
            return clsParameterSqlTool.s_lngExecute("delete from hjalririainfectionstandard where infection_id = ?", lngID);
        }
    }
}
