using System.Collections;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Control.Svc
{
    /// <summary>
    /// 手术器械字典查询(Inf_clsAnaHickeyQuerySvc): 分类 t_ana_hickeysort, 器械 t_ana_hickey (无分类者为未分类)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsAnaHickeyQuerySvc : clsMiddleTierBase
    {
        private const string c_strHickeySql = "select hickey_id, hickey_name, hickey_key, hickeysort_id from t_ana_hickey where hjalririaid_chr = ?";

        /// <summary>
        /// 取全部器械分类(上级在前)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaHickeySort(ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            return clsParameterSqlTool.s_lngQuery(@"select hickeysort_id, hickeysort_name, nvl(hickeysort_pid, ' ') as hickeysort_pid
  from t_ana_hickeysort where hjalririaid_chr = ? order by nvl(hickeysort_pid, ' '), hickeysort_id", out p_dtRecord, p_strHospitlid_chr);
        }

        /// <summary>
        /// 取全部器械
        /// </summary>
        [AutoComplete]
        public long m_mthGetAllHickey(ref ArrayList p_objHickeyArr, string p_strHospitlid_chr)
        {
            return s_lngGetHickeys(" order by hickey_id", p_objHickeyArr = new ArrayList(), p_strHospitlid_chr);
        }

        /// <summary>
        /// 取未分类的器械
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllUnclassifiedHickeyServ(ref ArrayList p_objSortArr, string p_strHospitlid_chr)
        {
            return s_lngGetHickeys(" and nvl(hickeysort_id, ' ') = ' ' order by hickey_id", p_objSortArr = new ArrayList(), p_strHospitlid_chr);
        }

        /// <summary>
        /// 取已分类的器械
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllClassifiedHickeyDomain(ref ArrayList objArrListOfHickey, string p_strHospitlid_chr)
        {
            return s_lngGetHickeys(" and nvl(hickeysort_id, ' ') <> ' ' order by hickey_id", objArrListOfHickey = new ArrayList(), p_strHospitlid_chr);
        }

        /// <summary>
        /// 把某分类下的器械加到列表后
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllHickeyItemByEventIDServ(string p_strHickeySortID, ref ArrayList p_objHickeyArr, string p_strHospitlid_chr)
        {
            if (p_objHickeyArr == null)
            {
                p_objHickeyArr = new ArrayList();
            }
            return s_lngGetHickeys(" and hickeysort_id = ? order by hickey_id", p_objHickeyArr, p_strHospitlid_chr, p_strHickeySortID);
        }

        /// <summary>
        /// 按名称(包含)查器械
        /// </summary>
        [AutoComplete]
        public long m_SearchAnaHickeyByName(string p_strHickeyName, ref ArrayList p_objHickeyArr, string p_strHospitlid_chr)
        {
            return s_lngGetHickeys(" and hickey_name like ? order by hickey_id", p_objHickeyArr = new ArrayList(), p_strHospitlid_chr, "%" + p_strHickeyName + "%");
        }

        /// <summary>
        /// 取所给分类(clsAnaHickeySort)下的器械: 列 HICKEY_ID, HICKEY_NAME, HICKEY_KEY, HICKEYSORT_ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllAnaHickeyBySort(ArrayList arlSort, ref DataTable p_dtRecord, string p_strHospitlid_chr)
        {
            ArrayList arlValue = new ArrayList();
            arlValue.Add(p_strHospitlid_chr);
            string strIn = string.Empty;
            foreach (clsAnaHickeySort objSort in arlSort)
            {
                strIn += (strIn.Length == 0 ? "?" : ", ?");
                arlValue.Add(objSort.m_strHickeySortID);
            }
            if (strIn.Length == 0)
            {
                strIn = "null";
            }
            return clsParameterSqlTool.s_lngQuery(c_strHickeySql + " and hickeysort_id in (" + strIn + ") order by hickey_id", out p_dtRecord, arlValue.ToArray());
        }

        private static long s_lngGetHickeys(string p_strCondition, ArrayList p_arlHickey, string p_strHospitlid_chr, params object[] p_objValues)
        {
            object[] objValues = new object[p_objValues.Length + 1];
            objValues[0] = p_strHospitlid_chr;
            p_objValues.CopyTo(objValues, 1);
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strHickeySql + p_strCondition, out dtbValue, objValues);
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAnaHickey objHickey = new clsAnaHickey();
                objHickey.m_strHickeyID = dr["hickey_id"].ToString();
                objHickey.m_strHickeyName = dr["hickey_name"].ToString();
                objHickey.m_strHickeyKey = dr["hickey_key"].ToString();
                objHickey.m_strHickeySort_PID = dr["hickeysort_id"].ToString();
                p_arlHickey.Add(objHickey);
            }
            return lngRes;
        }
    }
}
