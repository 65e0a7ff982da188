using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Text;
using jalmeDor.Valrilor.ElecHealthCode.Svc;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Svc
{
    /// <summary>
    /// 深圳健康信息平台(护理平台)查询: 模板(t_szplat_template)、数据元(t_szplat_dataelement)、值域(t_szplat_domain/_domainitem)、
    /// 护理记录(t_szplat_record/_recorddetail)、对照表(t_szplat_deptmapping/_medmapping/_itemmapping), HIS 的科室、病人、药品、收费项目.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class HealthInfoPlatQuerySvc : clsSvc_ElecHealthCodeBase
    {
        public HealthInfoPlatQuerySvc()
            : base()
        {
            this.strObjectName = "HealthInfoPlatQuerySvc";
        }

        /// <summary>
        /// 数据元: id 为空取全部; p_strCode 为类型列表(如 "S,RS"), 为空不过滤
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataElement(string id, string p_strCode, out DataTable p_dtData)
        {
            StringBuilder sb = new StringBuilder(@"select deid, code, dename, define, columnname, detype, deformat, unit, domainid, deprotype, defaultvalue, required_int
                                                     from t_szplat_dataelement where 1 = 1");
            List<object> lstParam = new List<object>();
            if (!string.IsNullOrEmpty(id))
            {
                sb.Append(" and deid = ?");
                lstParam.Add(Convert.ToDecimal(id));
            }
            if (!string.IsNullOrEmpty(p_strCode))
            {
                sb.Append(" and instr(',' || ? || ',', ',' || detype || ',') > 0");
                lstParam.Add(p_strCode);
            }
            sb.Append(" order by deid");
            return m_lngQuery(sb.ToString(), out p_dtData, lstParam.ToArray());
        }

        /// <summary>
        /// 值域: id 或编码为空时不过滤
        /// </summary>
        [AutoComplete]
        public long m_lngGetDomainData(string id, string p_strCode, out DataTable p_dtData)
        {
            StringBuilder sb = new StringBuilder("select domainid, code, name from t_szplat_domain where 1 = 1");
            List<object> lstParam = new List<object>();
            if (!string.IsNullOrEmpty(id))
            {
                sb.Append(" and domainid = ?");
                lstParam.Add(Convert.ToDecimal(id));
            }
            if (!string.IsNullOrEmpty(p_strCode))
            {
                sb.Append(" and code = ?");
                lstParam.Add(p_strCode);
            }
            sb.Append(" order by domainid");
            return m_lngQuery(sb.ToString(), out p_dtData, lstParam.ToArray());
        }

        /// <summary>
        /// 值域明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetDomainItem(string id, out DataTable p_dtData)
        {
            return m_lngQuery(@"select domainid, code, name, py from t_szplat_domainitem
                                 where domainid = ? order by code", out p_dtData, Convert.ToDecimal(id));
        }

        /// <summary>
        /// 模板: id、类型为空时不过滤
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplate(string id, string temptype, out DataTable p_dtData)
        {
            StringBuilder sb = new StringBuilder("select tempid, tempname, parenttempid, temptype, tablename from t_szplat_template where 1 = 1");
            List<object> lstParam = new List<object>();
            if (!string.IsNullOrEmpty(id))
            {
                sb.Append(" and tempid = ?");
                lstParam.Add(Convert.ToDecimal(id));
            }
            if (!string.IsNullOrEmpty(temptype))
            {
                sb.Append(" and temptype = ?");
                lstParam.Add(temptype);
            }
            sb.Append(" order by parenttempid, tempid");
            return m_lngQuery(sb.ToString(), out p_dtData, lstParam.ToArray());
        }

        /// <summary>
        /// 模板的数据元(按排序号); 第一个参数为护理记录号(登记的记录 seqid)时带出该记录的值(value_vchr, domainvalue_vchr), 为空时值为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateElement(string registerid, string tempid, out DataTable p_dtData)
        {
            object objSeq = string.IsNullOrEmpty(registerid) ? (object)null : Convert.ToDecimal(registerid);
            return m_lngQuery(@"select e.deid, d.dename, e.sortid, d.code, d.columnname, d.detype, d.deformat, d.unit, d.domainid,
                                       d.defaultvalue, d.required_int, d.define, v.value_vchr, v.domainvalue_vchr
                                  from t_szplat_tempelement e
                                  join t_szplat_dataelement d on d.deid = e.deid
                                  left join (select deid, value_vchr, domainvalue_vchr from t_szplat_recorddetail where seqid = ?) v on v.deid = e.deid
                                 where e.tempid = ?
                                 order by e.sortid, e.deid", out p_dtData, objSeq, Convert.ToDecimal(tempid));
        }

        /// <summary>
        /// 模板数据元的值域明细
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateElementDomainItem(string tempid, out DataTable p_dtData)
        {
            return m_lngQuery(@"select e.deid, i.code, i.name, i.py
                                  from t_szplat_tempelement e
                                  join t_szplat_dataelement d on d.deid = e.deid
                                  join t_szplat_domainitem i on i.domainid = d.domainid
                                 where e.tempid = ?
                                 order by e.deid, i.code", out p_dtData, Convert.ToDecimal(tempid));
        }

        /// <summary>
        /// 护理科室(HIS 科室)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseDeptData(string hjalririaid, out DataTable p_dtData)
        {
            return m_lngQuery(@"select deptid_chr, pycode_chr, deptname_vchr, code_vchr
                                  from t_bse_deptdesc
                                 order by code_vchr", out p_dtData);
        }

        /// <summary>
        /// 病人列表: 在院/出院, 科室、住院号、姓名、入院/出院时间段
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientListData(DataParameters param, string hjalririaid, out DataTable p_dtData)
        {
            StringBuilder sb = new StringBuilder(@"select r.registerid_chr, r.inpatientid_chr, p.lastname_vchr, r.deptid_chr, d.deptname_vchr,
                                                          r.inpatient_dat, l.outhjalriria_dat
                                                     from t_opr_bih_register r
                                                     left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                                     left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
                                                     left join t_opr_bih_leave l on l.registerid_chr = r.registerid_chr
                                                    where 1 = 1");
            List<object> lstParam = new List<object>();
            sb.Append(param.IsInPat ? " and l.registerid_chr is null" : " and l.registerid_chr is not null");
            if (!string.IsNullOrEmpty(param.DeptId))
            {
                sb.Append(" and r.deptid_chr = ?");
                lstParam.Add(param.DeptId);
            }
            if (!string.IsNullOrEmpty(param.InPatNo))
            {
                sb.Append(" and r.inpatientid_chr like ?");
                lstParam.Add("%" + param.InPatNo + "%");
            }
            if (!string.IsNullOrEmpty(param.LastName))
            {
                sb.Append(" and p.lastname_vchr like ?");
                lstParam.Add("%" + param.LastName + "%");
            }
            if (!string.IsNullOrEmpty(param.InPatBeginTime) && !string.IsNullOrEmpty(param.InPatEndTime))
            {
                sb.Append(" and r.inpatient_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')");
                lstParam.Add(param.InPatBeginTime);
                lstParam.Add(param.InPatEndTime);
            }
            if (!string.IsNullOrEmpty(param.OutPatBeginTime) && !string.IsNullOrEmpty(param.OutPatEndTime))
            {
                sb.Append(" and l.outhjalriria_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')");
                lstParam.Add(param.OutPatBeginTime);
                lstParam.Add(param.OutPatEndTime);
            }
            sb.Append(" order by r.inpatient_dat desc");
            return m_lngQuery(sb.ToString(), out p_dtData, lstParam.ToArray());
        }

        /// <summary>
        /// 病人的护理记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateRecord(string registerid, string hjalririaid, out DataTable p_dtData)
        {
            return m_lngQuery(@"select r.seqid, r.tempid, t.tempname, r.record_dat, r.upload_int
                                  from t_szplat_record r
                                  join t_szplat_template t on t.tempid = r.tempid
                                 where r.registerid_chr = ? and r.hjalririaid_chr = ?
                                 order by r.tempid, r.record_dat", out p_dtData, registerid, hjalririaid);
        }

        /// <summary>
        /// 模板的护理记录(上传用): 每条记录一行, 病人信息 + 每个数据元的列(列名为数据元的 columnname, 值为选项编码或文本)
        /// upload: 1 已上传, 0 未上传, 空取全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetTemplateRecordByTempid(string tempid, string upload, string hjalririaid, out DataTable p_dtData)
        {
            p_dtData = null;
            StringBuilder sb = new StringBuilder(@"select r.seqid, r.registerid_chr, b.inpatientid_chr, p.lastname_vchr, r.record_dat, r.upload_int
                                                     from t_szplat_record r
                                                     left join t_opr_bih_register b on b.registerid_chr = r.registerid_chr
                                                     left join t_bse_patient p on p.patientid_chr = b.patientid_chr
                                                    where r.tempid = ? and r.hjalririaid_chr = ?");
            List<object> lstParam = new List<object>();
            lstParam.Add(Convert.ToDecimal(tempid));
            lstParam.Add(hjalririaid);
            if (!string.IsNullOrEmpty(upload))
            {
                sb.Append(" and r.upload_int = ?");
                lstParam.Add(Convert.ToDecimal(upload));
            }
            sb.Append(" order by r.record_dat");
            DataTable dtRecord;
            long lngRes = m_lngQuery(sb.ToString(), out dtRecord, lstParam.ToArray());
            if (lngRes < 0 || dtRecord == null)
            {
                return lngRes;
            }
            DataTable dtDetail;
            lngRes = m_lngQuery(@"select v.seqid, d.columnname, v.value_vchr, v.domainvalue_vchr
                                    from t_szplat_recorddetail v
                                    join t_szplat_record r on r.seqid = v.seqid
                                    join t_szplat_dataelement d on d.deid = v.deid
                                   where r.tempid = ? and r.hjalririaid_chr = ?", out dtDetail, Convert.ToDecimal(tempid), hjalririaid);
            if (lngRes < 0 || dtDetail == null)
            {
                return lngRes;
            }
            Dictionary<string, DataRow> dicRecord = new Dictionary<string, DataRow>();
            foreach (DataRow dr in dtRecord.Rows)
            {
                dicRecord[dr["seqid"].ToString()] = dr;
            }
            foreach (DataRow drDetail in dtDetail.Rows)
            {
                string strColumn = drDetail["columnname"].ToString();
                DataRow dr;
                if (string.IsNullOrEmpty(strColumn) || !dicRecord.TryGetValue(drDetail["seqid"].ToString(), out dr))
                {
                    continue;
                }
                if (!dtRecord.Columns.Contains(strColumn))
                {
                    dtRecord.Columns.Add(strColumn, typeof(string));
                }
                string strDomain = m_strValue(drDetail, "domainvalue_vchr");
                dr[strColumn] = string.IsNullOrEmpty(strDomain) ? m_strValue(drDetail, "value_vchr") : strDomain;
            }
            p_dtData = dtRecord;
            return lngRes;
        }

        /// <summary>
        /// 按平台字典表名取 HIS 字典数据(列名同平台表的列), 业务时间在时间段内
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictDataByTableName(string startDat, string endDat, string talbeName, string hjalririaId, out DataTable dtData)
        {
            if (string.Equals(talbeName, "TB_DIC_Department", StringComparison.OrdinalIgnoreCase))
            {
                return m_lngQuery(@"select ? yljgdm, d.deptid_chr yyksdm, d.deptname_vchr yyksmc, d.deptid_chr ksbqbm, d.deptname_vchr ksbqmc,
                                           d.shortno_chr ksjc, d.parentid sjksdm, d.category_int ksxz, d.attributeid ksfldm, d.address_vchr sm,
                                           sysdate ywscsj, '0' xgbz
                                      from t_bse_deptdesc d
                                     order by d.code_vchr", out dtData, hjalririaId);
            }
            if (string.Equals(talbeName, "TB_DIC_KSDZZD", StringComparison.OrdinalIgnoreCase))
            {
                return m_lngGetDictDeptMapping(startDat, endDat, hjalririaId, out dtData);
            }
            if (string.Equals(talbeName, "TB_DIC_YPDZZD", StringComparison.OrdinalIgnoreCase))
            {
                return m_lngGetDictMediniceMapping(startDat, endDat, hjalririaId, out dtData);
            }
            if (string.Equals(talbeName, "TB_DIC_ZLXMDZZD", StringComparison.OrdinalIgnoreCase))
            {
                return m_lngGetDictCureItemMapping(startDat, endDat, hjalririaId, out dtData);
            }
            // 其它平台字典表在 HIS 中没有对应数据
            dtData = new DataTable(talbeName);
            return 1;
        }

        /// <summary>
        /// 科室对照(HIS 科室 + 卫健委/医保局科室)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictDeptMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData)
        {
            return m_lngQuery(@"select d.deptid_chr, ? yljgdm, d.code_vchr ynksdm, d.deptname_vchr ynksmc,
                                       m.wjwksdm, m.wjwksmc, m.ybjksdm, m.ybjksmc, '0' xgbz
                                  from t_bse_deptdesc d
                                  left join t_szplat_deptmapping m on m.deptid_chr = d.deptid_chr and m.hjalririaid_chr = ?
                                 order by d.code_vchr", out dtData, hjalririaId, hjalririaId);
        }

        /// <summary>
        /// 护理部病区基础码表
        /// </summary>
        [AutoComplete]
        public long m_lngGetSZDictDeptMapping(string typecode, out DataTable dtData)
        {
            return m_lngQuery(@"select typecode, code, name from t_szplat_basecode
                                 where typecode = ? order by code", out dtData, typecode);
        }

        /// <summary>
        /// 药品对照(HIS 药品 + 医保目录/国家药品编码)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictMediniceMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData)
        {
            return m_lngQuery(@"select d.medicineid_chr, ? yljgdm, d.medicineid_chr ynypdm, d.medicinename_vchr ypmc, d.medicinetypeid_chr yplx,
                                       m.ybmlbm, m.ybypmc, m.gjycbm, m.ypspwybsdm, m.ypspwybsmc, '0' xgbz
                                  from t_bse_medicine d
                                  left join t_szplat_medmapping m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = ?
                                 order by d.medicineid_chr", out dtData, hjalririaId, hjalririaId);
        }

        /// <summary>
        /// 诊疗项目对照(HIS 收费项目 + 卫健委/医保收费项目)
        /// </summary>
        [AutoComplete]
        public long m_lngGetDictCureItemMapping(string startDat, string endDat, string hjalririaId, out DataTable dtData)
        {
            return m_lngQuery(@"select d.itemid_chr, ? yljgdm, d.itemid_chr ynsfdm, d.itemname_vchr ynsfmc,
                                       m.wjsfdm, m.wjsfmc, m.ybsfxmbm, m.ybsfxmmc, '0' xgbz
                                  from t_bse_chargeitem d
                                  left join t_szplat_itemmapping m on m.itemid_chr = d.itemid_chr and m.hjalririaid_chr = ?
                                 order by d.itemid_chr", out dtData, hjalririaId, hjalririaId);
        }

        /// <summary>
        /// 门诊就诊记录(挂号日期在时间段内)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMZVisitRecords(string startDat, string endDat, string tableName, string hjalririaId, out DataTable dtData)
        {
            return m_lngQuery(@"select ? yljgdm, r.registerid_chr jzlsh, r.patientid_chr, p.lastname_vchr hzxm, r.registerdate_dat jzrq,
                                       r.diagdept_chr ksdm, d.deptname_vchr ksmc, r.diagdoctor_chr ysgh
                                  from t_opr_patientregister r
                                  left join t_bse_patient p on p.patientid_chr = r.patientid_chr
                                  left join t_bse_deptdesc d on d.deptid_chr = r.diagdept_chr
                                 where r.registerdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                 order by r.registerdate_dat", out dtData, hjalririaId, startDat, endDat);
        }
    }
}
