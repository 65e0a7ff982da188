/*
 * Soft-deletes maternal-care records by setting status_int to 0, and inserts gestational-period
 * examination rows, for a server class whose other parts sit in further partial files. Every
 * public method follows the same steps: validate the key, check call privilege through
 * m_lngCheckCallPrivilege under the class and method name, open a clsHRPTableService, and bind
 * positional "?" parameters in the order they appear in the SQL. A result of zero or less from any
 * step is handed straight back to the caller, and exceptions are logged and swallowed. Several
 * deletes cascade, first finding or using a pregnancy number and then clearing the child rows tied
 * to it.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// Cascades a soft delete across the pregnancy's related tables, then clears the
        /// first-visit document and its gestational-period rows. The incoming key is used in two
        /// ways: as pregnancyno_int for the ten child tables, and as seqid_int or fstseqid_int for
        /// the last two. For example, key 42 sets status_int to 0 on every antepartum check,
        /// delivery record and interview with pregnancyno_int 42, then on the fstvitdoccheck row
        /// with seqid_int 42, then on the gestationalperiod rows with fstseqid_int 42. AutoComplete
        /// lets COM+ vote to complete the context when the method returns without throwing.
        /// </summary>
        [AutoComplete]
        public long m_lngDelFstVitDocRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID)
        {
            long lngRes = 0;
            // A key of zero or less returns 0 at once, before any privilege check or database
            // access.
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            // The privilege check is keyed on the literal class and method name, so renaming the
            // method without changing this string changes which permission is looked up.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelFstVitDocRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                //Del t_cs_antepartumcheck
                //孕产妇管理中软删除需反级。先删除所有关联数据后删除主数据
                string strSql = "update t_cs_antepartumcheck set status_int = 0,modify_dat = sysdate "
                              + " where pregnancyno_int = ? ";

                // One table service instance is shared by all twelve statements in this method.
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The parameter array is rebuilt before each statement, so every statement starts
                // with a fresh, correctly sized set bound only to its own placeholders.
                objHRP.CreateDatabaseParameter(1, out objParams);
                long lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                // Only lngRes decides whether the cascade goes on. The affected row count returned
                // in lngRows is never consulted, so a table with no matching rows does not stop
                // the chain.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                // An early return leaves the tables already updated in their new state as far as
                // this method is concerned, because it issues no rollback of its own.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_parturitionrecord
                strSql = "update t_cs_parturitionrecord set status_int = 0 "
                       + " where pregnancyno_int = ? ";
                // Unlike most tables here, parturitionrecord and neonatalstate are updated without
                // touching modify_dat.
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                // Each remaining child table follows the same pattern: rebuild one parameter, bind
                // the key as pregnancyno_int, execute, and stop on a non-positive result.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_neonatalstate
                strSql = "update t_cs_neonatalstate set status_int = 0 "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_PostpartumInterview
                strSql = "update t_cs_postpartuminterview set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_NeonatalINterview
                strSql = "update t_cs_neonatalinterview set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_postpartum42day_lywm
                strSql = "update t_cs_postpartum42day_lywm set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_postpartum42day_neonatal
                strSql = "update t_cs_postpartum42day_neonatal set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_HighRiskCase
                strSql = "update t_cs_highriskcase set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_HighRisk_ReVisit
                strSql = "update t_cs_highrisk_revisit set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_AnomalySituation
                strSql = "update t_cs_anomalysituation set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //Del t_cs_FstVitDocCheck
                strSql = "update t_cs_fstvitdoccheck set status_int = 0,deleteuserid_chr = ?,deletedate_dat = sysdate "
                      + " where seqid_int = ? ";
                // The master row is matched by its own seqid_int and records who deleted it.
                // Parameter 0 binds deleteuserid_chr and parameter 1 binds seqid_int, following
                // the order of the placeholders in the SQL.
                objHRP.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDeleteUserID;
                objParams[1].Value = p_lngSeqID;
                // The result of this update is not tested before the next statement runs, and it
                // is overwritten by the next result.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                //Del t_cs_GestationalPeriod
                strSql = "update t_cs_gestationalperiod set status_int = 0 where fstseqid_int = ? ";
                // Gestational-period rows link to the first-visit document through fstseqid_int,
                // the same column that m_lngInsertExmanition fills, and not through
                // pregnancyno_int.
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                // The value the method returns on success is the result of this last update alone.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                // The references are cleared, but the table service is not disposed on this path.
                objHRP = null;
                objParams = null;

            }
            catch (Exception objException)
            {
                // Any exception from building parameters or running SQL is logged here. The method
                // then returns whatever lngRes held when the exception was thrown, which may be a
                // positive value left by an earlier step.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one pregnancy-history row by seqid_int and stamps it with the deleting
        /// doctor's ID and the database's sysdate. There is no cascade.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregnancyHistory(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPregnancyHistory");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // This table records the deleter in deletedoctorid_chr, while the first-visit and
                // postpartum tables use deleteuserid_chr.
                string strSql = "update t_cs_pregnancyhistory set status_int = 0,deletedoctorid_chr = ?,deletedate_dat = sysdate "
                      + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional parameters are used: the doctor ID first, then the row key, in
                // the order of the placeholders in the SQL.
                objHRP.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDeleteDoctorID;
                objParams[1].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                // Dispose is reached only when the update does not throw. On an exception, control
                // goes to the catch and the service is left undisposed.
                objHRP.Dispose();
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Soft-deletes a single antepartum check by its own seqid_int. This differs from the
        /// cascade in m_lngDelFstVitDocRecord, which clears every check for a pregnancy through
        /// pregnancyno_int.
        /// </summary>
        [AutoComplete]
        public long m_lngDelAntepartumCheck(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelAntepartumCheck");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                string strSql = "update t_cs_antepartumcheck set status_int = 0,modify_dat = sysdate "
                              + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                long lngRows = 0;
                objParams[0].Value = p_lngSeqID;
                // The method's result is the value returned by this single update. A key that
                // matches no row is not treated differently here.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;

            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one delivery record and then every neonatal-state row of the same
        /// pregnancy. The pregnancy number has to be read from the record before it is updated,
        /// because the lookup only matches rows whose status_int is still 1.
        /// </summary>
        [AutoComplete]
        public long m_lngDelParturitionRecord(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelParturitionRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                long lngRows = 0;

                // The lookup only finds active rows, so calling the method a second time for the
                // same key stops at the check below and changes nothing.
                string strSql = "select pregnancyno_int from t_cs_parturitionrecord where status_int = 1 and seqid_int = ?";
                DataTable dtbData = null;

                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, out dtbData, objParams);
                // The method returns when the query fails, yields no table, or finds no active
                // row. In the last case lngRes can still be positive from a successful query that
                // returned zero rows, so callers cannot tell "already deleted" from "deleted now"
                // by the sign alone.
                if ((lngRes <= 0) || (dtbData == null) || (dtbData.Rows.Count == 0))
                {
                    return lngRes;
                }

                // The delivery record is cleared before its neonatal rows, and the method stops if
                // this update does not succeed.
                strSql = "update t_cs_parturitionrecord set status_int = 0 "
                       + " where seqid_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                strSql = "update t_cs_neonatalstate set status_int = 0 "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                // The pregnancy number is bound as its string form taken from the first row of the
                // lookup. For example, record 42 with pregnancyno_int 7 clears neonatalstate rows
                // where pregnancyno_int equals "7".
                objParams[0].Value = dtbData.Rows[0]["pregnancyno_int"].ToString();
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                dtbData = null;
                objParams = null;
                objHRP = null;
                strSql = null;

            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Soft-deletes several neonatal-state rows in one statement, chosen by their seqid_int
        /// values.
        /// </summary>
        [AutoComplete]
        public long m_lngDelBaby(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr)
        {
            long lngRes = 0;
            // A null or empty array returns 0 before the privilege check. Individual elements are
            // not checked for being zero or negative.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelBaby");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // One "seqid_int = ?" clause is written per element, joined with OR. For example,
                // an array {5, 9, 12} yields "where seqid_int = ? or seqid_int = ? or seqid_int =
                // ?".
                string strSql = "update t_cs_neonatalstate set status_int = 0 where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strSql = strSql + " or seqid_int = ?";

                }

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // The parameter count equals the array length, so each placeholder pairs with the
                // element at the same index.
                objHRP.CreateDatabaseParameter(p_lngSeqIdArr.Length, out objParams);

                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objParams[i].Value = p_lngSeqIdArr[i];
                }

                // lngRows starts at -1 but is overwritten by the call and never read.
                long lngRows = -1;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);


            }
            catch (Exception objException)
            {
                // Unlike the other methods, the logger reference is not cleared afterwards. This
                // has no effect on the result.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
            }
            finally
            {
                // Assigning null here only clears the local copy of the reference. The caller's
                // array is not changed.
                p_lngSeqIdArr = null;
            }

            return lngRes;

        }

        /// <summary>
        /// This overload soft-deletes one postpartum interview and also records who deleted it and
        /// when. It sets deleteuserid_chr, deletedate_dat and modify_dat in the same update.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPostpartumInterview(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            // Both overloads check the same privilege name, so one permission covers deleting with
            // or without a recorded user.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPostpartumInterview");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = "update t_cs_postpartuminterview set status_int = 0,deleteuserid_chr = ?,deletedate_dat = sysdate,modify_dat = sysdate "
                      + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The user ID binds the first placeholder and the row key the second, matching the
                // order in the SQL.
                objHRP.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDeleteUserID;
                objParams[1].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                // The service is disposed only on the path where no exception was thrown.
                objHRP.Dispose();
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;

        }

        /// <summary>
        /// This overload soft-deletes a postpartum interview by seqid_int and sets only status_int
        /// and modify_dat, leaving the deleter columns untouched.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPostpartumInterview(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPostpartumInterview");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                string strSql = "update t_cs_postpartuminterview set status_int = 0,modify_dat = sysdate "
                      + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                // The result of this single update is returned unchanged as the method's result.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;

            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one neonatal interview by seqid_int and updates modify_dat. It does not
        /// cascade to other tables.
        /// </summary>
        [AutoComplete]
        public long m_lngDelNeonatalInterview(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelNeonatalInterview");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = "update t_cs_neonatalinterview set status_int = 0,modify_dat = sysdate "
                      + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one row of t_cs_postpartum42day, a different table from the _lywm and
        /// _neonatal variants handled by the two methods below, and records the deleter and delete
        /// date.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPostpartumInterview42(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPostpartumInterview42");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = "update t_cs_postpartum42day set status_int = 0,deleteuserid_chr = ?,deletedate_dat = sysdate "
                      + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The user ID is parameter 0 and the key is parameter 1, matching the order of the
                // placeholders.
                objHRP.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strDeleteUserID;
                objParams[1].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP.Dispose();
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Soft-deletes a single t_cs_postpartum42day_lywm row by its seqid_int. The cascade in
        /// m_lngDelFstVitDocRecord clears the same table by pregnancy number instead.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPostpartum42day_lywm(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPostpartum42day_lywm");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = "update t_cs_postpartum42day_lywm set status_int = 0,modify_dat = sysdate "
                              + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes a single t_cs_postpartum42day_neonatal row by seqid_int and updates
        /// modify_dat.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPostpartum42day_neonatal(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelPostpartum42day_neonatal");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                string strSql = "update t_cs_postpartum42day_neonatal set status_int = 0,modify_dat = sysdate "
                              + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;

            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes one high-risk case and then every high-risk revisit of the same pregnancy.
        /// This mirrors m_lngDelParturitionRecord: look up the pregnancy number first, clear the
        /// case, then clear its children.
        /// </summary>
        [AutoComplete]
        public long m_lngDelHighriskcase(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelHighriskcase");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                long lngRows = 0;
                // Only an active case, one with status_int equal to 1, yields a pregnancy number.
                // A case that is already deleted ends the method at the check below.
                string strSql = "select pregnancyno_int from t_cs_highriskcase where status_int = 1 and seqid_int = ?";
                DataTable dtbData = null;

                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, out dtbData, objParams);
                // The method stops without updating anything if the lookup fails or finds no
                // active row. lngRes may still be positive in the no-row case.
                if ((lngRes <= 0) || (dtbData == null) || (dtbData.Rows.Count == 0))
                {
                    return lngRes;
                }

                strSql = "update t_cs_highriskcase set status_int = 0,modify_dat = sysdate "
                       + " where seqid_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                // The revisits are only cleared if the case update itself succeeds.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                strSql = "update t_cs_highrisk_revisit set status_int = 0,modify_dat = sysdate "
                       + " where pregnancyno_int = ? ";
                objHRP.CreateDatabaseParameter(1, out objParams);
                // The pregnancy number from the lookup row is bound as a string. Case 15 with
                // pregnancyno_int 7 therefore clears every highrisk_revisit row with
                // pregnancyno_int "7".
                objParams[0].Value = dtbData.Rows[0]["pregnancyno_int"].ToString();
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                dtbData = null;
                objParams = null;
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;

        }

        /// <summary>
        /// Soft-deletes a single high-risk revisit by its own seqid_int, without touching the
        /// parent case.
        /// </summary>
        [AutoComplete]
        public long m_lngDelHighrisk_revisit(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelHighrisk_revisit");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                string strSql = "update t_cs_highrisk_revisit set status_int = 0,modify_dat = sysdate "
                              + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Soft-deletes a single anomaly-situation row by seqid_int and updates modify_dat.
        /// </summary>
        [AutoComplete]
        public long m_lngDelAnomalysituation(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            long lngRes = 0;
            if (p_lngSeqID <= 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDelAnomalysituation");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {

                string strSql = "update t_cs_anomalysituation set status_int = 0,modify_dat = sysdate "
                              + " where seqid_int = ? ";

                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long lngRows = 0;
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

                objParams = null;
                objHRP = null;
                strSql = null;
            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// Inserts one gestational-period examination row built from the VO. It takes a new key
        /// from the seq_cs_public sequence and links the row to its first-visit document through
        /// fstseqid_int.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertExmanition(IPrincipal p_objPrincipal, clsMedicalExaminationVO p_objExaminationVO)
        {
            long lngRes = 0;
            // A null VO returns 0 before the privilege check runs.
            if (p_objExaminationVO == null)
            {
                return lngRes;
            }

            try
            {
                // Here the privilege check sits inside the try block, so an exception it throws is
                // logged rather than passed to the caller.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngInsertExmanition");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The column list has 49 entries but only 48 placeholders, because status_int is
                // written as the literal 1 and so marks the new row as active. Every position
                // after status_int in the VALUES list is shifted by one relative to the column
                // count.
                string strSql = "insert into t_cs_gestationalperiod\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   checkdate_dat,\r\n   contractionbaro_int,\r\n   diastolebaro_int,\r\n   bodyheight_int,\r\n   bodyweight_int,\r\n   growthsituation_chr,\r\n   nutritionsituation_chr,\r\n   consciousnesssituation_chr,\r\n   skinsituation_chr,\r\n   skinother_chr,\r\n   lymphaden_chr,\r\n   lymphadendes_chr,\r\n   head_chr,\r\n   headdes_chr,\r\n   facialfeatures_chr,\r\n   facialfeaturesdes_chr,\r\n   resistance_chr,\r\n   windpipe_chr,\r\n   pypothyroid_chr,\r\n   pypothyroiddes_chr,\r\n   neckother_chr,\r\n   chest_chr,\r\n   chestdes_chr,\r\n   nipple_chr,\r\n   breathsound_chr,\r\n   breathsounddes_chr,\r\n   lungother_chr,\r\n   heartrate_int,\r\n   heartrhythm_chr,\r\n   souffle_chr,\r\n   souffledes_chr,\r\n   heartother_chr,\r\n   tenderness_chr,\r\n   scar_chr,\r\n   liver_chr,\r\n   liverdes_chr,\r\n   spleen_chr,\r\n   spleendes_chr,\r\n   edema_chr,\r\n   camber_chr,\r\n   camberdes_chr,\r\n   spineother_chr,\r\n   fourlimbs_chr,\r\n   fourlimbsdes_chr,\r\n   scrutator_chr,\r\n   status_int,\r\n   fstseqid_int)\r\nvalues\r\n  (?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   ?,\r\n   1,\r\n   ?)";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The 48 parameters must be filled in exactly the column order of the INSERT.
                // Moving a column in the SQL without moving its assignment below would write
                // values into the wrong columns.
                objHRP.CreateDatabaseParameter(48, out objParams);
                Int32 intSeqID = 0;
                // The new key comes from the shared sequence before any parameter is bound. If
                // fetching it fails, its result is returned and nothing is inserted.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Parameter 0 receives the sequence value as seqid_int.
                objParams[0].Value = intSeqID;
                objParams[1].Value = p_objExaminationVO.m_strINHABITANTCODE_CHR;

                // The date parameter has its DbType set to DateTime explicitly. The other
                // parameters keep whatever type the service gives them when created.
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = p_objExaminationVO.m_dtmCHECKDATE_DAT;

                objParams[3].Value = p_objExaminationVO.m_intCONTRACTIONBARO_INT;
                objParams[4].Value = p_objExaminationVO.m_intDIASTOLEBARO_INT;
                objParams[5].Value = p_objExaminationVO.m_fltBODYHEIGHT_INT;
                objParams[6].Value = p_objExaminationVO.m_fltBODYWEIGHT_INT;
                objParams[7].Value = p_objExaminationVO.m_strGROWTHSITUATION_CHR;
                objParams[8].Value = p_objExaminationVO.m_strNUTRITIONSITUATION_CHR;
                objParams[9].Value = p_objExaminationVO.m_strCONSCIOUSNESSSITUATION_CHR;
                objParams[10].Value = p_objExaminationVO.m_strSKINSITUATION_CHR;
                objParams[11].Value = p_objExaminationVO.m_strSKINOTHER_CHR;
                objParams[12].Value = p_objExaminationVO.m_strLYMPHADEN_CHR;
                objParams[13].Value = p_objExaminationVO.m_strLYMPHADENDES_CHR;
                objParams[14].Value = p_objExaminationVO.m_strHEAD_CHR;
                objParams[15].Value = p_objExaminationVO.m_strHEADDES_CHR;
                objParams[16].Value = p_objExaminationVO.m_strFACIALFEATURES_CHR;
                objParams[17].Value = p_objExaminationVO.m_strFACIALFEATURESDES_CHR;
                objParams[18].Value = p_objExaminationVO.m_strRESISTANCE_CHR;
                objParams[19].Value = p_objExaminationVO.m_strWINDPIPE_CHR;
                objParams[20].Value = p_objExaminationVO.m_strPYPOTHYROID_CHR;
                objParams[21].Value = p_objExaminationVO.m_strPYPOTHYROIDDES_CHR;
                objParams[22].Value = p_objExaminationVO.m_strNECKOTHER_CHR;
                objParams[23].Value = p_objExaminationVO.m_strCHEST_CHR;
                objParams[24].Value = p_objExaminationVO.m_strCHESTDES_CHR;
                objParams[25].Value = p_objExaminationVO.m_strNIPPLE_CHR;
                objParams[26].Value = p_objExaminationVO.m_strBREATHSOUND_CHR;
                objParams[27].Value = p_objExaminationVO.m_strBREATHSOUNDDES_CHR;
                objParams[28].Value = p_objExaminationVO.m_strLUNGOTHER_CHR;
                objParams[29].Value = p_objExaminationVO.m_intHEARTRATE_INT;
                objParams[30].Value = p_objExaminationVO.m_strHEARTRHYTHM_CHR;
                objParams[31].Value = p_objExaminationVO.m_strSOUFFLE_CHR;
                objParams[32].Value = p_objExaminationVO.m_strSOUFFLEDES_CHR;
                objParams[33].Value = p_objExaminationVO.m_strHEARTOTHER_CHR;
                objParams[34].Value = p_objExaminationVO.m_strTENDERNESS_CHR;
                objParams[35].Value = p_objExaminationVO.m_strSCAR_CHR;
                objParams[36].Value = p_objExaminationVO.m_strLIVER_CHR;
                objParams[37].Value = p_objExaminationVO.m_strLIVERDES_CHR;
                objParams[38].Value = p_objExaminationVO.m_strSPLEEN_CHR;
                objParams[39].Value = p_objExaminationVO.m_strSPLEENDES_CHR;
                objParams[40].Value = p_objExaminationVO.m_strEDEMA_CHR;
                objParams[41].Value = p_objExaminationVO.m_strCAMBER_CHR;
                objParams[42].Value = p_objExaminationVO.m_strCAMBERDES_CHR;
                objParams[43].Value = p_objExaminationVO.m_strSPINEOTHER_CHR;
                objParams[44].Value = p_objExaminationVO.m_strFOURLIMBS_CHR;
                objParams[45].Value = p_objExaminationVO.m_strFOURLIMBSDES_CHR;
                objParams[46].Value = p_objExaminationVO.m_strSCRUTATOR_CHR;
                // The last placeholder, fstseqid_int, takes the link to the first-visit document.
                // m_lngDelFstVitDocRecord later uses this same column to soft-delete these rows.
                objParams[47].Value = p_objExaminationVO.m_intFSTSEQID_INT;

                long lngRows = -1;
                // The insert result becomes the method's return value. The row count is not
                // checked.
                lngRes = objHRP.lngExecuteParameterSQL(strSql, out lngRows, objParams);

            }
            catch (Exception objException)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objException);
            }
            finally
            {
                // Setting the parameters to null only affects the local variables. The caller's
                // principal and VO are left as they were.
                p_objPrincipal = null;
                p_objExaminationVO = null;
            }

            return lngRes;
        }
    }
}
