using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 段落字典 (查询): 未删除的段落
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsParagraphListSvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetParagraphList(string p_strHjalririaID, out clsParagraphVo[] p_ArrParagraph)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select paragraphid_chr, paragraphcode_vchr, code_vchr, datagroupcode_vchr, paragraphname_vchr, paragraphtype_int,
       isconsistent_int, content_vchr
  from t_emr_paragraph where hjalririaid_chr = ? and deleteflag_int = 0 order by paragraphcode_vchr, paragraphid_chr", out dtbValue, p_strHjalririaID);
            List<clsParagraphVo> lstParagraph = new List<clsParagraphVo>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsParagraphVo objParagraph = new clsParagraphVo();
                objParagraph.m_strParagraphID = dr["paragraphid_chr"].ToString();
                objParagraph.m_strParagraphCode = dr["paragraphcode_vchr"].ToString();
                objParagraph.m_strCode = dr["code_vchr"].ToString();
                objParagraph.m_strDataGroupCode = dr["datagroupcode_vchr"].ToString();
                objParagraph.m_strParagraphName = dr["paragraphname_vchr"].ToString();
                objParagraph.m_enuParagraphType = (enumParagraphType)Convert.ToInt32(dr["paragraphtype_int"]);
                objParagraph.m_intIsConsistent = Convert.ToInt32(dr["isconsistent_int"]);
                objParagraph.m_strContent = dr["content_vchr"].ToString();
                lstParagraph.Add(objParagraph);
            }
            p_ArrParagraph = lstParagraph.ToArray();
            return lngRes;
        }
    }

    /// <summary>
    /// 段落字典 (修改): 新增 (未给ID时取新号)、修改、删除 (记删除标志)。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsParagraphListSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo)
        {
            if (string.IsNullOrEmpty(p_objParagraphVo.m_strParagraphID))
            {
                long lngSeq;
                if (new clsHRPTableService().m_lngGetSequences("seq_emr_element", out lngSeq) <= 0)
                    return -1;
                p_objParagraphVo.m_strParagraphID = "P" + lngSeq.ToString("0000000");
            }
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_paragraph
    (paragraphid_chr, hjalririaid_chr, paragraphcode_vchr, code_vchr, datagroupcode_vchr, paragraphname_vchr, paragraphtype_int, isconsistent_int, content_vchr, deleteflag_int)
values (?, ?, ?, ?, ?, ?, ?, ?, ?, 0)", p_objParagraphVo.m_strParagraphID, p_strHjalririaID, p_objParagraphVo.m_strParagraphCode, p_objParagraphVo.m_strCode,
                p_objParagraphVo.m_strDataGroupCode, p_objParagraphVo.m_strParagraphName, (int)p_objParagraphVo.m_enuParagraphType, p_objParagraphVo.m_intIsConsistent,
                p_objParagraphVo.m_strContent);
        }

        [AutoComplete]
        public long m_lngUpdateParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo)
        {
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_paragraph
   set paragraphcode_vchr = ?, code_vchr = ?, datagroupcode_vchr = ?, paragraphname_vchr = ?, paragraphtype_int = ?, isconsistent_int = ?, content_vchr = ?
 where paragraphid_chr = ? and hjalririaid_chr = ?", p_objParagraphVo.m_strParagraphCode, p_objParagraphVo.m_strCode, p_objParagraphVo.m_strDataGroupCode,
                p_objParagraphVo.m_strParagraphName, (int)p_objParagraphVo.m_enuParagraphType, p_objParagraphVo.m_intIsConsistent, p_objParagraphVo.m_strContent,
                p_objParagraphVo.m_strParagraphID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteParagraph(string p_strHjalririaID, clsParagraphVo p_objParagraphVo)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_paragraph set deleteflag_int = 1 where paragraphid_chr = ? and hjalririaid_chr = ?",
                p_objParagraphVo.m_strParagraphID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 文本块字典 (查询): 未删除的文本块, 按类型或ID, 及文本块的可选项目
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsTextBlockListSvc : clsMiddleTierBase
    {
        private const string c_strBlockSql = @"select blockid_chr, blockname_vchr, dataelementcode_vchr, maxvalue_dbl, minvalue_dbl, defaultvalue_vchr, ischecknumrange_int,
       textblocktype_int, patientvomember_vchr, caseelementdspmode_int, emrsigntype_int, sqlcontext_vchr, sqlparams_vchr, modifyblocks_vchr, isselectblock_vchr
  from t_emr_textblock where hjalririaid_chr = ? and deleteflag_int = 0 ";

        internal static long s_lngGetBlocks(string p_strWhere, out clsTextBlockVO[] p_ArrTextBlock, params object[] p_objValues)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(c_strBlockSql + p_strWhere + " order by blockid_chr", out dtbValue, p_objValues);
            List<clsTextBlockVO> lstBlock = new List<clsTextBlockVO>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsTextBlockVO objBlock = new clsTextBlockVO();
                objBlock.m_strBlockID = dr["blockid_chr"].ToString();
                objBlock.m_strBlockName = dr["blockname_vchr"].ToString();
                objBlock.m_strDataElementCode = dr["dataelementcode_vchr"].ToString();
                objBlock.m_dblMaxValue = Convert.ToDouble(dr["maxvalue_dbl"]);
                objBlock.m_dblMinValue = Convert.ToDouble(dr["minvalue_dbl"]);
                objBlock.m_strDefaultValue = dr["defaultvalue_vchr"].ToString();
                objBlock.m_blnIsCheckNumRange = Convert.ToInt32(dr["ischecknumrange_int"]) == 1;
                objBlock.m_intTextBlockType = Convert.ToInt32(dr["textblocktype_int"]);
                objBlock.m_strPatient_VO_Member = dr["patientvomember_vchr"].ToString();
                objBlock.m_intCaseElementDspMode = Convert.ToInt32(dr["caseelementdspmode_int"]);
                objBlock.m_intEmrSignType = Convert.ToInt32(dr["emrsigntype_int"]);
                objBlock.m_strSqlContext = dr["sqlcontext_vchr"].ToString();
                objBlock.m_strSqlParams = dr["sqlparams_vchr"].ToString();
                objBlock.m_strModifyBlocks = dr["modifyblocks_vchr"].ToString();
                objBlock.m_strIsSelectBlock = dr["isselectblock_vchr"].ToString();
                lstBlock.Add(objBlock);
            }
            p_ArrTextBlock = lstBlock.ToArray();
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetTextBlockList(string p_strHjalririaID, out clsTextBlockVO[] p_ArrTextBlock)
        {
            return s_lngGetBlocks("", out p_ArrTextBlock, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetTextBlockList(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strBlockSql + " order by blockid_chr", out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 文本块的简表 (编辑器选块用): 同全部文本块
        /// </summary>
        [AutoComplete]
        public long m_lngGetSimbleTextBlockList(string p_strHjalririaID, out clsTextBlockVO[] p_ArrTextBlock)
        {
            return s_lngGetBlocks("", out p_ArrTextBlock, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetTextBlockListByTypeId(string p_strHjalririaID, int p_intTypeId, out clsTextBlockVO[] p_ArrTextBlock)
        {
            return s_lngGetBlocks("and textblocktype_int = ?", out p_ArrTextBlock, p_strHjalririaID, p_intTypeId);
        }

        [AutoComplete]
        public long m_lngGetTextBlockByBlockID(string p_strHjalririaID, string p_str1, out clsTextBlockVO p_objTextBlockVO)
        {
            clsTextBlockVO[] objBlockArr;
            long lngRes = s_lngGetBlocks("and blockid_chr = ?", out objBlockArr, p_strHjalririaID, p_str1);
            p_objTextBlockVO = objBlockArr.Length > 0 ? objBlockArr[0] : null;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_str1, out clsCaseElementItemVO[] p_objCaseElementItemVOArr)
        {
            DataTable dtbValue;
            long lngRes = s_lngGetElements(p_strHjalririaID, p_str1, out dtbValue);
            List<clsCaseElementItemVO> lstItem = new List<clsCaseElementItemVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lstItem.Add(new clsCaseElementItemVO { m_strITEMID_VCHR = dr["itemid_vchr"].ToString(), m_strItemName_VCHR = dr["itemname_vchr"].ToString(),
                    m_strBlockID_VCHR = dr["blockid_vchr"].ToString(), m_strValueCode = dr["valuecode_vchr"].ToString(), m_intISEDITABLE = Convert.ToInt32(dr["iseditable_int"]) });
            p_objCaseElementItemVOArr = lstItem.ToArray();
            return lngRes;
        }

        internal static long s_lngGetElements(string p_strHjalririaID, string p_strBlockId, out DataTable p_dtbValue)
        {
            return clsParameterSqlTool.s_lngQuery(@"select itemid_vchr, blockid_vchr, itemname_vchr, valuecode_vchr, iseditable_int from t_emr_caseelement
 where blockid_vchr = ? and hjalririaid_chr = ? order by itemid_vchr", out p_dtbValue, p_strBlockId, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 文本块字典 (修改): 新建文本块 (带回其新ID), 修改, 删除 (记删除标志); 文本块的可选项目。返回值 &gt;0 成功
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public partial class clsTextBlockListSvc_Modify : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddTextBlock(string p_strHjalririaID, out clsTextBlockVO p_objTextBlockVO)
        {
            p_objTextBlockVO = null;
            long lngSeq;
            if (new clsHRPTableService().m_lngGetSequences("seq_emr_element", out lngSeq) <= 0)
                return -1;
            clsTextBlockVO objBlock = new clsTextBlockVO();
            objBlock.m_strBlockID = "B" + lngSeq.ToString("0000000");
            long lngRes = clsParameterSqlTool.s_lngExecute("insert into t_emr_textblock (blockid_chr, hjalririaid_chr, deleteflag_int) values (?, ?, 0)",
                objBlock.m_strBlockID, p_strHjalririaID);
            if (lngRes > 0)
                p_objTextBlockVO = objBlock;
            return lngRes;
        }

        [AutoComplete]
        public long m_lngUpdateTextBlock(string p_strHjalririaID, clsTextBlockVO p_objTextBlockVO)
        {
            clsTextBlockVO b = p_objTextBlockVO;
            return clsParameterSqlTool.s_lngExecute(@"update t_emr_textblock
   set blockname_vchr = ?, dataelementcode_vchr = ?, maxvalue_dbl = ?, minvalue_dbl = ?, defaultvalue_vchr = ?, ischecknumrange_int = ?, textblocktype_int = ?,
       patientvomember_vchr = ?, caseelementdspmode_int = ?, emrsigntype_int = ?, sqlcontext_vchr = ?, sqlparams_vchr = ?, modifyblocks_vchr = ?, isselectblock_vchr = ?
 where blockid_chr = ? and hjalririaid_chr = ?", b.m_strBlockName, b.m_strDataElementCode, b.m_dblMaxValue, b.m_dblMinValue, b.m_strDefaultValue,
                b.m_blnIsCheckNumRange ? 1 : 0, b.m_intTextBlockType, b.m_strPatient_VO_Member, b.m_intCaseElementDspMode, b.m_intEmrSignType, b.m_strSqlContext,
                b.m_strSqlParams, b.m_strModifyBlocks, b.m_strIsSelectBlock, b.m_strBlockID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteTextBlock(string p_strHjalririaID, clsTextBlockVO p_objTextBlockVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_textblock set deleteflag_int = 1 where blockid_chr = ? and hjalririaid_chr = ?",
                p_objTextBlockVO.m_strBlockID, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngAddCaseElement(string p_strHjalririaID, clsCaseElementItemVO p_objCaseElementItemVO)
        {
            long lngSeq;
            if (new clsHRPTableService().m_lngGetSequences("seq_emr_element", out lngSeq) <= 0)
                return -1;
            if (string.IsNullOrEmpty(p_objCaseElementItemVO.m_strITEMID_VCHR))
                p_objCaseElementItemVO.m_strITEMID_VCHR = "E" + lngSeq.ToString("0000000");
            return clsParameterSqlTool.s_lngExecute(@"insert into t_emr_caseelement (itemid_vchr, hjalririaid_chr, blockid_vchr, itemname_vchr, valuecode_vchr, iseditable_int)
values (?, ?, ?, ?, ?, ?)", p_objCaseElementItemVO.m_strITEMID_VCHR, p_strHjalririaID, p_objCaseElementItemVO.m_strBlockID_VCHR, p_objCaseElementItemVO.m_strItemName_VCHR,
                p_objCaseElementItemVO.m_strValueCode, p_objCaseElementItemVO.m_intISEDITABLE);
        }

        /// <summary>
        /// 文本块 (p_str1) 的可选项目整份替换
        /// </summary>
        [AutoComplete]
        public long m_lngAddCaseElements(string p_strHjalririaID, string p_str1, clsCaseElementItemVO[] p_objCaseElementItemVOArr)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_emr_caseelement where blockid_vchr = ? and hjalririaid_chr = ?", p_str1, p_strHjalririaID);
            for (int i = 0; lngRes >= 0 && p_objCaseElementItemVOArr != null && i < p_objCaseElementItemVOArr.Length; i++)
            {
                p_objCaseElementItemVOArr[i].m_strBlockID_VCHR = p_str1;
                lngRes = m_lngAddCaseElement(p_strHjalririaID, p_objCaseElementItemVOArr[i]);
            }
            return lngRes < 0 ? lngRes : 1;
        }

        [AutoComplete]
        public long m_lngUpdateCaseElement(string p_strHjalririaID, clsCaseElementItemVO p_objCaseElementItemVO)
        {
            return clsParameterSqlTool.s_lngExecute("update t_emr_caseelement set itemname_vchr = ?, valuecode_vchr = ?, iseditable_int = ? where itemid_vchr = ? and hjalririaid_chr = ?",
                p_objCaseElementItemVO.m_strItemName_VCHR, p_objCaseElementItemVO.m_strValueCode, p_objCaseElementItemVO.m_intISEDITABLE,
                p_objCaseElementItemVO.m_strITEMID_VCHR, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDeleteCaseElement(string p_strHjalririaID, string p_str1)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_emr_caseelement where itemid_vchr = ? and hjalririaid_chr = ?", p_str1, p_strHjalririaID);
        }
    }
}
