using System.EnterpriseServices;
using jalmeDor.Ana.Dict.Svc;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Control.Svc
{
    /// <summary>
    /// 手术器械字典维护(Inf_clsAnaHickeySvc, 010 cltAnaHickey 的右键菜单、改名与拖动归类): 分类 t_ana_hickeysort(2位ID), 器械 t_ana_hickey(4位ID);
    /// 上级分类或器械分类为空者为顶级分类/未分类(空串按Oracle的习惯存为null)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaHickeySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增分类: 给定ID(空则取下一个)与上级分类
        /// </summary>
        [AutoComplete]
        public long m_lngAddHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, ref string p_strHickeySortPID, string p_strHospitlid_chr)
        {
            string strID = string.IsNullOrEmpty(p_strHickeySortID) ? clsAnaDictSqlHelper.s_strGetNextID("t_ana_hickeysort", "hickeysort_id", 2, p_strHospitlid_chr) : p_strHickeySortID;
            return clsAnaDictSqlHelper.s_lngExecute("insert into t_ana_hickeysort (hickeysort_id, hjalririaid_chr, hickeysort_name, hickeysort_pid) values (?, ?, ?, ?)",
                strID, p_strHospitlid_chr, p_strHickeySort_Name, s_objEmptyToNull(p_strHickeySortPID));
        }

        /// <summary>
        /// 新增分类, 新ID经 ref 带回
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewAnaHickeySort(string p_strHickeySort_PID, string p_strHickeySortName, ref string p_strHickeySortID, string p_strHospitlid_chr)
        {
            string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_hickeysort", "hickeysort_id", 2, p_strHospitlid_chr);
            long lngRes = m_lngAddHickeySort(strID, p_strHickeySortName, ref p_strHickeySort_PID, p_strHospitlid_chr);
            if (lngRes > 0)
            {
                p_strHickeySortID = strID;
            }
            return lngRes;
        }

        /// <summary>
        /// 改分类名称与上级分类(改名、拖到其他分类下)
        /// </summary>
        [AutoComplete]
        public long m_lngEditHickeySort(string p_strHickeySortID, string p_strHickeySort_Name, string p_strHickeySortPID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_hickeysort set hickeysort_name = ?, hickeysort_pid = ? where hickeysort_id = ? and hjalririaid_chr = ?",
                p_strHickeySort_Name, s_objEmptyToNull(p_strHickeySortPID), p_strHickeySortID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngEditAnaHickeySort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHospitlid_chr)
        {
            return m_lngEditHickeySort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngEditAnaSort(string p_strHickeySortID, string p_strHickeySortName, string p_strHickeySort_PID, string p_strHospitlid_chr)
        {
            return m_lngEditHickeySort(p_strHickeySortID, p_strHickeySortName, p_strHickeySort_PID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 删除分类
        /// </summary>
        [AutoComplete]
        public long m_lngDelHickeySort(string p_strHickeySortID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("delete from t_ana_hickeysort where hickeysort_id = ? and hjalririaid_chr = ?", p_strHickeySortID, p_strHospitlid_chr);
        }

        [AutoComplete]
        public long m_lngDelAnaHickeySort(string p_strHickeySortID, string p_strHospitlid_chr)
        {
            return m_lngDelHickeySort(p_strHickeySortID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 删除分类前, 其下器械改为未分类
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateHickeySortAfterDelServ(string p_strHickeyID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_hickey set hickeysort_id = null where hickeysort_id = ? and hjalririaid_chr = ?", p_strHickeyID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 器械归类(拖到分类下)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateAfterHickeyClassify(string p_strHickeyID, string p_strHickeySortID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_hickey set hickeysort_id = ? where hickey_id = ? and hjalririaid_chr = ?",
                s_objEmptyToNull(p_strHickeySortID), p_strHickeyID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 新增器械, 新ID经 ref 带回
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewAnaHickey(string p_strHickeySort_ID, string p_strHickeyName, string p_strHickeyKey, ref string p_strHickeyID, string p_strHospitlid_chr)
        {
            string strID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_hickey", "hickey_id", 4, p_strHospitlid_chr);
            long lngRes = clsAnaDictSqlHelper.s_lngExecute("insert into t_ana_hickey (hickey_id, hjalririaid_chr, hickey_name, hickey_key, hickeysort_id) values (?, ?, ?, ?, ?)",
                strID, p_strHospitlid_chr, p_strHickeyName, p_strHickeyKey, s_objEmptyToNull(p_strHickeySort_ID));
            if (lngRes > 0)
            {
                p_strHickeyID = strID;
            }
            return lngRes;
        }

        /// <summary>
        /// 改器械名称与分类
        /// </summary>
        [AutoComplete]
        public long m_lngEditAnaHickey(string p_strHickeyID, string p_strHickeyName, string p_strHickeySort_ID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("update t_ana_hickey set hickey_name = ?, hickeysort_id = ? where hickey_id = ? and hjalririaid_chr = ?",
                p_strHickeyName, s_objEmptyToNull(p_strHickeySort_ID), p_strHickeyID, p_strHospitlid_chr);
        }

        /// <summary>
        /// 删除器械
        /// </summary>
        [AutoComplete]
        public long m_lngDelAnaHickey(string p_strHickeyID, string p_strHospitlid_chr)
        {
            return clsAnaDictSqlHelper.s_lngExecute("delete from t_ana_hickey where hickey_id = ? and hjalririaid_chr = ?", p_strHickeyID, p_strHospitlid_chr);
        }

        private static object s_objEmptyToNull(string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue) ? null : p_strValue;
        }
    }
}
