using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Opr.MedicalRecord.Svc
{
    /// <summary>
    /// 手术器械清点记录单(Inf_clsAnaHickeyCheckRecordService): t_ana_hickeycheckrecord; 记录单ID由 seq_ana_hickeycheckrecord 取,
    /// 014 把它存在记录的 m_strHickeyID 中
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaHickeyCheckRecordService : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngAddNew(clsAnaHickeyCheckRecord p_objRecord, ref string p_strRecordID, string p_strHjalririaId)
        {
            DataTable dtbSeq;
            long lngRes = clsParameterSqlTool.s_lngQuery("select lpad(to_char(seq_ana_hickeycheckrecord.nextval), 10, '0') from dual", out dtbSeq);
            if (lngRes <= 0 || dtbSeq.Rows.Count == 0)
            {
                return -1;
            }
            string strRecordID = dtbSeq.Rows[0][0].ToString();
            lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_hickeycheckrecord (checkrecord_id, hjalririaid_chr, inpatientid_chr, inpatient_dat, register_dat,
       modify_dat, operatclass_vchr, operatet_vchr, status_int) values (?, ?, ?, ?, ?, ?, ?, ?, ?)", strRecordID, p_strHjalririaId, p_objRecord.m_strInPatientID,
                s_objDate(p_objRecord.m_dtInPatientDate), s_objDate(p_objRecord.m_dtRegisterDate), s_objDate(p_objRecord.m_dtModifyDate), p_objRecord.m_strOperatClass,
                p_objRecord.m_strOperatEt, p_objRecord.m_intStatus);
            if (lngRes > 0)
            {
                p_strRecordID = strRecordID;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngModify(clsAnaHickeyCheckRecord p_objRecord, string p_strHjalririaId)
        {
            // 无此记录单(未保存过)时不算修改成功
            long lngAff;
            long lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_hickeycheckrecord set register_dat = ?, operatclass_vchr = ?, operatet_vchr = ?
 where checkrecord_id = ? and hjalririaid_chr = ?", out lngAff, s_objDate(p_objRecord.m_dtRegisterDate), p_objRecord.m_strOperatClass, p_objRecord.m_strOperatEt,
                p_objRecord.m_strHickeyID, p_strHjalririaId);
            return lngRes > 0 && lngAff == 0 ? 0 : lngRes;
        }

        [AutoComplete]
        public long m_lngDelete(clsAnaHickeyCheckRecord p_objRecord, string p_strHjalririaId)
        {
            long lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_operationhickey where checkrecord_id = ? and hjalririaid_chr = ?", p_objRecord.m_strHickeyID, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngExecute("delete from t_ana_hickeycheckrecord where checkrecord_id = ? and hjalririaid_chr = ?", p_objRecord.m_strHickeyID, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 取病人的清点记录单(按住院号), 按修改时间排序; 无时返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecordList(string p_strInPatientID, out clsAnaHickeyCheckRecord[] p_objRecordArr, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select checkrecord_id, inpatientid_chr, inpatient_dat, register_dat, modify_dat, operatclass_vchr, operatet_vchr, status_int
  from t_ana_hickeycheckrecord where inpatientid_chr = ? and hjalririaid_chr = ? order by modify_dat, checkrecord_id", out dtbValue, p_strInPatientID, p_strHjalririaId);
            List<clsAnaHickeyCheckRecord> lstRecord = new List<clsAnaHickeyCheckRecord>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsAnaHickeyCheckRecord objRecord = new clsAnaHickeyCheckRecord();
                objRecord.m_strHickeyID = dr["checkrecord_id"].ToString();
                objRecord.m_strInPatientID = dr["inpatientid_chr"].ToString();
                objRecord.m_dtInPatientDate = dr["inpatient_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["inpatient_dat"]);
                objRecord.m_dtRegisterDate = dr["register_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["register_dat"]);
                objRecord.m_dtModifyDate = dr["modify_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["modify_dat"]);
                objRecord.m_strOperatClass = dr["operatclass_vchr"].ToString();
                objRecord.m_strOperatEt = dr["operatet_vchr"].ToString();
                objRecord.m_intStatus = dr["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                lstRecord.Add(objRecord);
            }
            p_objRecordArr = lstRecord.ToArray();
            return lngRes > 0 && lstRecord.Count == 0 ? 0 : lngRes;
        }

        internal static object s_objDate(DateTime p_dtmValue)
        {
            return p_dtmValue == DateTime.MinValue ? (object)DBNull.Value : p_dtmValue;
        }
    }

    /// <summary>
    /// 记录单中清点的器械(Inf_clsAnaHickeyOperation): t_ana_operationhickey, 以记录单ID与器械ID为键
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaHickeyOperation : clsMiddleTierBase
    {
        /// <summary>
        /// 存记录单的器械(clsANA_OPERATIONHICKEY; 新选的器械在 m_objHickey 中, 读出的在 m_strHickeyID 中)
        /// </summary>
        [AutoComplete]
        public long m_lngAddNew(ArrayList p_arlHickeyOperation, string p_strCheckRecordID, string p_strHjalririaId)
        {
            long lngRes = 1;
            foreach (clsANA_OPERATIONHICKEY objItem in p_arlHickeyOperation)
            {
                string strHickeyID = objItem.m_objHickey != null ? objItem.m_objHickey.m_strHickeyID : objItem.m_strHickeyID;
                lngRes = clsParameterSqlTool.s_lngExecute(@"insert into t_ana_operationhickey (checkrecord_id, hickey_id, hjalririaid_chr, hickey_name, beforeamount_vchr,
       associatewith_vchr, ccelombefore_vchr, ccelomafter_vchr, opsafter_vchr) values (?, ?, ?, ?, ?, ?, ?, ?, ?)", p_strCheckRecordID, strHickeyID, p_strHjalririaId,
                    objItem.m_strOperationHickeyName, objItem.m_strHickeyBeforeAmount, objItem.m_strHickeyAssociateWith, objItem.m_strHickeyCCelomBefore,
                    objItem.m_strHickeyCCelomAfter, objItem.m_strHickeyOPSAfter);
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 改所给器械的清点数(记录单的其他器械不变); 记录单中还没有的器械(新选的)加入
        /// </summary>
        [AutoComplete]
        public long m_lngModifyInfo(ArrayList p_arlHickeyOperation, string p_strCheckRecordID, string p_strHjalririaId)
        {
            long lngRes = 1;
            foreach (clsANA_OPERATIONHICKEY objItem in p_arlHickeyOperation)
            {
                long lngAff;
                string strHickeyID = objItem.m_objHickey != null ? objItem.m_objHickey.m_strHickeyID : objItem.m_strHickeyID;
                lngRes = clsParameterSqlTool.s_lngExecute(@"update t_ana_operationhickey set beforeamount_vchr = ?, associatewith_vchr = ?, ccelombefore_vchr = ?, ccelomafter_vchr = ?,
       opsafter_vchr = ? where checkrecord_id = ? and hickey_id = ? and hjalririaid_chr = ?", out lngAff, objItem.m_strHickeyBeforeAmount, objItem.m_strHickeyAssociateWith,
                    objItem.m_strHickeyCCelomBefore, objItem.m_strHickeyCCelomAfter, objItem.m_strHickeyOPSAfter, p_strCheckRecordID, strHickeyID, p_strHjalririaId);
                if (lngRes > 0 && lngAff == 0)
                {
                    lngRes = m_lngAddNew(new ArrayList { objItem }, p_strCheckRecordID, p_strHjalririaId);
                }
                if (lngRes <= 0)
                {
                    break;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 从记录单中删除一件器械
        /// </summary>
        [AutoComplete]
        public long m_lngDelete(string p_strCheckRecordID, string p_strHickeyID, string p_strHjalririaId)
        {
            return clsParameterSqlTool.s_lngExecute("delete from t_ana_operationhickey where checkrecord_id = ? and hickey_id = ? and hjalririaid_chr = ?", p_strCheckRecordID, p_strHickeyID, p_strHjalririaId);
        }

        /// <summary>
        /// 取记录单的器械(按器械ID); 无时返回 0
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfo(string p_strCheckRecordID, out clsANA_OPERATIONHICKEY[] p_objHickeyOperationArr, string p_strHjalririaId)
        {
            DataTable dtbValue;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select hickey_id, hickey_name, beforeamount_vchr, associatewith_vchr, ccelombefore_vchr, ccelomafter_vchr, opsafter_vchr
  from t_ana_operationhickey where checkrecord_id = ? and hjalririaid_chr = ? order by hickey_id", out dtbValue, p_strCheckRecordID, p_strHjalririaId);
            List<clsANA_OPERATIONHICKEY> lstItem = new List<clsANA_OPERATIONHICKEY>();
            foreach (DataRow dr in dtbValue.Rows)
            {
                clsANA_OPERATIONHICKEY objItem = new clsANA_OPERATIONHICKEY();
                objItem.m_strCheckRecord_ID = p_strCheckRecordID;
                objItem.m_strHickeyID = dr["hickey_id"].ToString();
                objItem.m_strOperationHickeyName = dr["hickey_name"].ToString();
                objItem.m_strHickeyBeforeAmount = dr["beforeamount_vchr"].ToString();
                objItem.m_strHickeyAssociateWith = dr["associatewith_vchr"].ToString();
                objItem.m_strHickeyCCelomBefore = dr["ccelombefore_vchr"].ToString();
                objItem.m_strHickeyCCelomAfter = dr["ccelomafter_vchr"].ToString();
                objItem.m_strHickeyOPSAfter = dr["opsafter_vchr"].ToString();
                lstItem.Add(objItem);
            }
            p_objHickeyOperationArr = lstItem.ToArray();
            return lngRes > 0 && lstItem.Count == 0 ? 0 : lngRes;
        }
    }
}
