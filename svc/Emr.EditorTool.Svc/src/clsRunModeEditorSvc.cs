using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using Emr.EditorToolValueObject;
using jalmeDor.Base.MiddleTier;

namespace Emr.EditorTool.Svc
{
    /// <summary>
    /// 运行模式编辑器（查询）：病历模板、病人的病历 (116 frmEditCase / clsEditorDomain)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public partial class clsRunModeEditorSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 按病历模板ID取模板（含内容）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTempVO)
        {
            return clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseTemplateId, true, out p_objCaseTempVO);
        }

        /// <summary>
        /// 按病历模板ID取模板（不含内容）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseTemplateWithoutXamlById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTemplateVo)
        {
            return clsEmrCaseQuery.s_lngGetTemplate(p_strHjalririaID, p_strCaseTemplateId, false, out p_objCaseTemplateVo);
        }

        /// <summary>
        /// 病人按某模板写的病历：给了创建时间时取那一份，否则取最早的一份
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, DateTime p_dtmCreatDate, out clsCaseInfoVO p_objCaseInfoData)
        {
            return m_lngGetCaseInfo(p_strHjalririaID, p_strCaseTemplateId, p_strRegisterId, (DateTime?)p_dtmCreatDate, out p_objCaseInfoData);
        }

        [AutoComplete]
        public long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, DateTime? p_dtCreateTime, out clsCaseInfoVO p_objCaseInfoVo)
        {
            p_objCaseInfoVo = null;
            clsCaseInfoVO[] objCaseArr;
            long lngRes = p_dtCreateTime.HasValue && p_dtCreateTime.Value != DateTime.MinValue
                ? clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, true, "and caseid_chr = ? and registerid_chr = ? and createdate_dat = ?", out objCaseArr,
                    p_strCaseTemplateId, p_strRegisterId, p_dtCreateTime.Value)
                : clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, true, "and caseid_chr = ? and registerid_chr = ?", out objCaseArr,
                    p_strCaseTemplateId, p_strRegisterId);
            if (objCaseArr.Length > 0)
                p_objCaseInfoVo = objCaseArr[0];
            return lngRes;
        }

        /// <summary>
        /// 按病历流水号取病历（含内容）
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfoByCaseSeqID(string p_strHjalririaID, string p_strCaseSeqId, string p_strRegisterId, out clsCaseInfoVO p_objCaseInfoVo)
        {
            p_objCaseInfoVo = null;
            clsCaseInfoVO[] objCaseArr;
            long lngRes = clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, true, "and caseseqid_chr = ? and registerid_chr = ?", out objCaseArr,
                p_strCaseSeqId, p_strRegisterId);
            if (objCaseArr.Length > 0)
                p_objCaseInfoVo = objCaseArr[0];
            return lngRes;
        }

        /// <summary>
        /// 病人按某模板写的各份病历（不含内容），按创建时间
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseInfoListWithoutXaml(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, out clsCaseInfoVO[] p_objCaseInfoArr)
        {
            return clsEmrCaseQuery.s_lngGetCases(p_strHjalririaID, false, "and caseid_chr = ? and registerid_chr = ?", out p_objCaseInfoArr,
                p_strCaseTemplateId, p_strRegisterId);
        }
        /// <summary>
        /// 文本块的可选项目 (116 编辑器的形式)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_strBlockId, out clsCaseElementItemVO[] p_objElementsArr)
        {
            DataTable dtbValue;
            long lngRes = clsTextBlockListSvc.s_lngGetElements(p_strHjalririaID, p_strBlockId, out dtbValue);
            List<clsCaseElementItemVO> lstItem = new List<clsCaseElementItemVO>();
            foreach (DataRow dr in dtbValue.Rows)
                lstItem.Add(new clsCaseElementItemVO { m_strITEMID_VCHR = dr["itemid_vchr"].ToString(), m_strItemName_VCHR = dr["itemname_vchr"].ToString(),
                    m_strBlockID_VCHR = dr["blockid_vchr"].ToString(), m_strCaseEleCode = dr["valuecode_vchr"].ToString(), m_intISEDITABLE = Convert.ToInt32(dr["iseditable_int"]) });
            p_objElementsArr = lstItem.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 文本块的可选项目 (114 表单编辑器的形式)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_strBlockId, out Emr.EditorValueObject.clsCaseElementItemVO[] p_objElementsArr)
        {
            return new clsTextBlockListSvc().m_lngGetCaseElementsByBlockId(p_strHjalririaID, p_strBlockId, out p_objElementsArr);
        }
        /// <summary>
        /// 某用途的配置字段: 语句 (第 0 列)、所填的病人成员名 (第 1 列)、可否编辑 (iseditable)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllConfigFieldInfo(string p_strHjalririaID, int p_intUsage, out DataTable p_dtbResult)
        {
            return jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(@"select sqlcontext_vchr, configsetid_vchr, iseditable, titlename_vchr
  from t_emr_configset where hjalririaid_chr = ? and moduleusage_int = ? order by sqlid_vchr", out p_dtbResult, p_strHjalririaID, p_intUsage);
        }

        /// <summary>
        /// 执行各配置字段的语句 (一列一值, 每个 ? 取此次就诊的住院流水号), 结果为一行, 每个语句一列
        /// </summary>
        [AutoComplete]
        public long m_lngGetConfigFieldByAllSql(string p_strRegsterId, string p_strHjalririaID, List<string> p_lstSql, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            int intCount = p_lstSql == null ? 0 : p_lstSql.Count;
            for (int i = 0; i < intCount; i++)
                p_dtbResult.Columns.Add("c" + i, typeof(object));
            DataRow drResult = p_dtbResult.NewRow();
            long lngRes = 1;
            for (int i = 0; i < intCount; i++)
            {
                int intParams = p_lstSql[i].Split('?').Length - 1;
                object[] objValues = new object[intParams];
                for (int j = 0; j < intParams; j++)
                    objValues[j] = p_strRegsterId;
                DataTable dtbValue;
                lngRes = jalmeDor.Base.HRPService.clsParameterSqlTool.s_lngQuery(p_lstSql[i], out dtbValue, objValues);
                drResult[i] = dtbValue.Rows.Count > 0 && dtbValue.Columns.Count > 0 ? dtbValue.Rows[0][0] : DBNull.Value;
            }
            p_dtbResult.Rows.Add(drResult);
            return lngRes;
        }
    }
}
