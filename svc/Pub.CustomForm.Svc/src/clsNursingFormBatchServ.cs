using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Pub.CustomForm.Svc
{
    /// <summary>
    /// 护理表单的批量录入(331 clsDcl_NursingFormBatch, frmCustomColnumSet): 表单的自定义列(树: 父列 fatherid, 叶 isleaf Y/N, 作废 status_int 0)
    /// t_custom_column; 病区在院病人及其表单记录(t_opr_bih_register, t_custom_data); 一次批量录入(batch_id)的单元格 t_custom_batchdata
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsNursingFormBatchServ : clsMiddleTierBase
    {
        private const string c_strColumns = "select columnnum, formid_int, columnname, columnindex, columnwidth, fatherid, sortid, isleaf as \"Isleaf\" from t_custom_column ";

        /// <summary>
        /// 病区在院病人, 带其此表单的记录号(没有时为空)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCusTomInfo(string p_strFormId, string p_strAreaId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select p.lastname_vchr, d.deptname_vchr, b.code_chr as bedid_chr, r.registerid_chr, r.patientid_chr, r.inpatientid_chr, r.areaid_chr,
       r.inpatient_dat, r.pstatus_int, c.record_id, ? as form_id
  from t_opr_bih_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
  left join t_bse_bed b on b.bedid_chr = r.bedid_chr and b.areaid_chr = r.areaid_chr
  left join t_custom_data c on c.registerid_chr = r.registerid_chr and c.formid_int = cast(? as numeric) and c.status_int = 0 and c.hjalririaid_chr = r.hjalririaid_chr
 where r.areaid_chr = ? and r.hjalririaid_chr = ? and r.status_int = 1 and r.pstatus_int <> 3
 order by b.code_chr, r.inpatientid_chr", out p_dtResult, p_strFormId, p_strFormId, p_strAreaId, p_strHjalririaId);
        }

        /// <summary>
        /// 表单的有效自定义列
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomColumnInfo(string p_strFormId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(c_strColumns + "where formid_int = ? and hjalririaid_chr = ? and status_int = 1 order by sortid, columnindex",
                out p_dtResult, p_strFormId, p_strHjalririaId);
        }

        /// <summary>
        /// 同上: 列号、名称、序号、宽度、父列、排序、是否叶
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomColumnDetial(string p_strFormId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return m_lngGetCustomColumnInfo(p_strFormId, p_strHjalririaId, out p_dtResult);
        }

        /// <summary>
        /// 表单的设置(t_custom_form)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCustomConf(string p_strFormId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery("select formid_int, formname_vchr, empid_chr, submit_int, visible_level_int, status_int, typeid_int from t_custom_form where formid_int = cast(? as numeric) and hjalririaid_chr = ?",
                out p_dtResult, p_strFormId, p_strHjalririaId);
        }

        [AutoComplete]
        public long m_lngGetBatchId(out string p_strBatchId)
        {
            DataTable dtb;
            long lngRes = clsParameterSqlTool.s_lngQuery("select nextval('seq_custom_batch')", out dtb);
            p_strBatchId = lngRes > 0 ? dtb.Rows[0][0].ToString() : string.Empty;
            return lngRes;
        }

        /// <summary>
        /// 批量录入: 各病人各单元格的内容记入其批次
        /// </summary>
        [AutoComplete]
        public long m_lngBatchUpdateInfo(List<clsBatchUpdateInfo> p_lstUpInfo, string p_strEmpid, string p_strEmpNo, string p_strHosptialId)
        {
            long lngRes = 1;
            foreach (clsBatchUpdateInfo objInfo in p_lstUpInfo)
            {
                foreach (clsBatchData objData in objInfo.m_lstBatchDatas)
                {
                    lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_batchdata (batch_id, record_id, form_id, areaid_chr, columnnum, columnindex, rowindex, inpatientid_chr, content_vchr, createuserid_chr, create_dat, hjalririaid_chr)
 values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate, ?)", s_strOr(objData.batch_id, objInfo.m_strBatchId), s_strOr(objData.record_id, objInfo.record_id), s_strOr(objData.from_id, objInfo.form_id),
                        objInfo.areaid_chr, objData.ColumnNum, objData.ColumnIndex, objData.RowIndex, s_strOr(objData.inpatientid_chr, objInfo.inpatientid_chr), objData.content, p_strEmpid, p_strHosptialId);
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 批量修改: 已录的单元格改为新内容, 没有的补上
        /// </summary>
        [AutoComplete]
        public long m_lngBatchModifyInfo(List<clsBatchUpdateInfo> p_lstUpInfo, string p_strEmpid, string p_strEmpNo, string p_strHosptialId)
        {
            foreach (clsBatchUpdateInfo objInfo in p_lstUpInfo)
            {
                foreach (clsBatchData objData in objInfo.m_lstBatchDatas)
                {
                    clsParameterSqlTool.s_lngExecute("delete from t_custom_batchdata where batch_id = ? and record_id = ? and columnnum = ? and rowindex = ? and hjalririaid_chr = ?",
                        s_strOr(objData.batch_id, objInfo.m_strBatchId), s_strOr(objData.record_id, objInfo.record_id), objData.ColumnNum, objData.RowIndex, p_strHosptialId);
                }
            }
            return m_lngBatchUpdateInfo(p_lstUpInfo, p_strEmpid, p_strEmpNo, p_strHosptialId);
        }

        /// <summary>
        /// 表单在病区的各批次(新的在前): batch_id, create_dat
        /// </summary>
        [AutoComplete]
        public long m_lngGetBatchIdS(string p_strFormId, string p_strAreaId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select batch_id, min(create_dat) as create_dat, min(createuserid_chr) as createuserid_chr from t_custom_batchdata
 where form_id = ? and areaid_chr = ? and hjalririaid_chr = ? group by batch_id order by min(create_dat) desc", out p_dtResult, p_strFormId, p_strAreaId, p_strHjalririaId);
        }

        /// <summary>
        /// 一个批次的单元格: record_id, columnnum, content_vchr, rowindex
        /// </summary>
        [AutoComplete]
        public long m_lngGetBatchDatas(string p_strFormId, string p_strAreaId, string p_strBatchId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select record_id, columnnum, content_vchr, rowindex from t_custom_batchdata
 where form_id = ? and areaid_chr = ? and batch_id = ? and hjalririaid_chr = ? order by record_id, columnnum", out p_dtResult, p_strFormId, p_strAreaId, p_strBatchId, p_strHjalririaId);
        }

        /// <summary>
        /// 一个记录的单元格: rowindex, columnnum, content_vchr
        /// </summary>
        [AutoComplete]
        public long m_lngGetCellDatas(string p_strRecordId, string p_strFormId, string p_strAreaId, string p_strInpatientId, string p_strHjalririaId, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select rowindex, columnnum, content_vchr from t_custom_batchdata
 where record_id = ? and form_id = ? and inpatientid_chr = ? and hjalririaid_chr = ? order by rowindex, columnnum", out p_dtResult, p_strRecordId, p_strFormId, p_strInpatientId, p_strHjalririaId);
        }

        /// <summary>
        /// 新列(取新列号); 有父列时父列不再是叶
        /// </summary>
        [AutoComplete]
        public long m_lngInsertCustomColnum(clsCustomColumnDetiaVo p_objInfo, string p_strHosptialId, out string p_strColNum)
        {
            DataTable dtb;
            clsParameterSqlTool.s_lngQuery("select nextval('seq_custom_column')", out dtb);
            p_strColNum = dtb.Rows[0][0].ToString();
            long lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_custom_column (columnnum, formid_int, columnname, columnindex, columnwidth, fatherid, sortid, isleaf, status_int, hjalririaid_chr)
 values (?, ?, ?, ?, ?, ?, ?, ?, 1, ?)", p_strColNum, p_objInfo.FormId, p_objInfo.ColumnName, p_objInfo.ColumnIndex, p_objInfo.ColumnWidth, p_objInfo.fatherId, p_objInfo.sortId, p_objInfo.Isleaf, p_strHosptialId);
            if (lngRes > 0 && !string.IsNullOrEmpty(p_objInfo.fatherId))
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_custom_column set isleaf = 'N' where columnnum = ? and hjalririaid_chr = ?", p_objInfo.fatherId, p_strHosptialId);
            }
            if (lngRes <= 0)
            {
                p_strColNum = string.Empty;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModifyCustomColnum(clsCustomColumnDetiaVo p_objInfo, string p_strHosptialId)
        {
            return clsParameterSqlTool.s_lngExecute("update t_custom_column set columnname = ?, columnindex = ?, columnwidth = ?, formid_int = ? where columnnum = ? and hjalririaid_chr = ?",
                p_objInfo.ColumnName, p_objInfo.ColumnIndex, p_objInfo.ColumnWidth, p_objInfo.FormId, p_objInfo.ColumnNum, p_strHosptialId);
        }

        /// <summary>
        /// 作废一列及其子列; p_strParentId 是失去最后一个子列的父列, 它又成为叶
        /// </summary>
        [AutoComplete]
        public long m_lngDelCustomColnum(clsCustomColumnDetiaVo p_objInfo, string p_strParentId, string p_strHosptialId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("update t_custom_column set status_int = 0 where (columnnum = ? or fatherid = ?) and hjalririaid_chr = ?",
                p_objInfo.ColumnNum, p_objInfo.ColumnNum, p_strHosptialId);
            if (lngRes > 0 && !string.IsNullOrEmpty(p_strParentId))
            {
                lngRes = clsParameterSqlTool.s_lngExecute("update t_custom_column set isleaf = 'Y' where columnnum = ? and hjalririaid_chr = ?", p_strParentId, p_strHosptialId);
            }
            return lngRes;
        }

        private static string s_strOr(string p_strValue, string p_strDefault)
        {
            return string.IsNullOrEmpty(p_strValue) ? p_strDefault : p_strValue;
        }
    }
}
