using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Cp.ValueObject;

namespace jalmeDor.Cp.Dict.Svc
{
    /// <summary>
    /// 临床路径节点编辑窗(087 clsCtl_CpEditOrder_Dalvaria, Inf_clsCpDictRequireSvc_Dalvaria)逐条的保存: 护理(t_cp_nurse)、诊疗(t_cp_treat)、
    /// 医嘱(t_cp_order, 处方号 recipeno_int 即组号, 备注 remark_vchr 为组内序号)与检验、检查项目(t_cp_lisitem / t_cp_checkitem,
    /// 节点医嘱录入窗(088)的检验、检查页由此列出路径项目)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsCpDictRequireSvc_Dalvaria : clsMiddleTierBase
    {
        /// <summary>
        /// 节点的检验项目: 依次接在该节点已有项目之后编号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveLisItem(string p_strCpId, int intNode, clsClinic_Item_dict_VO[] lstLisVO, string p_strHjalririaID)
        {
            long lngRes = 1;
            int intNo = s_intNextNo("t_cp_lisitem", "lisitemno_int", "cpnodeno_int", p_strCpId, intNode, p_strHjalririaID);
            foreach (clsClinic_Item_dict_VO objLis in lstLisVO)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_lisitem (cpid_vchr, cpnodeno_int, lisitemno_int, hjalririaid_chr, itemcode_vchr, itemname_vchr,
       sample_vchr, isgroup, groupname_vchr, isemergency, sampledec_vchr, sampledate_dat, typecode_vchr, type_vchr, excdeptcode_vchr, excdept_vchr, important_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strCpId, intNode, intNo++, p_strHjalririaID, objLis.m_strITEM_CODE, objLis.m_strITEM_NAME,
                    objLis.m_strSamp, objLis.m_strIsGroup == "1" ? 1 : 0, objLis.m_strGroup, objLis.m_strEmergency == "1" ? 1 : 0, objLis.m_strSampDec, objLis.m_datSampDate,
                    objLis.m_strTypeCode, objLis.m_strType, objLis.m_strExcDeptCode, objLis.m_strExcDept, objLis.m_intImportant);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除节点的一个检验项目(序号与项目编码)
        /// </summary>
        [AutoComplete]
        public long m_lngDelCpNodeLis(string p_strCpId, int intNode, int intLisNo, string strLisItemCode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"delete from t_cp_lisitem
 where cpid_vchr = ? and cpnodeno_int = ? and lisitemno_int = ? and itemcode_vchr = ? and hjalririaid_chr = ?", p_strCpId, intNode, intLisNo, strLisItemCode, p_strHjalririaID);
        }

        /// <summary>
        /// 节点的检查项目: 依次接在该节点已有项目之后编号
        /// </summary>
        [AutoComplete]
        public long m_lngSaveCheckItem(string p_strCpId, int intNode, clsClinic_Item_dict_VO[] lstCheckVO, string p_strHjalririaID)
        {
            long lngRes = 1;
            int intNo = s_intNextNo("t_cp_checkitem", "checkitemno_int", "cpnodeno_int", p_strCpId, intNode, p_strHjalririaID);
            foreach (clsClinic_Item_dict_VO objCheck in lstCheckVO)
            {
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_cp_checkitem (cpid_vchr, cpnodeno_int, checkitemno_int, hjalririaid_chr, itemcode_vchr, itemname_vchr,
       type_vchr, typesub_vchr, excdeptcode_vchr, excdept_vchr, important_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strCpId, intNode, intNo++, p_strHjalririaID, objCheck.m_strITEM_CODE, objCheck.m_strITEM_NAME,
                    objCheck.m_strType, objCheck.m_strTypeSub, objCheck.m_strExcDeptCode, objCheck.m_strExcDept, objCheck.m_intImportant);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 删除节点的一个检查项目(序号与项目编码)
        /// </summary>
        [AutoComplete]
        public long m_lngDelCpNodeCheck(string p_strCpId, int intNode, int intCheckNo, string strCheckItemCode, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"delete from t_cp_checkitem
 where cpid_vchr = ? and cpnodeno_int = ? and checkitemno_int = ? and itemcode_vchr = ? and hjalririaid_chr = ?", p_strCpId, intNode, intCheckNo, strCheckItemCode, p_strHjalririaID);
        }

        /// <summary>
        /// 节点护理工作: 接在已有之后
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewNurse(string p_strCpId, int intNode, clsCpNurseDic_VO objCpNurseVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_cp_nurse (cpid_vchr, hjalririaid_chr, nursenodeno_int, seq_int, nurse_vchr)
select ?, ?, ?, nvl(max(seq_int), 0) + 1, ? from t_cp_nurse where cpid_vchr = ? and hjalririaid_chr = ? and nursenodeno_int = ?",
                p_strCpId, p_strHjalririaID, intNode, objCpNurseVO.strCpNurse, p_strCpId, p_strHjalririaID, intNode);
        }

        /// <summary>
        /// 删除节点的该项护理工作
        /// </summary>
        [AutoComplete]
        public long m_lngDelNurse(string p_strCpId, int intNode, string strNurse, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_cp_nurse where cpid_vchr = ? and nursenodeno_int = ? and nurse_vchr = ? and hjalririaid_chr = ?",
                p_strCpId, intNode, strNurse, p_strHjalririaID);
        }

        /// <summary>
        /// 节点诊疗工作: 接在已有之后
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewTreatment(string p_strCpId, int intNode, clsCpTreatDic_VO objCptreatVO, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute(@"insert into t_cp_treat (cpid_vchr, hjalririaid_chr, treatnodeno_int, seq_int, treatments_vchr)
select ?, ?, ?, nvl(max(seq_int), 0) + 1, ? from t_cp_treat where cpid_vchr = ? and hjalririaid_chr = ? and treatnodeno_int = ?",
                p_strCpId, p_strHjalririaID, intNode, objCptreatVO.strCpTreatMent, p_strCpId, p_strHjalririaID, intNode);
        }

        /// <summary>
        /// 删除节点的该项诊疗工作
        /// </summary>
        [AutoComplete]
        public long m_lngDelTreat(string p_strCpId, int intNode, string strTreat, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_cp_treat where cpid_vchr = ? and treatnodeno_int = ? and treatments_vchr = ? and hjalririaid_chr = ?",
                p_strCpId, intNode, strTreat, p_strHjalririaID);
        }

        /// <summary>
        /// 节点新医嘱: 自成一组(节点最大处方号 + 1), 带回处方号与医嘱序号
        /// </summary>
        [AutoComplete]
        public long m_lngAddOrder(string p_strCpId, int intNode, clsCpOrderDict_VO objCpOrderVO, out int p_intRecipeNo, out string strOrderSeq, string p_strHjalririaID)
        {
            p_intRecipeNo = s_intNextNo("t_cp_order", "recipeno_int", "ordernodeno_int", p_strCpId, intNode, p_strHjalririaID);
            strOrderSeq = clsCpDictRequireSvc.s_strNextOrderSeq(p_strHjalririaID);
            if (strOrderSeq == null)
            {
                return -1;
            }
            objCpOrderVO.m_intRecipenNo = p_intRecipeNo;
            long lngRes = clsCpDictRequireSvc.s_lngInsertOrder(strOrderSeq, p_strCpId, intNode, objCpOrderVO, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return s_lngUpdateOwn(strOrderSeq, objCpOrderVO, p_intRecipeNo, objCpOrderVO.m_strRemark, p_strHjalririaID);
        }

        /// <summary>
        /// 删除一条节点医嘱(医嘱序号)
        /// </summary>
        [AutoComplete]
        public long m_lngDelOrder(string p_strOrderSeq, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_cp_order where orderseq_vchr = ? and hjalririaid_chr = ?", p_strOrderSeq, p_strHjalririaID);
        }

        /// <summary>
        /// 修改节点医嘱: 长期/临时、用法、频率同组(处方号)共用, 名称、用量、单位、皮试属本条
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateOrder(string p_strCpId, int p_intOrderNode, int p_intRecipeNo, string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, string p_strHjalririaID)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_cp_order set executetype_int = ?, usageid_chr = ?, freqid_chr = ?
 where cpid_vchr = ? and ordernodeno_int = ? and recipeno_int = ? and hjalririaid_chr = ?", objOrderVo.m_intEXECUTETYPE_INT, objOrderVo.m_strDOSETYPE_CHR, objOrderVo.m_strFREQID_CHR,
                p_strCpId, p_intOrderNode, p_intRecipeNo, p_strHjalririaID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return s_lngUpdateOwn(p_strOrderSeq, objOrderVo, p_intRecipeNo, objOrderVo.m_strRemark, p_strHjalririaID);
        }

        /// <summary>
        /// 子医嘱: intChild 为 1 时本条退出所在组(自成新组, 组内序号 1), 否则并入上一行的组(objOrderVo 的处方号与组内序号)
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateChildOrder(string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, int intChild, string p_strHjalririaID)
        {
            if (intChild != 1)
            {
                return s_lngUpdateOwn(p_strOrderSeq, objOrderVo, objOrderVo.m_intRecipenNo, objOrderVo.m_strRemark, p_strHjalririaID);
            }
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select cpid_vchr, ordernodeno_int from t_cp_order where orderseq_vchr = ? and hjalririaid_chr = ?", out dtb, p_strOrderSeq, p_strHjalririaID);
            if (lngRes <= 0 || dtb.Rows.Count == 0)
            {
                return -1;
            }
            int intRecipeNo = s_intNextNo("t_cp_order", "recipeno_int", "ordernodeno_int", dtb.Rows[0]["cpid_vchr"].ToString(), Convert.ToInt32(dtb.Rows[0]["ordernodeno_int"]), p_strHjalririaID);
            return s_lngUpdateOwn(p_strOrderSeq, objOrderVo, intRecipeNo, "1", p_strHjalririaID);
        }

        private static long s_lngUpdateOwn(string p_strOrderSeq, clsCpOrderDict_VO objOrderVo, int p_intRecipeNo, string p_strSubNo, string p_strHjalririaID)
        {
            decimal dmlUse;
            object objUse = decimal.TryParse(objOrderVo.m_strUSE_DEC, out dmlUse) ? (object)dmlUse : null;
            return clsParameterSqlTool.s_lngExecute(@"update t_cp_order set recipeno_int = ?, remark_vchr = ?, executetype_int = ?, orderdicid_chr = ?, name_vchr = ?,
       use_dec = ?, dosageunit_chr = ?, usageid_chr = ?, freqid_chr = ?, isneedfeel = ?, orderclass_vchr = ?, freqcount_int = ?, freqinterval_int = ?,
       freqintervalunit_vchr = ?, isrich_int = ?
 where orderseq_vchr = ? and hjalririaid_chr = ?", p_intRecipeNo, p_strSubNo, objOrderVo.m_intEXECUTETYPE_INT, objOrderVo.m_strORDERDICID_CHR, objOrderVo.m_strOrderdicName,
                objUse, objOrderVo.m_strUSEUNIT_CHR, objOrderVo.m_strDOSETYPE_CHR, objOrderVo.m_strFREQID_CHR, objOrderVo.m_intISNEEDFEEL, objOrderVo.m_strOrderClass,
                objOrderVo.m_intFreqCount, objOrderVo.m_intFreqInterval, objOrderVo.m_strFreqInterval_Unit, objOrderVo.m_intISRICH_INT, p_strOrderSeq, p_strHjalririaID);
        }

        private static int s_intNextNo(string p_strTable, string p_strNoColumn, string p_strNodeColumn, string p_strCpId, int p_intNode, string p_strHjalririaID)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select nvl(max(" + p_strNoColumn + "), 0) + 1 next_no from " + p_strTable
                + " where cpid_vchr = ? and " + p_strNodeColumn + " = ? and hjalririaid_chr = ?", out dtb, p_strCpId, p_intNode, p_strHjalririaID);
            return dtb != null && dtb.Rows.Count > 0 ? Convert.ToInt32(dtb.Rows[0]["next_no"]) : 1;
        }
    }
}
