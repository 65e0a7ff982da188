using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 数据标准 (115 病历字典配置): 标准字典 t_emr_datastandards (类型 1 数据元, 2 数据组, 3 业务活动, 4 基础病历, 5 数据集) 与其对照:
    /// 基础病历-业务活动, 基础病历-数据集, 数据集-数据元 (带数据组), 数据组-数据元
    /// </summary>
    public partial class clsTextBlockListSvc
    {
        private static long s_lngGetStandards(string p_strWhere, out clsDataStandardsVO[] p_objArr, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select code_vchr, name_vchr, type_int from t_emr_datastandards where hjalririaid_chr = ? " + p_strWhere
                + " order by type_int, code_vchr", out dtbValue, p_objValues);
            List<clsDataStandardsVO> lst = new List<clsDataStandardsVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsDataStandardsVO { m_strCode = dr["code_vchr"].ToString(), m_strName = dr["name_vchr"].ToString(), m_intType = System.Convert.ToInt32(dr["type_int"]) });
            p_objArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGeDataStandards(int p_intDataType, string p_strHjalririaID, out clsDataStandardsVO[] p_objDataStandardsVOArr)
        {
            return s_lngGetStandards("and type_int = ?", out p_objDataStandardsVOArr, p_strHjalririaID, p_intDataType);
        }

        /// <summary>
        /// 几种类型 (以逗号分隔, 如 "1,2") 的数据标准
        /// </summary>
        [AutoComplete]
        public long m_lngGeDataStandards(string p_strDataType, string p_strHjalririaID, out clsDataStandardsVO[] p_objDataStandardsVOArr)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            List<string> lstMark = new List<string>();
            foreach (string strType in (p_strDataType ?? "").Split(','))
            {
                int intType;
                if (int.TryParse(strType.Trim(), out intType))
                {
                    lstValue.Add(intType);
                    lstMark.Add("?");
                }
            }
            if (lstMark.Count == 0)
                lstMark.Add("null");
            return s_lngGetStandards("and type_int in (" + string.Join(", ", lstMark.ToArray()) + ")", out p_objDataStandardsVOArr, lstValue.ToArray());
        }

        /// <summary>
        /// 数据集所含的数据组 (由数据集-数据元对照得出)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataSetVsGroup(string p_strHjalririaID, out clsDataSetVsGroup[] p_objDataSetVsGroupArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct datasetcode_vchr, groupcode_vchr from t_emr_datasetvsdataelement
 where hjalririaid_chr = ? and groupcode_vchr is not null order by datasetcode_vchr, groupcode_vchr", out dtbValue, p_strHjalririaID);
            List<clsDataSetVsGroup> lst = new List<clsDataSetVsGroup>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsDataSetVsGroup { m_strRID_vchr = dr["datasetcode_vchr"] + "/" + dr["groupcode_vchr"], m_strDataSetCode = dr["datasetcode_vchr"].ToString(),
                    m_strGroupCode = dr["groupcode_vchr"].ToString() });
            p_objDataSetVsGroupArr = lst.ToArray();
            return lngRes;
        }
    }

    public partial class clsCaseListSvc
    {
        private const string c_strName = "(select s.name_vchr from t_emr_datastandards s where s.code_vchr = {0} and s.type_int = {1} and s.hjalririaid_chr = t.hjalririaid_chr)";

        private static string s_strName(string p_strColumn, int p_intType)
        {
            return string.Format(c_strName, p_strColumn, p_intType);
        }

        [AutoComplete]
        public long m_lngGetBaseCaseVsBusinessList(string p_strHjalririaID, ref clsBaseCaseVsBusinessVO[] p_objBaseCaseVsBusinessVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.rid_vchr, t.basecasecode_vchr, t.businessactivitycode_vchr, " + s_strName("t.basecasecode_vchr", 4) + " basecasename, "
                + s_strName("t.businessactivitycode_vchr", 3) + " businessname from t_emr_basecasevsbusiness t where t.hjalririaid_chr = ? order by t.basecasecode_vchr, t.rid_vchr",
                out dtbValue, p_strHjalririaID);
            List<clsBaseCaseVsBusinessVO> lst = new List<clsBaseCaseVsBusinessVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsBaseCaseVsBusinessVO { m_strRID_vchr = dr["rid_vchr"].ToString(), m_strBaseCaseCode = dr["basecasecode_vchr"].ToString(), m_strBaseCaseName = dr["basecasename"].ToString(),
                    m_strBusinessActivityCode = dr["businessactivitycode_vchr"].ToString(), m_strBusinessActivityName = dr["businessname"].ToString() });
            p_objBaseCaseVsBusinessVOArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetBaseCaseVsDSList(string p_strHjalririaID, out clsBaseCaseVsDSVO[] p_objBaseCaseVsDSVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.rid_vchr, t.basecasecode_vchr, t.datasetcode_vchr, " + s_strName("t.basecasecode_vchr", 4) + " basecasename, "
                + s_strName("t.datasetcode_vchr", 5) + " datasetname from t_emr_basecasevsds t where t.hjalririaid_chr = ? order by t.basecasecode_vchr, t.rid_vchr",
                out dtbValue, p_strHjalririaID);
            List<clsBaseCaseVsDSVO> lst = new List<clsBaseCaseVsDSVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsBaseCaseVsDSVO { m_strRID_vchr = dr["rid_vchr"].ToString(), m_strBaseCaseCode = dr["basecasecode_vchr"].ToString(), m_strBaseCaseName = dr["basecasename"].ToString(),
                    m_strDataSetCode = dr["datasetcode_vchr"].ToString(), m_strDataSetName = dr["datasetname"].ToString() });
            p_objBaseCaseVsDSVOArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 数据集 (空为全部) 的数据元, 带所属数据组
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataSetVsDataElementCodeList(string p_strHjalririaID, string p_str1, out clsDataSetVsDataElementVo[] p_objDataSetVsDataElementVoArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.rid_vchr, t.datasetcode_vchr, t.groupcode_vchr, t.dataelementcode_vchr, " + s_strName("t.datasetcode_vchr", 5) + " datasetname, "
                + s_strName("t.groupcode_vchr", 2) + " groupname, " + s_strName("t.dataelementcode_vchr", 1) + @" elementname, t.dataelementidentifier_vchr
  from t_emr_datasetvsdataelement t where t.hjalririaid_chr = ? and t.datasetcode_vchr like ? order by t.datasetcode_vchr, t.rid_vchr",
                out dtbValue, p_strHjalririaID, string.IsNullOrEmpty(p_str1) ? "%" : p_str1);
            List<clsDataSetVsDataElementVo> lst = new List<clsDataSetVsDataElementVo>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsDataSetVsDataElementVo { m_strRID_vchr = dr["rid_vchr"].ToString(), m_strDataSetCode = dr["datasetcode_vchr"].ToString(), m_strDataSetName = dr["datasetname"].ToString(),
                    m_strGroupCode = dr["groupcode_vchr"].ToString(), m_strGroupName = dr["groupname"].ToString(), m_strDataElementCode = dr["dataelementcode_vchr"].ToString(),
                    m_strDataElementName = dr["elementname"].ToString(), m_strDataElementIdentifier = dr["dataelementidentifier_vchr"].ToString() });
            p_objDataSetVsDataElementVoArr = lst.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetGroupVsDataElementCodeList(string p_strHjalririaID, ref clsGroupVsDataElementVO[] p_objGroupVsDataElementVOArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select t.rid_vchr, t.groupcode_vchr, t.dataelementcode_vchr, " + s_strName("t.groupcode_vchr", 2) + " groupname, "
                + s_strName("t.dataelementcode_vchr", 1) + " elementname from t_emr_groupvsdataelement t where t.hjalririaid_chr = ? order by t.groupcode_vchr, t.rid_vchr",
                out dtbValue, p_strHjalririaID);
            List<clsGroupVsDataElementVO> lst = new List<clsGroupVsDataElementVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsGroupVsDataElementVO { m_strRID_vchr = dr["rid_vchr"].ToString(), m_strGroupCode = dr["groupcode_vchr"].ToString(), m_strGroupName = dr["groupname"].ToString(),
                    m_strDataElementCode = dr["dataelementcode_vchr"].ToString(), m_strDataElementName = dr["elementname"].ToString() });
            p_objGroupVsDataElementVOArr = lst.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 基础病历经其业务活动与数据集得到的数据元
        /// </summary>
        [AutoComplete]
        public long m_lngGetBusinessVsDataElementCodeList(string p_strHjalririaID, string p_str1, out clsBusinessVsDataVo[] p_objBusinessVsDataVoArr)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery("select b.businessactivitycode_vchr, b.basecasecode_vchr, t.datasetcode_vchr, t.groupcode_vchr, t.dataelementcode_vchr, t.dataelementidentifier_vchr, "
                + s_strName("b.businessactivitycode_vchr", 3) + " businessname, " + s_strName("b.basecasecode_vchr", 4) + " basecasename, " + s_strName("t.datasetcode_vchr", 5) + " datasetname, "
                + s_strName("t.groupcode_vchr", 2) + " groupname, " + s_strName("t.dataelementcode_vchr", 1) + @" elementname
  from t_emr_basecasevsbusiness b
  join t_emr_basecasevsds d on d.basecasecode_vchr = b.basecasecode_vchr and d.hjalririaid_chr = b.hjalririaid_chr
  join t_emr_datasetvsdataelement t on t.datasetcode_vchr = d.datasetcode_vchr and t.hjalririaid_chr = d.hjalririaid_chr
 where b.hjalririaid_chr = ? and b.basecasecode_vchr = ? order by b.businessactivitycode_vchr, t.datasetcode_vchr, t.rid_vchr", out dtbValue, p_strHjalririaID, p_str1);
            List<clsBusinessVsDataVo> lst = new List<clsBusinessVsDataVo>();
            foreach (DataRow dr in dtbValue.Rows)
                lst.Add(new clsBusinessVsDataVo { m_strBusinessActivityCode = dr["businessactivitycode_vchr"].ToString(), m_strBusinessActivityName = dr["businessname"].ToString(),
                    m_strBaseCaseCode = dr["basecasecode_vchr"].ToString(), m_strBaseCaseName = dr["basecasename"].ToString(), m_strDataSetCode = dr["datasetcode_vchr"].ToString(),
                    m_strDataSetName = dr["datasetname"].ToString(), m_strGroupCode = dr["groupcode_vchr"].ToString(), m_strGroupName = dr["groupname"].ToString(),
                    m_strDataElementCode = dr["dataelementcode_vchr"].ToString(), m_strDataElementName = dr["elementname"].ToString(),
                    m_strDataElementIdentifier = dr["dataelementidentifier_vchr"].ToString() });
            p_objBusinessVsDataVoArr = lst.ToArray();
            return lngRes;
        }
    }

    public partial class clsCaseListSvc_Modify
    {
        private static string s_strAdd(string p_strSql, params object[] p_objValues)
        {
            string strId = clsBlockConstraintStore.s_strNextId("S");
            if (strId == null)
                return null;
            List<object> lstValue = new List<object> { strId };
            lstValue.AddRange(p_objValues);
            return clsParameterSqlTool.s_lngExecute(p_strSql, lstValue.ToArray()) > 0 ? strId : null;
        }

        [AutoComplete]
        public long m_lngAddBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO)
        {
            p_objBaseCaseVsBusinessVO.m_strRID_vchr = s_strAdd("insert into t_emr_basecasevsbusiness (rid_vchr, hjalririaid_chr, basecasecode_vchr, businessactivitycode_vchr) values (?, ?, ?, ?)",
                p_strHjalririaID, p_objBaseCaseVsBusinessVO.m_strBaseCaseCode, p_objBaseCaseVsBusinessVO.m_strBusinessActivityCode);
            return p_objBaseCaseVsBusinessVO.m_strRID_vchr == null ? -1 : 1;
        }

        [AutoComplete]
        public long m_lngUpdateBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_basecasevsbusiness set basecasecode_vchr = ?, businessactivitycode_vchr = ? where rid_vchr = ? and hjalririaid_chr = ?",
                p_objBaseCaseVsBusinessVO.m_strBaseCaseCode, p_objBaseCaseVsBusinessVO.m_strBusinessActivityCode, p_objBaseCaseVsBusinessVO.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteBaseCaseVsBusiness(string p_strHjalririaID, clsBaseCaseVsBusinessVO p_objBaseCaseVsBusinessVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_basecasevsbusiness where rid_vchr = ? and hjalririaid_chr = ?", p_objBaseCaseVsBusinessVO.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO)
        {
            p_objBaseCaseVsDSVO.m_strRID_vchr = s_strAdd("insert into t_emr_basecasevsds (rid_vchr, hjalririaid_chr, basecasecode_vchr, datasetcode_vchr) values (?, ?, ?, ?)",
                p_strHjalririaID, p_objBaseCaseVsDSVO.m_strBaseCaseCode, p_objBaseCaseVsDSVO.m_strDataSetCode);
            return p_objBaseCaseVsDSVO.m_strRID_vchr == null ? -1 : 1;
        }

        [AutoComplete]
        public long m_lngUpdateBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_basecasevsds set basecasecode_vchr = ?, datasetcode_vchr = ? where rid_vchr = ? and hjalririaid_chr = ?",
                p_objBaseCaseVsDSVO.m_strBaseCaseCode, p_objBaseCaseVsDSVO.m_strDataSetCode, p_objBaseCaseVsDSVO.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteBaseCaseVsDataSet(string p_strHjalririaID, clsBaseCaseVsDSVO p_objBaseCaseVsDSVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_basecasevsds where rid_vchr = ? and hjalririaid_chr = ?", p_objBaseCaseVsDSVO.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddDataSetVsDataElement(string p_strHjalririaID, ref clsDataSetVsDataElementVo p_objDataSetVsDataElementVo)
        {
            clsDataSetVsDataElementVo v = p_objDataSetVsDataElementVo;
            v.m_strRID_vchr = s_strAdd(@"insert into t_emr_datasetvsdataelement (rid_vchr, hjalririaid_chr, datasetcode_vchr, groupcode_vchr, dataelementcode_vchr, dataelementidentifier_vchr)
 values (?, ?, ?, ?, ?, ?)", p_strHjalririaID, v.m_strDataSetCode, v.m_strGroupCode, v.m_strDataElementCode, v.m_strDataElementIdentifier);
            return v.m_strRID_vchr == null ? -1 : 1;
        }

        [AutoComplete]
        public long m_lngUpdateDataSetVsDataElement(string p_strHjalririaID, ref clsDataSetVsDataElementVo p_objDataSetVsDataElementVo)
        {
            clsDataSetVsDataElementVo v = p_objDataSetVsDataElementVo;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_datasetvsdataelement set datasetcode_vchr = ?, groupcode_vchr = ?, dataelementcode_vchr = ?, dataelementidentifier_vchr = ?
 where rid_vchr = ? and hjalririaid_chr = ?", v.m_strDataSetCode, v.m_strGroupCode, v.m_strDataElementCode, v.m_strDataElementIdentifier, v.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteDataSetVsDataElement(string p_strHjalririaID, clsDataSetVsDataElementVo p_objDataSetVsDataElementVo)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_datasetvsdataelement where rid_vchr = ? and hjalririaid_chr = ?", p_objDataSetVsDataElementVo.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO)
        {
            p_objGroupVsDataElementVO.m_strRID_vchr = s_strAdd("insert into t_emr_groupvsdataelement (rid_vchr, hjalririaid_chr, groupcode_vchr, dataelementcode_vchr) values (?, ?, ?, ?)",
                p_strHjalririaID, p_objGroupVsDataElementVO.m_strGroupCode, p_objGroupVsDataElementVO.m_strDataElementCode);
            return p_objGroupVsDataElementVO.m_strRID_vchr == null ? -1 : 1;
        }

        [AutoComplete]
        public long m_lngUpdateGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_groupvsdataelement set groupcode_vchr = ?, dataelementcode_vchr = ? where rid_vchr = ? and hjalririaid_chr = ?",
                p_objGroupVsDataElementVO.m_strGroupCode, p_objGroupVsDataElementVO.m_strDataElementCode, p_objGroupVsDataElementVO.m_strRID_vchr, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteGroupVsDataElement(string p_strHjalririaID, clsGroupVsDataElementVO p_objGroupVsDataElementVO)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_groupvsdataelement where rid_vchr = ? and hjalririaid_chr = ?", p_objGroupVsDataElementVO.m_strRID_vchr, p_strHjalririaID);
        }
    }
}
