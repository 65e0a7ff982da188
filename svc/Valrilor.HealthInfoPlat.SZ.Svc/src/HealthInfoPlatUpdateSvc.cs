using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Valrilor.ElecHealthCode.Svc;
using jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.Svc
{
    /// <summary>
    /// 深圳健康信息平台(护理平台)保存: 值域、数据元、模板、护理记录、上传状态、对照表 (t_szplat_*). 返回值 &gt;0 成功.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class HealthInfoPlatUpdateSvc : clsSvc_ElecHealthCodeBase
    {
        public HealthInfoPlatUpdateSvc()
            : base()
        {
            this.strObjectName = "HealthInfoPlatUpdateSvc";
        }

        /// <summary>
        /// 表中某列的下一个序号
        /// </summary>
        private decimal m_decNextId(string p_strTable, string p_strColumn)
        {
            DataTable dt;
            m_lngQuery("select nvl(max(" + p_strColumn + "), 0) + 1 nextid from " + p_strTable, out dt);
            return dt == null || dt.Rows.Count == 0 ? 1 : Convert.ToDecimal(dt.Rows[0][0]);
        }

        #region 值域
        [AutoComplete]
        public long m_lngAddDomain(string code, string name)
        {
            return m_lngExecute("insert into t_szplat_domain (domainid, code, name) values (?, ?, ?)",
                m_decNextId("t_szplat_domain", "domainid"), code, name);
        }

        [AutoComplete]
        public long m_lngModifyDomain(int id, string code, string name)
        {
            return m_lngExecute("update t_szplat_domain set code = ?, name = ? where domainid = ?", code, name, (decimal)id);
        }

        [AutoComplete]
        public long m_lngDeleteDomain(int id)
        {
            long lngRes = m_lngExecute("delete from t_szplat_domainitem where domainid = ?", (decimal)id);
            if (lngRes < 0) return lngRes;
            return m_lngExecute("delete from t_szplat_domain where domainid = ?", (decimal)id);
        }

        [AutoComplete]
        public long m_lngAddDomainItem(string id, string code, string name, string py)
        {
            return m_lngExecute("insert into t_szplat_domainitem (domainid, code, name, py) values (?, ?, ?, ?)",
                Convert.ToDecimal(id), code, name, py);
        }

        [AutoComplete]
        public long m_lngModifyDomainItem(string id, string code, string newcode, string newname, string newpy)
        {
            return m_lngExecute("update t_szplat_domainitem set code = ?, name = ?, py = ? where domainid = ? and code = ?",
                newcode, newname, newpy, Convert.ToDecimal(id), code);
        }

        [AutoComplete]
        public long m_lngDeleteDomainItem(string id, string code)
        {
            return m_lngExecute("delete from t_szplat_domainitem where domainid = ? and code = ?", Convert.ToDecimal(id), code);
        }
        #endregion

        #region 数据元
        [AutoComplete]
        public long m_lngAddDataElement(string code, string name, string define, string columnName, string detype, string deformat,
            string unit, string domainid, string deprotype, string defaultvalue, bool required)
        {
            return m_lngExecute(@"insert into t_szplat_dataelement
                                    (deid, code, dename, define, columnname, detype, deformat, unit, domainid, deprotype, defaultvalue, required_int)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                m_decNextId("t_szplat_dataelement", "deid"), code, name, define, columnName, detype, deformat, unit,
                string.IsNullOrEmpty(domainid) ? (object)null : Convert.ToDecimal(domainid), deprotype, defaultvalue, required ? 1m : 0m);
        }

        [AutoComplete]
        public long m_lngModifyDataElement(string deid, string code, string name, string define, string columnName, string detype,
            string deformat, string unit, string domainid, string deprotype, string defaultvalue, bool required)
        {
            return m_lngExecute(@"update t_szplat_dataelement
                                     set code = ?, dename = ?, define = ?, columnname = ?, detype = ?, deformat = ?, unit = ?,
                                         domainid = ?, deprotype = ?, defaultvalue = ?, required_int = ?
                                   where deid = ?",
                code, name, define, columnName, detype, deformat, unit,
                string.IsNullOrEmpty(domainid) ? (object)null : Convert.ToDecimal(domainid), deprotype, defaultvalue, required ? 1m : 0m,
                Convert.ToDecimal(deid));
        }

        [AutoComplete]
        public long m_lngDeleteDataElement(string deid)
        {
            long lngRes = m_lngExecute("delete from t_szplat_tempelement where deid = ?", Convert.ToDecimal(deid));
            if (lngRes < 0) return lngRes;
            return m_lngExecute("delete from t_szplat_dataelement where deid = ?", Convert.ToDecimal(deid));
        }
        #endregion

        #region 模板
        [AutoComplete]
        public long m_lngModifyTemplate(string id, string name, string tablename)
        {
            return m_lngExecute("update t_szplat_template set tempname = ?, tablename = ? where tempid = ?", name, tablename, Convert.ToDecimal(id));
        }

        [AutoComplete]
        public long m_lngAddTemplate(string name, string temptype, string parentid, string tablename)
        {
            return m_lngExecute("insert into t_szplat_template (tempid, tempname, parenttempid, temptype, tablename) values (?, ?, ?, ?, ?)",
                m_decNextId("t_szplat_template", "tempid"), name, string.IsNullOrEmpty(parentid) ? 0m : Convert.ToDecimal(parentid), temptype, tablename);
        }

        [AutoComplete]
        public long m_lngDeleteTemplate(string id)
        {
            long lngRes = m_lngExecute("delete from t_szplat_tempelement where tempid = ?", Convert.ToDecimal(id));
            if (lngRes < 0) return lngRes;
            return m_lngExecute("delete from t_szplat_template where tempid = ?", Convert.ToDecimal(id));
        }

        /// <summary>
        /// 保存模板的数据元: dt 列 deid、sortid (替换原有的)
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTemplateElement(string tempid, DataTable dt)
        {
            long lngRes = m_lngExecute("delete from t_szplat_tempelement where tempid = ?", Convert.ToDecimal(tempid));
            if (lngRes < 0) return lngRes;
            lngRes = 1;
            foreach (DataRow dr in dt.Rows)
            {
                string strSort = dr["sortid"] == DBNull.Value ? null : dr["sortid"].ToString();
                lngRes = m_lngExecute("insert into t_szplat_tempelement (tempid, deid, sortid) values (?, ?, ?)",
                    Convert.ToDecimal(tempid), Convert.ToDecimal(dr["deid"]), string.IsNullOrEmpty(strSort) ? (object)null : Convert.ToDecimal(strSort));
                if (lngRes < 0) return lngRes;
            }
            return lngRes;
        }
        #endregion

        #region 护理记录
        private long m_lngSaveRecordDetail(decimal seqid, List<ProDataGridCellAdvConfig> cellConfigs)
        {
            long lngRes = m_lngExecute("delete from t_szplat_recorddetail where seqid = ?", seqid);
            if (lngRes < 0) return lngRes;
            lngRes = 1;
            foreach (ProDataGridCellAdvConfig config in cellConfigs)
            {
                lngRes = m_lngExecute("insert into t_szplat_recorddetail (seqid, deid, value_vchr, domainvalue_vchr) values (?, ?, ?, ?)",
                    seqid, Convert.ToDecimal(config.Key), config.Value, config.DomainValue);
                if (lngRes < 0) return lngRes;
            }
            return lngRes;
        }

        /// <summary>
        /// 新增护理记录: 每个单元格一条明细(Key 为数据元 ID), 返回记录号与记录时间
        /// </summary>
        [AutoComplete]
        public long m_lngSaveTemplateRecord(string registerid, string tempid, List<ProDataGridCellAdvConfig> cellConfigs, out string sqeNo, out string recordDat)
        {
            sqeNo = null;
            recordDat = null;
            decimal decSeq = m_decNextId("t_szplat_record", "seqid");
            DateTime dtmNow = DateTime.Now;
            long lngRes = m_lngExecute(@"insert into t_szplat_record (seqid, registerid_chr, tempid, record_dat, upload_int, hjalririaid_chr)
                                         values (?, ?, ?, ?, 0, ?)", decSeq, registerid, Convert.ToDecimal(tempid), dtmNow, "0000963");
            if (lngRes < 0) return lngRes;
            lngRes = m_lngSaveRecordDetail(decSeq, cellConfigs);
            if (lngRes > 0)
            {
                sqeNo = decSeq.ToString();
                recordDat = dtmNow.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return lngRes;
        }

        /// <summary>
        /// 修改护理记录的明细(改后需重新上传)
        /// </summary>
        [AutoComplete]
        public long m_lngModifyTemplateRecord(string recordid, string hjalririaid, List<ProDataGridCellAdvConfig> cellConfigs)
        {
            long lngRes = m_lngExecute("update t_szplat_record set upload_int = 0 where seqid = ? and hjalririaid_chr = ?", Convert.ToDecimal(recordid), hjalririaid);
            if (lngRes < 0) return lngRes;
            return m_lngSaveRecordDetail(Convert.ToDecimal(recordid), cellConfigs);
        }

        /// <summary>
        /// 设置记录上传状态
        /// </summary>
        [AutoComplete]
        public long m_lngModifyUploadStatus(List<string> lstRecordIds, int uploadStatus, string hjalririaid)
        {
            long lngRes = 1;
            foreach (string strId in lstRecordIds)
            {
                lngRes = m_lngExecute("update t_szplat_record set upload_int = ?, upload_dat = ? where seqid = ? and hjalririaid_chr = ?",
                    (decimal)uploadStatus, DateTime.Now, Convert.ToDecimal(strId), hjalririaid);
                if (lngRes < 0) return lngRes;
            }
            return lngRes;
        }
        #endregion

        #region 对照表
        [AutoComplete]
        public long m_lngSaveDeptMappingData(string deptid, string WJWKSDM, string WJWKSMC, string YBJKSDM, string YBJKSMC, string hjalririaid)
        {
            long lngRes = m_lngExecute("delete from t_szplat_deptmapping where deptid_chr = ? and hjalririaid_chr = ?", deptid, hjalririaid);
            if (lngRes < 0) return lngRes;
            return m_lngExecute(@"insert into t_szplat_deptmapping (deptid_chr, wjwksdm, wjwksmc, ybjksdm, ybjksmc, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?)", deptid, WJWKSDM, WJWKSMC, YBJKSDM, YBJKSMC, hjalririaid);
        }

        [AutoComplete]
        public long m_lngSaveMedicineMappingData(string medid, string gJYCBM, string yBMLBM, string yBYPMC, string yPSPWYBSDM, string yPSPWYBSMC, string hjalririaid)
        {
            long lngRes = m_lngExecute("delete from t_szplat_medmapping where medicineid_chr = ? and hjalririaid_chr = ?", medid, hjalririaid);
            if (lngRes < 0) return lngRes;
            return m_lngExecute(@"insert into t_szplat_medmapping (medicineid_chr, gjycbm, ybmlbm, ybypmc, ypspwybsdm, ypspwybsmc, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?, ?)", medid, gJYCBM, yBMLBM, yBYPMC, yPSPWYBSDM, yPSPWYBSMC, hjalririaid);
        }

        [AutoComplete]
        public long m_lngSaveCureItemMappingData(string itemid, string wJSFDM, string wJSFMC, string yBSFXMBM, string yBSFXMMC, string hjalririaid)
        {
            long lngRes = m_lngExecute("delete from t_szplat_itemmapping where itemid_chr = ? and hjalririaid_chr = ?", itemid, hjalririaid);
            if (lngRes < 0) return lngRes;
            return m_lngExecute(@"insert into t_szplat_itemmapping (itemid_chr, wjsfdm, wjsfmc, ybsfxmbm, ybsfxmmc, hjalririaid_chr)
                                  values (?, ?, ?, ?, ?, ?)", itemid, wJSFDM, wJSFMC, yBSFXMBM, yBSFXMMC, hjalririaid);
        }
        #endregion
    }
}
