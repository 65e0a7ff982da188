/*
 * Reads active child records and resident (inhabitant) records, and writes the link between them
 * back to a child row, as a pooled COM+ component. Each public method first passes the caller's
 * principal to the inherited privilege check and stops with that result if it is zero or less. It
 * then builds SQL and runs it through a fresh clsHRPTableService, which fills the caller's
 * DataTable or executes the update. Exceptions are logged rather than rethrown. Only the update
 * votes to abort the transaction on failure.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
namespace jalmeDor.CommunityModule_MCHServer
{
  /// <summary>
  /// Transaction Required makes each call join the caller's COM+ transaction or start one.
  /// ObjectPooling means instances are reused across callers, so the class keeps its work in locals
  /// and holds no fields.
  /// </summary>
  [Transaction(TransactionOption.Required),
  ObjectPooling(true)]
   public class clsChildImmunityAssoServ: clsMiddleTierBase
    {
       /// <summary>
       /// A public parameterless constructor lets COM+ create pooled instances.
       /// </summary>
       public clsChildImmunityAssoServ()
           : base()
        { }

            /// <summary>
            /// Fills p_dataTable with children whose status_int is 1. Rows are sorted by
            /// isrelevancy_int first, so children with the same link flag sit together, and then by
            /// child and parent names.
            /// </summary>
            public long m_lngGetTableChildInfoImmunityAssoMin(IPrincipal p_objPrincipal, ref DataTable p_dataTable)
            {
                long l_lngRes = 0;
                clsHRPTableService l_HRPTableService = null;
                try
                {
                    // A result of zero or less from the privilege check is returned as is, and no
                    // query runs.
                    if ((l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildImmunityAssoServ", "m_lngGetTableChildInfoImmunityAssoMin")) <= 0) return l_lngRes;
                    string l_stbSql = @"
select t.childinnercode_vchr,
       t.immunitycard_vchr,
       t.childcode_vchr,
       t.childname_vchr,
       t.childsex_vchr,
       t.birthday_dat,
       t.censusaddress_vchr,
       t.homeaddress_vchr,
       t.communicateaddress_vchr,
       t.homephone_vchr,
       t.fathername_vchr,
       t.mothername_vchr,
       t.areacoverage_vchr,
       t.nativeattribute_chr,
       t.inhabitant_vchr,
       t.isrelevancy_int
  from t_cs_childinfo t
 where t.status_int = 1
 order by t.isrelevancy_int,
          childname_vchr,
          t.fathername_vchr,
          t.mothername_vchr,
          childsex_vchr desc";
                    l_HRPTableService = new clsHRPTableService();
                    // The service fills p_dataTable through the ref parameter, and its return code
                    // becomes this method's result.
                    l_lngRes = l_HRPTableService.lngGetDataTableWithoutParameters(l_stbSql, ref p_dataTable);
                    return l_lngRes;
                }
                catch (Exception ex)
                {
                    // The error is written to the log and swallowed, so the caller learns of
                    // failure only from the returned code.
                    clsLogText l_objLog = new clsLogText();
                    l_objLog.LogError(ex);
                    l_objLog = null;
                }
                finally
                {
                    l_HRPTableService = null;
                }
                return l_lngRes;
            }
            /// <summary>
            /// Lists residents who are active and not marked dead (death_int = 0).
            /// </summary>
            public long m_lngGetTableInhabitantMin(IPrincipal p_objPrincipal, ref DataTable p_dataTable)
            {
                long l_lngRes = 0;
                clsHRPTableService l_HRPTableService = null;
                try
                {
                    if ((l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildImmunityAssoServ", "m_lngGetTableInhabitantMin")) <= 0) return l_lngRes;
                    // The left joins keep residents that have no family or patient row; the
                    // address, name and birth date then come back null. The aliases
                    // mathername_vchr, birthdate_dat and inhabitantname_vchr are the column names
                    // callers receive.
                    string l_stbSql = @"
select a.seqid_int,
       a.inhabitantcode_chr,     
       a.fathername_vchr,
       a.mothername_vchr as mathername_vchr,
       b.homeaddress_vchr,
       c.birth_dat as birthdate_dat,
       c.lastname_vchr as inhabitantname_vchr  
  from t_cs_inhabitantrecord_new a
  left outer join t_cs_familyrecord b on b.familycord_chr =
                                         a.familycode_chr
  left outer join t_bse_patient c on c.patientid_chr =
                                     a.patientid_chr
 where a.status_int = 1
   and a.death_int = 0
 order by a.familycode_chr,
          a.membertype_vchr,
          a.fathername_vchr,
          a.mothername_vchr desc";
                    l_HRPTableService = new clsHRPTableService();
                    l_lngRes = l_HRPTableService.lngGetDataTableWithoutParameters(l_stbSql, ref p_dataTable);
                    return l_lngRes;
                }
                catch (Exception ex)
                {
                    clsLogText l_objLog = new clsLogText();
                    l_objLog.LogError(ex);
                    l_objLog = null;
                }
                finally
                {
                    l_HRPTableService = null;
                }
                return l_lngRes;
            }
            /// <summary>
            /// Sets the link flag and the linked resident on one active child, found by
            /// childinnercode_vchr.
            /// </summary>
            public long m_lngUpdateChildInfoImmunityAssoMin(IPrincipal p_objPrincipal, clsChildInfoImmunityAssoMin_VO p_objVO)
            {
                long l_lngRes = 0;
                clsHRPTableService l_HRPTableService = null;
                try
                {
                    if ((l_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildImmunityAssoServ", "m_lngUpdateChildInfoImmunityAssoMin")) <= 0) return l_lngRes;
                    // The positional ? markers are bound in order: flag, resident, child code.
                    string l_stbSql = @" update t_cs_childinfo t
                                      set t.isrelevancy_int = ?, 
                                          t.inhabitant_vchr = ?
                                    where status_int = 1
                                      and childinnercode_vchr = ?";

                    l_HRPTableService = new clsHRPTableService();
                    IDataParameter[] l_objParams = null;
                    // Three parameters are created, and their index order must match the markers
                    // above.
                    l_HRPTableService.CreateDatabaseParameter(3, ref l_objParams);
                    // Only the flag gets an explicit Int16 type; the two strings take the
                    // provider's default typing.
                    l_objParams[0].DbType = System.Data.DbType.Int16;
                    l_objParams[0].Value = p_objVO.m_intISRELEVANCY_INT;
                    l_objParams[1].Value = p_objVO.m_strINHABITANT_VCHR;
                    l_objParams[2].Value = p_objVO.m_strCHILDINNERCODE_VCHR;
                    long l_lngAffectedRows = -1;
                    l_lngRes = l_HRPTableService.lngExecuteParameterSQL(l_stbSql, ref l_lngAffectedRows, l_objParams);
                    return l_lngRes;
                }
                catch (Exception ex)
                {
                    // Reports failure as 0. SetAbort votes to roll back the whole COM+
                    // transaction, so the caller's other work in it does not commit either.
                    l_lngRes = 0;
                    clsLogText l_objLog = new clsLogText();
                    l_objLog.LogError(ex);
                    l_objLog = null;
                    ContextUtil.SetAbort();
                }
                finally
                {
                    l_HRPTableService = null;
                }
                return l_lngRes;
            }
    }

}
