/*
 * Reads VIP card records. One method loads a patient's card row, joined to the patient name,
 * cooperating unit, pay type and patient card number, together with the charge classes assigned to
 * that card. Another lists the active charge classes the patient does not yet have, a third checks
 * whether another patient already holds a card number, and the last lists units with status_int =
 * 1. Every method creates its own clsHRPTableService, binds values to positional ? placeholders,
 * returns the service's status code (negative on failure) and disposes the service in finally, so
 * no state is shared between calls. Exceptions are logged and not rethrown.
 */
using System;
using System.EnterpriseServices;
using System.Data;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Svc;
/*
 * 功能：vip卡登记-支持层
 * 时间：2011-11-11
 */
namespace jalmeDor.Opd.Register.Svc
{
    /// <summary>
    /// Supported lets these reads join the caller's COM+ transaction when there is one and run
    /// without one otherwise; because pooled instances are reused, every method keeps its state in
    /// locals.
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsVipCardRegister_SupportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete votes commit when the method returns normally, and since every exception is
        /// caught inside, no path in this class votes abort.
        /// </summary>
        [AutoComplete()]
        public long m_lngGetVipCardInfo(string p_strPatientId,string p_strHjalririaID,out DataTable p_dtbVipCardInfo,out DataTable p_dtbAssignChargeCalss)
        {
            // Both tables start null; the charge-class table stays null if the first query fails
            // or an exception occurs before it runs.
            p_dtbVipCardInfo = null;
            p_dtbAssignChargeCalss = null;
            long lngRes = -1;
            string strSql = "";
            clsHRPTableService objHrpTable = null;
            IDataParameter[] objlstParm = null;

            try
            {

                objHrpTable = new clsHRPTableService();

                // Placeholders are positional: five hjalriria IDs, then the patient ID, in the
                // order set below. decode gives isyb_int 1 only when internalflag_int is 2, and 0
                // for any other value, null included. Only patients flagged isvip_int = 1 are
                // returned.
                strSql = "select t.patientid_chr,\r\n       t.vipcardno_vchr,\r\n       t.isregfree_int,\r\n       t.balance_mny,\r\n       t.isstop_int,\r\n       t.isassignchargeclass_int,\r\n       a.lastname_vchr as patientname_vchr,\r\n       b.unitid_vchr,\r\n       b.unitname_vchr,\r\n       decode(c.internalflag_int, 2, 1, 0) as isyb_int,\r\n       c.paytypename_vchr,\r\n       d.patientcardid_chr\r\n  from t_bse_vipcardinfo      t,\r\n       t_bse_patient          a,\r\n       t_bse_govcooperateunit b,\r\n       t_bse_patientpaytype   c,\r\n       t_bse_patientcard      d\r\n where t.patientid_chr = a.patientid_chr\r\n   and a.govunitid_vchr = b.unitid_vchr(+)\r\n   and a.paytypeid_chr = c.paytypeid_chr(+)\r\n   and t.patientid_chr = d.patientid_chr(+)\r\n   and a.isvip_int = 1\r\n   and a.hjalririaid_chr = ?\r\n   and b.hjalririaid_chr = ?\r\n   and c.hjalririaid_chr = ?\r\n   and d.hjalririaid_chr = ?\r\n   and t.hjalririaid_chr = ?\r\n   and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(6, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strHjalririaID;
                objlstParm[2].Value = p_strHjalririaID;
                objlstParm[3].Value = p_strHjalririaID;
                objlstParm[4].Value = p_strHjalririaID;
                objlstParm[5].Value = p_strPatientId;

                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtbVipCardInfo, objlstParm);
                // A negative status stops here so the charge-class query never runs; disposing and
                // nulling the service first lets the finally block, which still runs on this
                // return, skip a second Dispose.
                if (lngRes < 0)
                {
                    if (objHrpTable != null)
                    {
                        objHrpTable.Dispose();
                        objHrpTable = null;
                    }
                    return lngRes;
                }

                // Charge classes linked to the patient's card, returned only while the card row
                // has isassignchargeclass_int = 1 and the charge type has flag_int = 1; the
                // aliases give the same typeid_chr, typename_vchr, pycode_vchr columns as
                // m_lngGetNotAssignChargeClass.
                strSql = "select t.classid_vchr as typeid_chr, a.typename_vchr, a.usercode_chr as pycode_vchr\r\n  from t_bse_vipcardchargeclass t,\r\n       t_bse_chargeitemextype   a,\r\n       t_bse_vipcardinfo        b\r\n where t.classid_vchr = a.typeid_chr\r\n   and t.patientid_chr = b.patientid_chr\r\n   and b.isassignchargeclass_int = 1\r\n   and a.flag_int = 1\r\n   and a.hjalririaid_chr = ?\r\n   and b.hjalririaid_chr = ?\r\n   and t.hjalririaid_chr = ?\r\n   and t.patientid_chr = ?";
                objHrpTable.CreateDatabaseParameter(4, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strHjalririaID;
                objlstParm[2].Value = p_strHjalririaID;
                objlstParm[3].Value = p_strPatientId;
                // The method's result is this query's status, so success is reported even when no
                // classes are found.
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtbAssignChargeCalss, objlstParm);
            }
            catch (Exception objEx)
            {
                // The exception is logged by message only, so the caller gets lngRes as it stood:
                // -1 if no query had returned, otherwise the last status.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
            }
            finally
            {
                // Runs on every path, including after an exception; the null check skips services
                // already disposed by an early return.
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            return lngRes;
        }

        [AutoComplete()]
        public long m_lngGetNotAssignChargeClass(string p_strPatientId, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = -1;
            string strSql = "";

            clsHRPTableService objHrpTable = new clsHRPTableService();
            try
            {
                // Every active (flag_int = 1) charge type of the hjalriria that the patient does
                // not have. Example: types X, Y, Z with X assigned and the card's
                // isassignchargeclass_int = 1 give Y and Z; if that flag is 0 or there is no card
                // row, the subquery matches nothing and all three come back.
                strSql = "select t.typeid_chr, t.typename_vchr, t.usercode_chr as pycode_vchr\r\n  from t_bse_chargeitemextype t\r\n where t.flag_int = 1\r\n   and t.hjalririaid_chr = ? \r\n   and not exists\r\n (select 1\r\n          from t_bse_vipcardchargeclass a, t_bse_vipcardinfo b\r\n         where a.classid_vchr = t.typeid_chr\r\n           and a.patientid_chr = b.patientid_chr\r\n           and b.isassignchargeclass_int = 1\r\n           and a.patientid_chr = ?\r\n           and a.hjalririaid_chr = ? and b.hjalririaid_chr = ? )";
                IDataParameter[] objlstParm = null;
                objHrpTable.CreateDatabaseParameter(4, out objlstParm);
                // The order follows the placeholders: the outer hjalriria, then the patient, then
                // the two hjalririas inside the subquery.
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                objlstParm[2].Value = p_strHjalririaID;
                objlstParm[3].Value = p_strHjalririaID;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, objlstParm);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            return lngRes;
        }

        [AutoComplete()]
        public long m_lngCheckVIPCardNo(string p_strPatientId,string p_strVipCardNo,string p_strHjalririaID,out bool p_blnIsUse)
        {
            p_blnIsUse = false;
            long lngRes = -1;
            string strSql = "";

            clsHRPTableService objHrpTable = new clsHRPTableService();
            IDataParameter[] objlstParm = null;
            try
            {
                // A number counts as in use only when another patient's row holds it; the
                // patient's own row is excluded, so re-saving an unchanged number is not a clash.
                strSql = "select 1 from t_bse_vipcardinfo t where t.hjalririaid_chr = ? and t.patientid_chr <> ? and t.vipcardno_vchr = ?";
                objHrpTable.CreateDatabaseParameter(3,out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                objlstParm[1].Value = p_strPatientId;
                objlstParm[2].Value = p_strVipCardNo;

                DataTable dtbTemp = null;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtbTemp,objlstParm);
                // Only a positive status with at least one row sets the flag; a failed query also
                // leaves p_blnIsUse false, so callers must check the returned value before reading
                // false as free.
                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count>0)
                {
                    p_blnIsUse = true;
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取非营业单位
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = -1;
            string strSql = "";

            clsHRPTableService objHrpTable = new clsHRPTableService();
            try
            {
                // Each unit comes back with its ID, name and pycode_vchr; m_lngSaveVipCardInfo
                // stores a unit ID in t_bse_patient.govunitid_vchr, which m_lngGetVipCardInfo
                // joins back to unitid_vchr.
                strSql = "select t.unitid_vchr, t.unitname_vchr, t.pycode_vchr\r\n  from t_bse_govcooperateunit t\r\n where t.hjalririaid_chr = ? and t.status_int = 1";
                IDataParameter[] objlstParm = null;
                objHrpTable.CreateDatabaseParameter(1, out objlstParm);
                objlstParm[0].Value = p_strHjalririaID;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtbResult, objlstParm);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx.Message);
                objLogger = null;
            }
            finally
            {
                if (objHrpTable != null)
                {
                    objHrpTable.Dispose();
                    objHrpTable = null;
                }
            }

            return lngRes;
        }
    }



}
