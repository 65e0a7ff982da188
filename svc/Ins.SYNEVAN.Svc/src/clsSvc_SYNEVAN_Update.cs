using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Ins.GDTraceCode.Svc;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SYNEVAN.Svc
{
    /// <summary>
    /// 公务员/优惠/职工随员医保中间件更新(201 Inf_clsInsSYNEVANUpdate): 人员登记(先删后插, 公务员保留累计金额)、删除、累计金额
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public partial class clsSvc_SYNEVAN_Update : clsSvc_GDTraceCodeBase
    {
        public clsSvc_SYNEVAN_Update()
            : base()
        {
            this.strObjectName = "clsSvc_SYNEVAN_Update";
        }

        /// <summary>登记公务员人员</summary>
        [AutoComplete]
        public long m_lngAddPerson(clsInsSYNEVANPerson_VO person, string p_strEmpID, string p_strHjalririaID)
        {
            DataTable dtOld;
            long lngRes = m_lngQuery("select ljje_dec from t_ins_gwj_person where sfzh_chr = ? and hjalririaid_chr = ?", out dtOld, person.GMSFHM, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            object objLJJE = (dtOld != null && dtOld.Rows.Count > 0) ? dtOld.Rows[0]["ljje_dec"] : (object)0m;
            lngRes = m_lngExecute("delete from t_ins_gwj_person where sfzh_chr = ? and hjalririaid_chr = ?", person.GMSFHM, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute(@"insert into t_ins_gwj_person (sfzh_chr, hjalririaid_chr, xm_vchr, xb_chr, dwmc_vchr, ybcb_int, dbcb_int, lxcb_int, zglb_int,
                                         dh_vchr, dlxm_vchr, dlsfhm_chr, dldh_vchr, isby_int, je_dec, ljje_dec, rowid_vchr, operator_chr, createdate_dat)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                person.GMSFHM, p_strHjalririaID, person.XM, person.XB, person.DWMC, person.ybcb, person.dbcb, person.lxcb, person.zglb,
                person.DH, person.DLXM, person.DLSFHM, person.DLDH, person.IsBY, person.JE, objLJJE, Guid.NewGuid().ToString("N"), p_strEmpID);
        }

        /// <summary>删除公务员人员</summary>
        [AutoComplete]
        public long m_lngDelPerson(string strSFZH, string p_strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_gwj_person where sfzh_chr = ? and hjalririaid_chr = ?", strSFZH, p_strHjalririaID);
        }

        /// <summary>累计金额加上本次金额</summary>
        [AutoComplete]
        public long m_lngUpdateLJJE(string strSFZH, decimal je, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_gwj_person set ljje_dec = nvl(ljje_dec, 0) + ? where sfzh_chr = ? and hjalririaid_chr = ?", je, strSFZH, p_strHjalririaID);
        }

        /// <summary>改某条登记的累计金额</summary>
        [AutoComplete]
        public long m_lngUpdateLJJEByRowid(string strSFZH, string rowid, decimal je, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_gwj_person set ljje_dec = ? where sfzh_chr = ? and rowid_vchr = ? and hjalririaid_chr = ?", je, strSFZH, rowid, p_strHjalririaID);
        }

        /// <summary>登记优惠人员</summary>
        [AutoComplete]
        public long m_lngAddYHPerson(clsInsZJSYPerson_VO person, string p_strHjalririaID)
        {
            return m_lngSaveZJSYLike("t_ins_yh_person", person, p_strHjalririaID);
        }

        /// <summary>删除优惠人员</summary>
        [AutoComplete]
        public long m_lngDelYHPerson(string strSFZH, string p_strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_yh_person where idcard_chr = ? and hjalririaid_chr = ?", strSFZH, p_strHjalririaID);
        }

        /// <summary>登记职工随员</summary>
        [AutoComplete]
        public long m_lngAddZJSYPerson(clsInsZJSYPerson_VO person, string p_strHjalririaID)
        {
            return m_lngSaveZJSYLike("t_ins_zjsy_person", person, p_strHjalririaID);
        }

        /// <summary>删除职工随员</summary>
        [AutoComplete]
        public long m_lngDelZJSYPerson(string strSFZH, string p_strHjalririaID)
        {
            return m_lngExecute("delete from t_ins_zjsy_person where idcard_chr = ? and hjalririaid_chr = ?", strSFZH, p_strHjalririaID);
        }

        /// <summary>保存优惠比例设置(职工类别+病种标志+单位 先删后插)</summary>
        [AutoComplete]
        public long m_lngSavePresent(string zglb, string bz, string present, string strName, string strXE, string p_strHjalririaID)
        {
            int intZGLB = m_intValue(zglb);
            int intBZ = m_intValue(bz);
            long lngRes = m_lngExecute("delete from t_ins_gwj_present where zglb_int = ? and bz_int = ? and dwmc_vchr = ? and hjalririaid_chr = ?", intZGLB, intBZ, strName, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into t_ins_gwj_present (zglb_int, bz_int, dwmc_vchr, hjalririaid_chr, scale_dec, xe_dec) values (?, ?, ?, ?, ?, ?)",
                intZGLB, intBZ, strName, p_strHjalririaID, m_objDecimal(present), m_objDecimal(strXE));
        }

        /// <summary>登记一张发票的优惠结算(同发票先删后插)</summary>
        [AutoComplete]
        public long m_lngSaveCharge(string m_strInvoiceNO, string strID, string InsuranceID, int GWJFlag, decimal mYH, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from t_ins_gwj_charge where invoiceno_vchr = ? and hjalririaid_chr = ?", m_strInvoiceNO, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute(@"insert into t_ins_gwj_charge (invoiceno_vchr, hjalririaid_chr, sfzh_chr, insuranceid_vchr, gwjflag_int, yh_dec, status_int, createdate_dat)
                                  values (?, ?, ?, ?, ?, ?, 1, sysdate)", m_strInvoiceNO, p_strHjalririaID, strID, InsuranceID, GWJFlag, mYH);
        }

        /// <summary>退费: 该发票的优惠结算登记作废</summary>
        [AutoComplete]
        public long m_lngUndoCharge(string m_strInvoiceNO, string p_strHjalririaID)
        {
            return m_lngExecute("update t_ins_gwj_charge set status_int = 0 where invoiceno_vchr = ? and hjalririaid_chr = ?", m_strInvoiceNO, p_strHjalririaID);
        }

        private static int m_intValue(string p_strValue)
        {
            int intValue;
            return int.TryParse(p_strValue, out intValue) ? intValue : -1;
        }

        private static object m_objDecimal(string p_strValue)
        {
            decimal decValue;
            return decimal.TryParse(p_strValue, out decValue) ? (object)decValue : DBNull.Value;
        }

        private long m_lngSaveZJSYLike(string p_strTable, clsInsZJSYPerson_VO person, string p_strHjalririaID)
        {
            long lngRes = m_lngExecute("delete from " + p_strTable + " where idcard_chr = ? and hjalririaid_chr = ?", person.IDCARD_CHR, p_strHjalririaID);
            if (lngRes < 0)
                return lngRes;
            return m_lngExecute("insert into " + p_strTable + @" (idcard_chr, hjalririaid_chr, name_vchr, sex_chr, dwmc_vchr, dh_vchr, ybcb_int, dbcb_int, lxcb_int, zglb_int, isby_int, createdate_dat)
                                  values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, sysdate)",
                person.IDCARD_CHR, p_strHjalririaID, person.NAME_VCHR, person.SEX_CHR, person.DWMC_VCHR, person.DH_VCHR,
                person.YBCB, person.DBCB, person.LXCB, person.ZGLB, person.IsBY);
        }
    }
}
