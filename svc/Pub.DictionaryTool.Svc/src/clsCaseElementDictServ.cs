using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pub.DictionaryTool.Svc
{
    /// <summary>
    /// 病历元素字典(332 Inf_clsCaseElementDictServ): 元素 t_bse_caseelement 及其允许值 t_bse_caseelementvalue (值的 seq_id 为所属元素),
    /// 病历项目类型 t_bse_caseitemdict (parentid_int 0 为分类, 其余为该分类下的项目)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseElementDictServ : clsMiddleTierBase
    {
        internal const string c_strElementMain = @"select seq_id, elementname_vchr as name, de_vchr as code, elementdefine_vchr, emr_de_vchr, datatye_vchr, status_int, canmodify_int
  from t_bse_caseelement
 where status_int = 1 and hjalririaid_chr = ?
 order by seq_id";

        /// <summary>
        /// 全部元素及其允许值
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllElement(string p_strHjalririaID, out clsCaseElementMain[] p_objElementArr)
        {
            DataTable dtbElement, dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strElementMain, out dtbElement, p_strHjalririaID);
            clsParameterSqlTool.s_lngQuery("select seq_id, valuename_vchr, valuecode_vchr, valuepy_vchr, status_int from t_bse_caseelementvalue where hjalririaid_chr = ? order by valuecode_vchr",
                out dtbValue, p_strHjalririaID);
            p_objElementArr = new clsCaseElementMain[dtbElement.Rows.Count];
            for (int i = 0; i < p_objElementArr.Length; i++)
            {
                DataRow dr = dtbElement.Rows[i];
                clsCaseElementMain objElement = new clsCaseElementMain();
                objElement.m_lngSEQ_ID = Convert.ToInt64(dr["seq_id"]);
                objElement.m_strELEMENTNAME_VCHR = dr["name"].ToString();
                objElement.m_strDE_VCHR = dr["code"].ToString();
                objElement.m_strELEMENTDEFINE_VCHR = dr["elementdefine_vchr"].ToString();
                objElement.m_strEMR_DE_VCHR = dr["emr_de_vchr"].ToString();
                objElement.m_strDATATYE_VCHR = dr["datatye_vchr"].ToString();
                objElement.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);
                objElement.m_intCANMODIFY_INT = Convert.ToInt32(dr["canmodify_int"]);
                List<clsCaseElementValue> lstValue = new List<clsCaseElementValue>();
                foreach (DataRow drValue in dtbValue.Select("seq_id = " + objElement.m_lngSEQ_ID))
                {
                    clsCaseElementValue objValue = new clsCaseElementValue();
                    objValue.m_lngSEQ_ID = objElement.m_lngSEQ_ID;
                    objValue.m_strVALUENAME_VCHR = drValue["valuename_vchr"].ToString();
                    objValue.m_strVALUECODE_VCHR = drValue["valuecode_vchr"].ToString();
                    objValue.m_strVALUEPY_VCHR = drValue["valuepy_vchr"].ToString();
                    objValue.m_intSTATUS_INT = Convert.ToInt32(drValue["status_int"]);
                    lstValue.Add(objValue);
                }
                objElement.m_objValueArr = lstValue.ToArray();
                p_objElementArr[i] = objElement;
            }
            return lngRes;
        }

        /// <summary>
        /// 元素主表: seq_id, name, code, elementdefine_vchr, emr_de_vchr, datatye_vchr, status_int, canmodify_int
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllElementMain(string p_strHjalririaID, out DataTable p_dtbElement)
        {
            return clsParameterSqlTool.s_lngQuery(c_strElementMain, out p_dtbElement, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetElementValueByName(string p_strElementName, string p_strHjalririaID, out string[] p_strValue)
        {
            return s_lngGetValues("e.elementname_vchr = ?", p_strElementName, p_strHjalririaID, out p_strValue);
        }

        [AutoComplete]
        public long m_lngGetElementValueBySeqID(long p_lngSeq, string p_strHjalririaID, out string[] p_strValue)
        {
            return s_lngGetValues("e.seq_id = ?", p_lngSeq, p_strHjalririaID, out p_strValue);
        }

        /// <summary>
        /// 病历分类, 各带其下的项目
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseItemDict(string p_strHjalririaID, out clsCaseItemDict[] p_objDict)
        {
            DataTable dtbItem;
            long lngRes = clsParameterSqlTool.s_lngQuery("select itemno_int, itemname_chr, itemnamepy_chr, type_int, parentid_int, status_int from t_bse_caseitemdict where status_int = 1 and hjalririaid_chr = ? order by itemno_int",
                out dtbItem, p_strHjalririaID);
            List<clsCaseItemDict> lstType = new List<clsCaseItemDict>();
            foreach (DataRow dr in dtbItem.Select("parentid_int = 0"))
            {
                clsCaseItemDict objType = s_objItem(dr);
                List<clsCaseItemDict> lstItem = new List<clsCaseItemDict>();
                foreach (DataRow drItem in dtbItem.Select("parentid_int = " + objType.m_lngITEMNO_INT))
                {
                    clsCaseItemDict objItem = s_objItem(drItem);
                    objItem.m_strParentItemName = objType.m_strITEMNAME_CHR;
                    lstItem.Add(objItem);
                }
                objType.m_objDict = lstItem.ToArray();
                lstType.Add(objType);
            }
            p_objDict = lstType.ToArray();
            return lngRes;
        }

        private static clsCaseItemDict s_objItem(DataRow p_dr)
        {
            clsCaseItemDict objItem = new clsCaseItemDict();
            objItem.m_lngITEMNO_INT = Convert.ToInt64(p_dr["itemno_int"]);
            objItem.m_strITEMNAME_CHR = p_dr["itemname_chr"].ToString();
            objItem.m_strITEMNAMEPY_CHR = p_dr["itemnamepy_chr"].ToString();
            objItem.m_intTYPE_INT = Convert.ToInt32(p_dr["type_int"]);
            objItem.m_lngPARENTID_INT = Convert.ToInt64(p_dr["parentid_int"]);
            objItem.m_intSTATUS_INT = Convert.ToInt32(p_dr["status_int"]);
            return objItem;
        }

        private static long s_lngGetValues(string p_strCondition, object p_objKey, string p_strHjalririaID, out string[] p_strValue)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select v.valuename_vchr
  from t_bse_caseelementvalue v
  join t_bse_caseelement e on e.seq_id = v.seq_id and e.hjalririaid_chr = v.hjalririaid_chr
 where " + p_strCondition + @" and v.hjalririaid_chr = ?
 order by v.valuecode_vchr", out dtbValue, p_objKey, p_strHjalririaID);
            p_strValue = new string[dtbValue.Rows.Count];
            for (int i = 0; i < p_strValue.Length; i++)
            {
                p_strValue[i] = dtbValue.Rows[i][0].ToString();
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 病历元素字典的增删改(332 Inf_clsCaseElementDictServ_Modify)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCaseElementDictServ_Modify : clsMiddleTierBase
    {
        /// <summary>
        /// 新元素及其允许值, p_lngSeqID 为新元素号
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewElements(clsCaseElementMain p_objElement, string p_strHjalririaID, out long p_lngSeqID)
        {
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select nvl(max(seq_id), 0) + 1 from t_bse_caseelement", out dtbID);
            p_lngSeqID = Convert.ToInt64(dtbID.Rows[0][0]);
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_bse_caseelement (seq_id, hjalririaid_chr, elementname_vchr, de_vchr, elementdefine_vchr, emr_de_vchr, datatye_vchr, status_int, canmodify_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?)", p_lngSeqID, p_strHjalririaID, p_objElement.m_strELEMENTNAME_VCHR, p_objElement.m_strDE_VCHR, p_objElement.m_strELEMENTDEFINE_VCHR,
                p_objElement.m_strEMR_DE_VCHR, p_objElement.m_strDATATYE_VCHR, p_objElement.m_intSTATUS_INT, p_objElement.m_intCANMODIFY_INT);
            if (lngRes > 0)
            {
                lngRes = s_lngSaveValues(p_lngSeqID, p_objElement.m_objValueArr, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 改元素, 允许值换成给出的值
        /// </summary>
        [AutoComplete]
        public long m_lngModifyElements(clsCaseElementMain p_objElement, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_bse_caseelement
   set elementname_vchr = ?, de_vchr = ?, elementdefine_vchr = ?, emr_de_vchr = ?, datatye_vchr = ?, status_int = ?, canmodify_int = ?
 where seq_id = ? and hjalririaid_chr = ?", p_objElement.m_strELEMENTNAME_VCHR, p_objElement.m_strDE_VCHR, p_objElement.m_strELEMENTDEFINE_VCHR,
                p_objElement.m_strEMR_DE_VCHR, p_objElement.m_strDATATYE_VCHR, p_objElement.m_intSTATUS_INT, p_objElement.m_intCANMODIFY_INT, p_objElement.m_lngSEQ_ID, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = s_lngSaveValues(p_objElement.m_lngSEQ_ID, p_objElement.m_objValueArr, p_strHjalririaID);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngDeleteElement(long p_lngSeqID, string p_strHjalririaID)
        {
            clsParameterSqlTool.s_lngExecute("delete from t_bse_caseelementvalue where seq_id = ? and hjalririaid_chr = ?", p_lngSeqID, p_strHjalririaID);
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_caseelement where seq_id = ? and hjalririaid_chr = ?", p_lngSeqID, p_strHjalririaID);
        }

        /// <summary>
        /// 删元素的一个允许值(按编码)
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteValue(clsCaseElementValue p_objValue, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_caseelementvalue where seq_id = ? and valuecode_vchr = ? and hjalririaid_chr = ?",
                p_objValue.m_lngSEQ_ID, p_objValue.m_strVALUECODE_VCHR, p_strHjalririaID);
        }

        /// <summary>
        /// 新病历分类或项目, p_lngItemNO 为新编号
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewCaseItem(clsCaseItemDict p_objDict, string p_strHjalririaID, out long p_lngItemNO)
        {
            DataTable dtbID;
            clsParameterSqlTool.s_lngQuery("select nvl(max(itemno_int), 0) + 1 from t_bse_caseitemdict", out dtbID);
            p_lngItemNO = Convert.ToInt64(dtbID.Rows[0][0]);
            return clsParameterSqlTool.s_lngExecute("insert into t_bse_caseitemdict (itemno_int, hjalririaid_chr, itemname_chr, itemnamepy_chr, type_int, parentid_int, status_int) values (?, ?, ?, ?, ?, ?, ?)",
                p_lngItemNO, p_strHjalririaID, p_objDict.m_strITEMNAME_CHR, p_objDict.m_strITEMNAMEPY_CHR, p_objDict.m_intTYPE_INT, p_objDict.m_lngPARENTID_INT, p_objDict.m_intSTATUS_INT);
        }

        [AutoComplete]
        public long m_lngModifyCaseItem(clsCaseItemDict p_objDict, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("update t_bse_caseitemdict set itemname_chr = ?, itemnamepy_chr = ? where itemno_int = ? and hjalririaid_chr = ?",
                p_objDict.m_strITEMNAME_CHR, p_objDict.m_strITEMNAMEPY_CHR, p_objDict.m_lngITEMNO_INT, p_strHjalririaID);
        }

        /// <summary>
        /// 删病历分类(连同其下项目)或项目
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCaseItem(long p_lngItemNO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_bse_caseitemdict where (itemno_int = ? or parentid_int = ?) and hjalririaid_chr = ?", p_lngItemNO, p_lngItemNO, p_strHjalririaID);
        }

        private static long s_lngSaveValues(long p_lngSeqID, clsCaseElementValue[] p_objValues, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_bse_caseelementvalue where seq_id = ? and hjalririaid_chr = ?", p_lngSeqID, p_strHjalririaID);
            for (int i = 0; lngRes > 0 && p_objValues != null && i < p_objValues.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_bse_caseelementvalue (seq_id, hjalririaid_chr, valuename_vchr, valuecode_vchr, valuepy_vchr, status_int) values (?, ?, ?, ?, ?, ?)",
                    p_lngSeqID, p_strHjalririaID, p_objValues[i].m_strVALUENAME_VCHR, p_objValues[i].m_strVALUECODE_VCHR, p_objValues[i].m_strVALUEPY_VCHR, p_objValues[i].m_intSTATUS_INT);
            }
            return lngRes;
        }
    }
}
