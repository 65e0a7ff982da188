/*
 * Registers a handicapped-person record inside a pooled COM+ component whose calls require a
 * transaction. The single method rejects a null record, checks the caller's privilege, draws a new
 * ID from a database sequence, binds it as the first of 48 parameters and runs a parameterised
 * statement. Any exception is logged and the method returns 0.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
namespace CommunityModule_HandicappedManagementSVC
{
	/// <summary>
	/// Pooled instances are reused, so the method keeps no state in fields, and every call enlists
	/// in a transaction.
	/// </summary>
	[
	ObjectPooling( true ),
	Transaction( TransactionOption.Required )
	]
	public class clsHandicappHealingSVC : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
        /// <summary>
        /// AutoComplete commits on a normal return; exceptions caught below never reach it.
        /// </summary>
        [AutoComplete]
        public long m_lngAddHandicappedRegister(IPrincipal p_objPrincipal, clsHandicappedRegister_VO p_objRecord, out long p_lngSeqID)
        {
            const string THIS_METHOD_NAME = "m_lngAddHandicappedRegister";
            long lngRes = 0;
            p_lngSeqID = 0;
            // A null record returns 0 with p_lngSeqID still 0, before any privilege check.
            if (p_objRecord == null) {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHandicappHealingSVC", THIS_METHOD_NAME);
            // A zero or negative privilege result is passed back unchanged.
            if (lngRes <= 0) {
                return lngRes;
            }
            const string THIS_SQL_STRING = "";
            try {
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_handicapped_register", out p_lngSeqID);
                // p_lngSeqID is already set here, so the caller can see a nonzero ID even when the
                // later execution fails or throws.
                if(lngRes <= 0) { return lngRes; }
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTable = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // Only index 0 of the 48 parameters is filled.
                objHRPTable.CreateDatabaseParameter(48, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngEffectRow = -1;
                lngRes = objHRPTable.lngExecuteParameterSQL(THIS_SQL_STRING, out lngEffectRow, objParams);
                objHRPTable.Dispose();
            }
            catch (Exception objEx) {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                lngRes = 0;
            }
            finally {
                p_objRecord = null;
            }
            return lngRes;
        }
	}
}
