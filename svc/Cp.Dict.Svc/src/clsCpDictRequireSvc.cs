using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Dict.Svc
{
    /// <summary>
    /// 临床路径字典更新(087 Inf_clsCpDictRequireSvc): 路径新增/修改(frmCpBasicInfo), 阶段内容保存(frmCpEditOrder),
    /// 路径删除/停用/启用(frmCPMainInfo), 变异字典(frmCPBasicDictSetting). 返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCpDictRequireSvc : clsMiddleTierBase
    {
        #region 路径
        /// <summary>
        /// 新增(strCpId 为空, 取新ID由 strCpId 带回)或修改路径, 连同进入/完成标准、阶段、别名(整体替换)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewCp(clsCpDict_VO objBasicVO, clsCpDictInFull_VO[] lstInfullVO, clsCpDictOutFull_VO[] lstOutfullVO, clsCpNodeInfo[] lstNodeInfoVO, clsCpAlias_VO[] lstAliasVO, ref string strCpId, string p_strHjalririaID)
        {
            long lngRes;
            if (string.IsNullOrEmpty(strCpId))
            {
                DataTable dtb;
                lngRes = clsParameterSqlTool.s_lngQuery(@"select lpad(to_char(nvl(max(to_number(cpid_vchr)), 0) + 1), 10, '0') from t_cp_main where hjalririaid_chr = ?", out dtb, p_strHjalririaID);
                if (lngRes < 0 || dtb.Rows.Count == 0) return -1;
                strCpId = dtb.Rows[0][0].ToString();
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_main (cpid_vchr, hjalririaid_chr, creatorid_chr, createdate_dat, isused_int)
values (?, ?, ?, to_date(?, 'yyyy-mm-dd hh24:mi:ss'), 1)", strCpId, p_strHjalririaID, objBasicVO.m_strCREATORID_CHR,
                    string.IsNullOrEmpty(objBasicVO.m_strCREATEDATE_DAT) ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : objBasicVO.m_strCREATEDATE_DAT);
                if (lngRes < 0) return lngRes;
            }

            int intNodeCount = lstNodeInfoVO == null ? objBasicVO.m_intNodeCount : lstNodeInfoVO.Length;
            lngRes = clsParameterSqlTool.s_lngExecute(@"update t_cp_main
   set cpcode_vchr = ?, cpname_vchr = ?, pycode_vchr = ?, wbcode_vchr = ?, deptid_chr = ?, icd10_vchr = ?, diag_vchr = ?,
       cpdec_vchr = ?, minday_int = ?, maxday_int = ?, cpnodecount_int = ?, standardcost_mny = ?, outstandard_vchr = ?,
       kzq_vchr = ?, suittarget_vchr = ?
 where cpid_vchr = ?
   and hjalririaid_chr = ?", objBasicVO.m_strCODE_VCHR, objBasicVO.m_strNAME_CHR, objBasicVO.m_strPYCODE_CHR, objBasicVO.m_strWBCODE_CHR,
                objBasicVO.m_strCpDeptID, objBasicVO.m_strCpICD10, objBasicVO.m_strCpDiag, objBasicVO.m_strCpDec, objBasicVO.m_intMinday_int,
                objBasicVO.m_intMaxday_int, intNodeCount, objBasicVO.m_decStandardcost_mny, objBasicVO.m_outstandard_vchr, objBasicVO.m_strKZQ,
                objBasicVO.m_strCpSuitable, strCpId, p_strHjalririaID);
            if (lngRes < 0) return lngRes;

            string[] arrTables = { "t_cp_infull", "t_cp_outfull", "t_cp_alias", "t_cp_node" };
            foreach (string strTable in arrTables)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where cpid_vchr = ? and hjalririaid_chr = ?", strCpId, p_strHjalririaID);
                if (lngRes < 0) return lngRes;
            }
            for (int i = 0; lstInfullVO != null && i < lstInfullVO.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_infull (cpid_vchr, hjalririaid_chr, seq_int, icdcode_vchr, icdname_vchr) values (?, ?, ?, ?, ?)",
                    strCpId, p_strHjalririaID, i + 1, lstInfullVO[i].m_strIcdCode, lstInfullVO[i].m_strIcdName);
                if (lngRes < 0) return lngRes;
            }
            for (int i = 0; lstOutfullVO != null && i < lstOutfullVO.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_outfull (cpid_vchr, hjalririaid_chr, seq_int, outfull_vchr) values (?, ?, ?, ?)",
                    strCpId, p_strHjalririaID, i + 1, lstOutfullVO[i].m_strCpOutFull);
                if (lngRes < 0) return lngRes;
            }
            for (int i = 0; lstAliasVO != null && i < lstAliasVO.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_alias (cpid_vchr, hjalririaid_chr, aliasseq_vchr, diagalias_vchr) values (?, ?, ?, ?)",
                    strCpId, p_strHjalririaID, string.IsNullOrEmpty(lstAliasVO[i].strAliasSeq) ? (i + 1).ToString() : lstAliasVO[i].strAliasSeq, lstAliasVO[i].strDiagAlias);
                if (lngRes < 0) return lngRes;
            }
            for (int i = 0; lstNodeInfoVO != null && i < lstNodeInfoVO.Length; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_node (cpid_vchr, hjalririaid_chr, node_int, nodedec_vchr, minday_int, maxday_int) values (?, ?, ?, ?, ?, ?)",
                    strCpId, p_strHjalririaID, lstNodeInfoVO[i].m_intCpNodeNo > 0 ? lstNodeInfoVO[i].m_intCpNodeNo : i + 1, lstNodeInfoVO[i].m_strCpNodeDes,
                    lstNodeInfoVO[i].m_intMinDay, lstNodeInfoVO[i].m_intMaxDay);
                if (lngRes < 0) return lngRes;
            }
            return 1;
        }

        /// <summary>
        /// 保存一个阶段的护理、诊疗、医嘱、病历(该阶段原有内容整体替换). 医嘱没有序号的取新序号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCpAllInfo(string p_strCpId, int intNode, List<clsCpNurseDic_VO> p_lstCpNurseVO, List<clsCpTreatDic_VO> p_lstCptreatVO, List<clsCpOrderDict_VO> p_lstCpOrderVO, List<clsCpEmrDic_VO> p_lstCpEmrVo, string p_strHjalririaID)
        {
            long lngRes = m_lngAddNewNurse(p_strCpId, intNode, p_lstCpNurseVO, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = m_lngAddNewTreatment(p_strCpId, intNode, p_lstCptreatVO, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            lngRes = m_lngAddOrder(p_strCpId, intNode, p_lstCpOrderVO, p_strHjalririaID);
            if (lngRes < 0) return lngRes;
            return m_lngAddNewEmr(p_strCpId, intNode, p_lstCpEmrVo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddNewNurse(string p_strCpId, int intNode, List<clsCpNurseDic_VO> lstCpNurseVO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_cp_nurse where cpid_vchr = ? and hjalririaid_chr = ? and nursenodeno_int = ?", p_strCpId, p_strHjalririaID, intNode);
            for (int i = 0; lngRes >= 0 && lstCpNurseVO != null && i < lstCpNurseVO.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_cp_nurse (cpid_vchr, hjalririaid_chr, nursenodeno_int, seq_int, nurse_vchr) values (?, ?, ?, ?, ?)",
                    p_strCpId, p_strHjalririaID, intNode, i + 1, lstCpNurseVO[i].strCpNurse);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngAddNewTreatment(string p_strCpId, int intNode, List<clsCpTreatDic_VO> lstCptreatVO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_cp_treat where cpid_vchr = ? and hjalririaid_chr = ? and treatnodeno_int = ?", p_strCpId, p_strHjalririaID, intNode);
            for (int i = 0; lngRes >= 0 && lstCptreatVO != null && i < lstCptreatVO.Count; i++)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_cp_treat (cpid_vchr, hjalririaid_chr, treatnodeno_int, seq_int, treatments_vchr) values (?, ?, ?, ?, ?)",
                    p_strCpId, p_strHjalririaID, intNode, i + 1, lstCptreatVO[i].strCpTreatMent);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngAddNewEmr(string p_strCpId, int intNode, List<clsCpEmrDic_VO> p_lstCpEmrVO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_cp_emr where cpid_vchr = ? and hjalririaid_chr = ? and emrnodeno_int = ?", p_strCpId, p_strHjalririaID, intNode);
            for (int i = 0; lngRes >= 0 && p_lstCpEmrVO != null && i < p_lstCpEmrVO.Count; i++)
            {
                clsCpEmrDic_VO vo = p_lstCpEmrVO[i];
                lngRes = clsParameterSqlTool.s_lngExecute("insert into t_cp_emr (cpid_vchr, hjalririaid_chr, emrnodeno_int, emrid_vchr, emrname_vchr, emrtype_int, casetype_vchr) values (?, ?, ?, ?, ?, ?, ?)",
                    p_strCpId, p_strHjalririaID, intNode, vo.m_strId ?? (i + 1).ToString(), vo.m_strName, vo.m_intType, vo.m_strCaseType);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        /// <summary>
        /// 阶段医嘱整体替换; 已有序号(strOrderSeq)的沿用, 其余取 max+1
        /// </summary>
        [AutoComplete]
        public long m_lngAddOrder(string p_strCpId, int intNode, List<clsCpOrderDict_VO> lstlstCpOrderVO, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_cp_order where cpid_vchr = ? and hjalririaid_chr = ? and ordernodeno_int = ?", p_strCpId, p_strHjalririaID, intNode);
            for (int i = 0; lngRes >= 0 && lstlstCpOrderVO != null && i < lstlstCpOrderVO.Count; i++)
            {
                clsCpOrderDict_VO vo = lstlstCpOrderVO[i];
                string strSeq = vo.strOrderSeq;
                if (string.IsNullOrEmpty(strSeq))
                {
                    strSeq = s_strNextOrderSeq(p_strHjalririaID);
                    if (strSeq == null) return -1;
                }
                lngRes = s_lngInsertOrder(strSeq, p_strCpId, intNode, vo, p_strHjalririaID);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        /// <summary>
        /// 阶段医嘱的新序号: 全院最大序号 + 1, 12 位
        /// </summary>
        internal static string s_strNextOrderSeq(string p_strHjalririaID)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select lpad(to_char(nvl(max(to_number(orderseq_vchr)), 0) + 1), 12, '0') from t_cp_order where hjalririaid_chr = ?", out dtb, p_strHjalririaID);
            return lngRes < 0 || dtb.Rows.Count == 0 ? null : dtb.Rows[0][0].ToString();
        }

        /// <summary>
        /// 写入一条阶段医嘱(t_cp_order)
        /// </summary>
        internal static long s_lngInsertOrder(string strSeq, string p_strCpId, int intNode, clsCpOrderDict_VO vo, string p_strHjalririaID)
        {
            decimal dmlUse;
            object objUse = decimal.TryParse(vo.m_strUSE_DEC, out dmlUse) ? (object)dmlUse : null;
            decimal dmlGet;
            object objGet = decimal.TryParse(vo.m_strGET_DEC, out dmlGet) ? (object)dmlGet : null;
            return clsParameterSqlTool.s_lngExecute(@"insert into t_cp_order (orderseq_vchr, hjalririaid_chr, cpid_vchr, ordernodeno_int, recipeno_int, executetype_int,
       orderdicid_chr, name_vchr, dosage_dec, dosageunit_chr, use_dec, get_dec, getunit_chr, freqid_chr, dosetype_chr, usageid_chr,
       sampleid_vchr, partid_vchr, isneedfeel, ratetype_int, outgetmeddays_int, attachtimes_int, exetimes_vchr, remark_vchr, cnid_chr,
       explain_chr, ifparentid_int, oneuse_dec, dosagerate_dec, ipnoqtyflag_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                strSeq, p_strHjalririaID, p_strCpId, intNode, vo.m_intRecipenNo, vo.m_intEXECUTETYPE_INT,
                vo.m_strORDERDICID_CHR, string.IsNullOrEmpty(vo.m_strOrderdicName) ? vo.m_strOrderName : vo.m_strOrderdicName, (decimal)vo.m_fltDOSAGE_DEC,
                string.IsNullOrEmpty(vo.m_strUSEUNIT_CHR) ? vo.m_strDOSAGEUNIT_CHR : vo.m_strUSEUNIT_CHR, objUse, objGet, vo.m_strGETUNIT_CHR, vo.m_strFREQID_CHR,
                vo.m_strDosetypeName, vo.m_strDOSETYPE_CHR, vo.m_strSAMPLEID_VCHR, vo.m_strPARTID_VCHR, vo.m_intISNEEDFEEL, vo.m_intRateType,
                vo.m_intOUTGETMEDDAYS_INT, vo.m_intATTACHTIMES_INT, vo.m_strExecTime, vo.m_strRemark, vo.cnid_chr, vo.explain_chr,
                vo.m_intIFPARENTID_INT, vo.m_dmlOneUse, vo.m_dmlDosageRate, vo.m_intIPNOQTYFLAG_INT);
        }

        /// <summary>
        /// 删除路径及其全部内容
        /// </summary>
        [AutoComplete]
        public long m_lngCpInfoAllDel(string p_strCpId, string p_strHjalririaID)
        {
            string[] arrTables = { "t_cp_infull", "t_cp_outfull", "t_cp_alias", "t_cp_node", "t_cp_treat", "t_cp_nurse", "t_cp_emr", "t_cp_order", "t_cp_main" };
            foreach (string strTable in arrTables)
            {
                long lngRes = clsParameterSqlTool.s_lngExecute("delete from " + strTable + " where cpid_vchr = ? and hjalririaid_chr = ?", p_strCpId, p_strHjalririaID);
                if (lngRes < 0) return lngRes;
            }
            return 1;
        }

        [AutoComplete]
        public long m_lngCpUpdateStop(string p_strCpId, string p_strHjalririaID)
        {
            return m_lngSetUsed(p_strCpId, 0, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpUpdateUse(string p_strCpId, string p_strHjalririaID)
        {
            return m_lngSetUsed(p_strCpId, 1, p_strHjalririaID);
        }

        private long m_lngSetUsed(string p_strCpId, int p_intUsed, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_cp_main set isused_int = ? where cpid_vchr = ? and hjalririaid_chr = ?", out lngAffected, p_intUsed, p_strCpId, p_strHjalririaID);
            return lngRes < 0 ? lngRes : lngAffected;
        }
        #endregion

        #region 变异字典(按ID存在则改, 否则增)
        private long m_lngUpsert(string p_strTable, string p_strKey, string[] p_arrColumns, object[] p_arrValues, string p_strId, string p_strHjalririaID)
        {
            long lngAffected;
            string strSet = string.Join(" = ?, ", p_arrColumns) + " = ?";
            object[] arrUpdate = new object[p_arrValues.Length + 2];
            p_arrValues.CopyTo(arrUpdate, 0);
            arrUpdate[p_arrValues.Length] = p_strId;
            arrUpdate[p_arrValues.Length + 1] = p_strHjalririaID;
            long lngRes = clsParameterSqlTool.s_lngExecute("update " + p_strTable + " set " + strSet + " where " + p_strKey + " = ? and hjalririaid_chr = ?", out lngAffected, arrUpdate);
            if (lngRes < 0 || lngAffected > 0) return lngRes < 0 ? lngRes : 1;

            object[] arrInsert = new object[p_arrValues.Length + 2];
            arrInsert[0] = p_strId;
            arrInsert[1] = p_strHjalririaID;
            p_arrValues.CopyTo(arrInsert, 2);
            string strMarks = "?, ?";
            for (int i = 0; i < p_arrValues.Length; i++) strMarks += ", ?";
            lngRes = clsParameterSqlTool.s_lngExecute("insert into " + p_strTable + " (" + p_strKey + ", hjalririaid_chr, " + string.Join(", ", p_arrColumns) + ") values (" + strMarks + ")", arrInsert);
            return lngRes < 0 ? lngRes : 1;
        }

        private long m_lngDelete(string p_strTable, string p_strKey, string p_strId, string p_strHjalririaID)
        {
            long lngAffected;
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from " + p_strTable + " where " + p_strKey + " = ? and hjalririaid_chr = ?", out lngAffected, p_strId, p_strHjalririaID);
            return lngRes < 0 ? lngRes : lngAffected;
        }

        [AutoComplete]
        public long m_lngCpVariaTypeSave(clsCpVariaType_VO objCpVariaType, string p_strHjalririaID)
        {
            return m_lngUpsert("t_cp_variatype", "variatypeid_vchr", new string[] { "variatypename_vchr", "variatypecode_vchr" },
                new object[] { objCpVariaType.strVariaTypeName, objCpVariaType.strVariaTypeCode }, objCpVariaType.strVariaTypeID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpTypeSave(string strId, string strDes, string strCode, int intVariaCode, string p_strHjalririaID)
        {
            return m_lngUpsert("t_cp_variatype", "variatypeid_vchr", new string[] { "variatypename_vchr", "variatypecode_vchr", "variatypeclass_int" },
                new object[] { strDes, strCode, intVariaCode }, strId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpVariaEffectSave(clsCpVariaEffect_VO objCpVariaEffect, string p_strHjalririaID)
        {
            return m_lngUpsert("t_cp_variaeffect", "variationid_vchr", new string[] { "variaeffect_vchr", "variaeffcode_vchr" },
                new object[] { objCpVariaEffect.strVariaEffect, objCpVariaEffect.strVariaEffectCode }, objCpVariaEffect.strVariaID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpResultSave(string strId, string strDes, string strCode, string p_strHjalririaID)
        {
            return m_lngUpsert("t_cp_result", "resultid_vchr", new string[] { "resultdes_vchr", "resultcode_vchr" }, new object[] { strDes, strCode }, strId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngExplainInfoSave(string strId, string strDes, string strCode, string p_strHjalririaID)
        {
            return m_lngUpsert("t_cp_explain", "explainid_vchr", new string[] { "explaindes_vchr", "explaincode_vchr" }, new object[] { strDes, strCode }, strId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngVariaTypeDel(string strVariaTypeID, string p_strHjalririaID)
        {
            return m_lngDelete("t_cp_variatype", "variatypeid_vchr", strVariaTypeID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpTypeDel(string strResultId, string p_strHjalririaID)
        {
            return m_lngDelete("t_cp_variatype", "variatypeid_vchr", strResultId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngVariaEffectDel(string strVariaTypeID, string p_strHjalririaID)
        {
            return m_lngDelete("t_cp_variaeffect", "variationid_vchr", strVariaTypeID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngCpResultDel(string strResultId, string p_strHjalririaID)
        {
            return m_lngDelete("t_cp_result", "resultid_vchr", strResultId, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngExplainDel(string strResultId, string p_strHjalririaID)
        {
            return m_lngDelete("t_cp_explain", "explainid_vchr", strResultId, p_strHjalririaID);
        }
        #endregion
    }
}
