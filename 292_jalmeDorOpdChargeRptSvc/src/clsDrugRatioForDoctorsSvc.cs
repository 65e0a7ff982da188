/*
 * Builds per-doctor charge figures for one date range and one hjalriria ID. The main method sums
 * inpatient and outpatient totals, and the medicine-category share of each, into
 * clsDoctorMedChargeRatio objects keyed by doctor ID. It then calls the two nurse-charge methods
 * and adds any doctors they return that are not already present. Two other methods look up
 * doctors' current group names, either in batches or for a single doctor. Each method opens its
 * own clsHRPTableService, binds positional '?' parameters in the order they appear in the SQL
 * text, disposes the service in finally, and logs errors instead of rethrowing them, so callers
 * must check the returned long, which starts at -1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 医生用药例数比查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDrugRatioForDoctorsSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 获取门诊医生收费数据（急诊收费算门诊收费）
        /// </summary>
        [AutoComplete]
        public long m_lngGetOPChargeDoctor(out Dictionary<string, clsDoctorMedChargeRatio> p_gdicOPDoctorCharge,
            string p_strBeginDate, string p_strEndDate, List<String> p_glsOPMedCateID, 
            List<String> p_glsIPMedCateID, List<String> p_lstEmpID, List<String> p_lstInvCateID, string p_strHjalririaID)
        {
            // Exceptions thrown inside the try are caught, so the method returns normally and
            // [AutoComplete] sees no failure from them. The caller learns of errors only through
            // this value and through the state of the out dictionary.
            long m_lngRes = -1;

            // This stays null if either query throws. An exception after the dictionary is created
            // leaves it partly filled, because the catch does not reset it.
            p_gdicOPDoctorCharge = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtbIPCharge = null;
                DataTable dtbOPCharge = null;
                // The first half credits each charge row to its charging doctor when that
                // employee's technicalrank_chr does not contain 护. The second half credits rows
                // charged by staff whose rank does contain 护 to the ordering doctor in
                // doctorid_chr instead. Both halves keep status_int = 1 and pstatus_int 1 or 2,
                // group by doctor and calccateid_chr, and join t_bse_employee again for the name.
                // Both name their sum iptotalmoney, so the fold below treats the two halves alike.
                string strSql = @"select   ta.doctorid_chr,
                                           ta.iptotalmoney,
                                           ta.calccateid_chr,
                                           tb.lastname_vchr
                                      from (select a.chargedoctorid_chr as doctorid_chr,
                                                   sum(a.totalmoney_dec) as iptotalmoney,
                                                   a.calccateid_chr
                                              from t_opr_bih_patientcharge a, t_bse_employee b
                                             where a.chargedoctorid_chr = b.empid_chr
                                               and a.status_int = 1
                                               and a.pstatus_int in (1, 2)
                                               and a.chargeactive_dat between
                                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                               and b.technicalrank_chr not like '%护%'
                                               and a.hjalririaid_chr = ?
                                               and b.hjalririaid_chr = ?
                                             group by a.chargedoctorid_chr, a.calccateid_chr) ta,
                                           t_bse_employee tb
                                     where ta.doctorid_chr = tb.empid_chr
                                       and tb.hjalririaid_chr = ?
                                    union all
                                    select ta.doctorid_chr,
                                           ta.iptotalmoney,
                                           ta.calccateid_chr,
                                           tb.lastname_vchr
                                      from (select a.doctorid_chr,
                                                   sum(a.totalmoney_dec) as iptotalmoney,
                                                   a.calccateid_chr
                                              from t_opr_bih_patientcharge a, t_bse_employee b
                                             where a.chargedoctorid_chr = b.empid_chr
                                               and a.status_int = 1
                                               and a.pstatus_int in (1, 2)
                                               and a.chargeactive_dat between
                                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                               and b.technicalrank_chr like '%护%'
                                               and a.hjalririaid_chr = ?
                                               and b.hjalririaid_chr = ?
                                             group by a.doctorid_chr, a.calccateid_chr) ta,
                                           t_bse_employee tb
                                     where ta.doctorid_chr = tb.empid_chr
                                       and tb.hjalririaid_chr = ?
                                    ";

                IDataParameter[] objParams = null;
                // Placeholders are positional, so values follow their order in the SQL text:
                // begin, end and three hjalriria IDs for each half, ten in all.
                objHRPSvc.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strBeginDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;

                objParams[5].Value = p_strBeginDate;
                objParams[6].Value = p_strEndDate;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                // The begin and end strings must match 'yyyy-MM-dd hh24:mi:ss' for to_date, and
                // between includes both ends. The table is not checked here; a null table is
                // skipped by the guard before the inpatient fold.
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbIPCharge, objParams);
                
                // 获取门诊收费数据
                strSql = @"select ta.doctorid_chr, ta.optotalmoney, ta.itemcatid_chr, tb.lastname_vchr
                              from (select a.doctorid_chr, sum(b.tolfee_mny) as optotalmoney,
                                            b.itemcatid_chr
                                       from t_opr_charge a, t_opr_outpatientrecipesumde b
                                      where a.chargeno_chr = b.chargeno_chr
                                        and a.status_int = 1
                                        and a.recdate_dat between
                                            to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
                                            to_date(?, 'yyyy-MM-dd hh24:mi:ss')
                                            and a.hjalririaid_chr = ?
                                            and b.hjalririaid_chr = ? 
                                      group by a.doctorid_chr, b.itemcatid_chr) ta, t_bse_employee tb
                             where ta.doctorid_chr = tb.empid_chr
                               and tb.hjalririaid_chr = ?";
                // Five values in text order: begin, end, then the hjalriria ID for a, b and tb.
                objHRPSvc.CreateDatabaseParameter(5, out objParams);
                objParams[0].Value = p_strBeginDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbOPCharge, objParams);

                // The service is released as soon as both tables are read, and the reference is
                // nulled so the finally block does not dispose it twice. The nurse methods called
                // later open their own services.
                objHRPSvc.Dispose();
                objHRPSvc = null;

                DataRow dr = null;
                int intRowCount = 0;
                clsDoctorMedChargeRatio objChargeRatio = null;

                // Inpatient and outpatient rows share one entry per doctor ID, so a doctor with
                // both kinds of charges carries all four totals on a single object.
                p_gdicOPDoctorCharge = new Dictionary<string, clsDoctorMedChargeRatio>();
                if (dtbIPCharge != null && dtbIPCharge.Rows.Count > 0)
                {
                    // Sorting copies the rows into a new table ordered by doctor and category. The
                    // totals below are plain sums, so they come out the same in any order.
                    dtbIPCharge.DefaultView.Sort = "doctorid_chr,calccateid_chr";
                    dtbIPCharge = dtbIPCharge.DefaultView.ToTable();
                    intRowCount = dtbIPCharge.Rows.Count;
                    for (int intRow = 0; intRow < intRowCount; intRow++)
                    {
                        dr = dtbIPCharge.Rows[intRow];
                        // The first row seen for a doctor creates the entry with its ID and name.
                        // Later rows reuse that entry, so the name comes from the doctor's first
                        // row.
                        if (!p_gdicOPDoctorCharge.ContainsKey(dr["doctorid_chr"].ToString()))
                        {
                            objChargeRatio = new clsDoctorMedChargeRatio();
                            objChargeRatio.m_strDoctorID = dr["doctorid_chr"].ToString();
                            objChargeRatio.m_strDoctorName = dr["lastname_vchr"].ToString();
                            p_gdicOPDoctorCharge.Add(dr["doctorid_chr"].ToString() ,objChargeRatio);
                        }
                        else
                        {
                            objChargeRatio = p_gdicOPDoctorCharge[dr["doctorid_chr"].ToString()];
                        }

                        // Every row adds to the all-charge total. Rows whose calccateid_chr is in
                        // p_glsIPMedCateID also add to the medicine total. For example, doctor D
                        // with rows (A, 100) and (B, 50), where only A is in the list, ends with
                        // all 150 and medicine 100. A null p_glsIPMedCateID throws on the first
                        // row, and the exception is logged by the catch.
                        objChargeRatio.m_dclIPAllTotalMoney += Convert.ToDecimal(dr["iptotalmoney"]);
                        if (p_glsIPMedCateID.Contains(dr["calccateid_chr"].ToString()))
                        {
                            objChargeRatio.m_dclIPMedTotalMoney += Convert.ToDecimal(dr["iptotalmoney"]);
                        }
                    }

                    dtbIPCharge.Dispose();
                    dtbIPCharge = null;
                }

                if (dtbOPCharge != null && dtbOPCharge.Rows.Count > 0)
                {
                    // The outpatient rows go through the same fold, matching itemcatid_chr against
                    // p_glsOPMedCateID. A doctor already created by the inpatient loop keeps that
                    // name and gains outpatient totals.
                    dtbOPCharge.DefaultView.Sort = "doctorid_chr,itemcatid_chr";
                    dtbOPCharge = dtbOPCharge.DefaultView.ToTable();
                    intRowCount = dtbOPCharge.Rows.Count;

                    for (int intRow = 0; intRow < intRowCount; intRow++)
                    {
                        dr = dtbOPCharge.Rows[intRow];

                        if (!p_gdicOPDoctorCharge.ContainsKey(dr["doctorid_chr"].ToString()))
                        {
                            objChargeRatio = new clsDoctorMedChargeRatio();
                            objChargeRatio.m_strDoctorID = dr["doctorid_chr"].ToString();
                            objChargeRatio.m_strDoctorName = dr["lastname_vchr"].ToString();
                            p_gdicOPDoctorCharge.Add(dr["doctorid_chr"].ToString(), objChargeRatio);
                        }
                        else
                        {
                            objChargeRatio = p_gdicOPDoctorCharge[dr["doctorid_chr"].ToString()];
                        }

                        // Example: rows (X, 80) and (Y, 20) with only X in p_glsOPMedCateID give
                        // an outpatient total of 100 and an outpatient medicine total of 80.
                        objChargeRatio.m_dclOPAllTotalMoney += Convert.ToDecimal(dr["optotalmoney"]);

                        if (p_glsOPMedCateID.Contains(dr["itemcatid_chr"].ToString()))
                        {
                            objChargeRatio.m_dclOPMedTotalMoney += Convert.ToDecimal(dr["optotalmoney"]);
                        }
                    }

                    dtbOPCharge.Dispose();
                    dtbOPCharge = null;
                 }
          

                // 获取住院护士记账收费情况
                Dictionary<string, clsDoctorMedChargeRatio> gdicNurseChargeInfo = null;
                // Each call overwrites m_lngRes, so the method returns the result of the last
                // nurse-charge call, not of the two queries above. Doctors already present have
                // their nurse totals from the query above. A doctor seen only here
                // is inserted as the nurse object itself.
                m_lngRes = m_lngGetDoctorChargeOfNurseAdd(p_strBeginDate, p_strEndDate, p_lstEmpID, p_strHjalririaID, out gdicNurseChargeInfo);
                // A null or empty result adds nothing. This happens, for instance, when p_lstEmpID
                // is null or empty, because the called method then logs and returns -1 with a null
                // dictionary.
                if (gdicNurseChargeInfo != null && gdicNurseChargeInfo.Count > 0)
                {
                    foreach (KeyValuePair<string, clsDoctorMedChargeRatio> gKeyChild in gdicNurseChargeInfo)
                    {
                        // Keys already present keep their object unchanged. This merge only
                        // inserts new doctors and never sums into an existing entry.
                        if (p_gdicOPDoctorCharge.ContainsKey(gKeyChild.Key))
                        {
                            continue;
                        }
                        else
                        {
                            p_gdicOPDoctorCharge.Add(gKeyChild.Key, gKeyChild.Value);
                        }
                    }
                }

                // 获取护士记账对应药品收费数据
                Dictionary<string, clsDoctorMedChargeRatio> gdicNurseChargeInfoOfMed = null;
                // This call runs after the first merge. A key inserted by that merge therefore
                // counts as present here and keeps its object. A key new to both merges brings an
                // object whose only total is m_dclIPMedTotalMoney. A null or empty p_lstInvCateID
                // makes the called method log and return -1.
                m_lngRes = m_lngGetDoctorChargeOfNurseAddMed(p_strBeginDate, p_strEndDate, p_lstEmpID, p_lstInvCateID, p_strHjalririaID, out gdicNurseChargeInfoOfMed);
                if (gdicNurseChargeInfoOfMed != null && gdicNurseChargeInfoOfMed.Count > 0)
                {
                    foreach (KeyValuePair<string, clsDoctorMedChargeRatio> gKeyChild in gdicNurseChargeInfoOfMed)
                    {
                        if (p_gdicOPDoctorCharge.ContainsKey(gKeyChild.Key))
                        {
                            continue;
                        }
                        else
                        {
                            p_gdicOPDoctorCharge.Add(gKeyChild.Key, gKeyChild.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. m_lngRes keeps whatever value was last assigned
                // before the exception.
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool bl = objLog.LogError(msg);
            }
            finally
            {
                // The service is non-null here only if an exception came before the explicit
                // Dispose in the try block.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return m_lngRes;
        }

        /// <summary>
        /// 获取医生所在组的名称
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorGroupName(List<string> p_glstDoctorIDs, string p_strHjalririaID, out Dictionary<string ,string> p_gdicDoctorGroupName)
        {
            // This stays -1 when p_glstDoctorIDs is empty, since no query runs in that case.
            long lngRes = -1;

            // The dictionary is left null when no group rows are found, so callers must handle
            // null rather than an empty dictionary.
            p_gdicDoctorGroupName = null;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                //取得传入的医生ID列表中每50个做除了的余数
                int intModuleNum = 50;
                int intDoctorIDNum = p_glstDoctorIDs.Count;//传入的列表中医生的数量
                string strSql = string.Empty;
                // The builder holds one "?," per ID in the current batch. It and lstBatchIDs must
                // grow in step, because each placeholder is matched to its bound value by
                // position.
                StringBuilder sbDoctorIDs = new StringBuilder(intModuleNum * 11);//SQL语句中的IN 后面的括号内的内容
                List<string> lstBatchIDs = new List<string>(intModuleNum);
                IDataParameter[] objParams = null;
                int intParam = 0;
                DataTable dtbGP = null;
                DataTable dtbGpTemp = null;
                // With 120 IDs, the flush inside the loop fires at intn 50 and 100, querying IDs
                // 0–49 and 50–99, and the block after the loop queries the last 20. With exactly
                // 50 IDs the loop never flushes, and a single query runs after it.
                for (int intn = 0; intn < p_glstDoctorIDs.Count; intn++)
                {
                    //当循环到50的倍数的时候就开始进行开始sql查询
                    if (intn > 0 && intn % intModuleNum == 0)
                    {
                         // Only placeholders are spliced into the SQL text; the IDs themselves are
                         // bound as parameters. The condition b.end_dat is null keeps only group
                         // memberships that have no end date.
                         strSql=@" select  a.empid_chr as doctorid_chr, c.groupname_vchr
                                       from t_bse_employee a, t_bse_groupemp b, t_bse_groupdesc c
                                      where a.empid_chr = b.empid_chr
                                        and b.groupid_chr = c.groupid_chr
                                        and b.end_dat is null
                                        and a.empid_chr in (" +sbDoctorIDs.ToString().TrimEnd(',')+ 
                                        @")
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?";

                         // The IN placeholders come before the three hjalriria placeholders in the
                         // SQL text, so batch IDs fill the first slots and the hjalriria ID the
                         // last three; a full batch needs 53 parameters.
                         objHRPSvc.CreateDatabaseParameter(lstBatchIDs.Count + 3, out objParams);
                         for (intParam = 0; intParam < lstBatchIDs.Count; intParam++)
                         {
                             objParams[intParam].Value = lstBatchIDs[intParam];
                         }
                         objParams[intParam].Value = p_strHjalririaID;
                         objParams[intParam + 1].Value = p_strHjalririaID;
                         objParams[intParam + 2].Value = p_strHjalririaID;
                         // lngRes holds only the latest batch's result, so an earlier batch's code
                         // is overwritten.
                         lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbGpTemp, objParams);

                        //每次查询出来的数据集合并
                        if (dtbGP == null)
                        {
                            // The first batch's table is copied to start the combined result, and
                            // later batches are merged into it. A null temporary table would throw
                            // here and be logged by the catch.
                            dtbGP = dtbGpTemp.Copy();//将每次sql执行后的临时变量数据集合并到一起
                        }
                        else
                        {
                            dtbGP.Merge(dtbGpTemp);
                        }
                        // A fresh builder and list start the next batch. Without this reset, the
                        // earlier IDs would be carried into the next query.
                        sbDoctorIDs = new StringBuilder(intModuleNum * 11);//每次做完查询重新兑sbDoctorIDs初始化
                        lstBatchIDs = new List<string>(intModuleNum);
                    }
                    //每次循环结束sbDoctorIDs都要Append一个ID
                    sbDoctorIDs.Append("?,");
                    lstBatchIDs.Add(p_glstDoctorIDs[intn].ToString());
                }

                //经过循环后，最后未进行sql查询的IDs在做一次查询
                if (sbDoctorIDs.Length > 0)
                {
                     strSql=@" select  a.empid_chr as doctorid_chr, c.groupname_vchr
                                       from t_bse_employee a, t_bse_groupemp b, t_bse_groupdesc c
                                      where a.empid_chr = b.empid_chr
                                        and b.groupid_chr = c.groupid_chr
                                        and b.end_dat is null
                                        and a.empid_chr in (" + sbDoctorIDs.ToString().TrimEnd(',') +
                                        @")
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?
                                        and c.hjalririaid_chr = ?";
                                        // Binding works as in the in-loop flush: the remaining IDs
                                        // first, then three hjalriria values.
                                        objHRPSvc.CreateDatabaseParameter(lstBatchIDs.Count + 3, out objParams);
                                        for (intParam = 0; intParam < lstBatchIDs.Count; intParam++)
                                        {
                                            objParams[intParam].Value = lstBatchIDs[intParam];
                                        }
                                        objParams[intParam].Value = p_strHjalririaID;
                                        objParams[intParam + 1].Value = p_strHjalririaID;
                                        objParams[intParam + 2].Value = p_strHjalririaID;
                                         lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbGpTemp, objParams);
                                        if (dtbGP == null)
                                        {
                                            dtbGP = dtbGpTemp.Copy();
                                        }
                                        else
                                        {
                                            dtbGP.Merge(dtbGpTemp);
                                        }                }

                objHRPSvc.Dispose();
                objHRPSvc = null;
                sbDoctorIDs = null;
                // Only the last temporary table is still referenced here; each batch replaced the
                // previous one.
                if (dtbGpTemp != null)
                {
                    dtbGpTemp.Dispose();
                    dtbGpTemp = null;
                }

                if (dtbGP != null && dtbGP.Rows.Count > 0)
                {
                    // intDoctorIDNum is reused here to hold the merged table's row count, not the
                    // input ID count.
                    intDoctorIDNum = dtbGP.Rows.Count;
                    p_gdicDoctorGroupName = new Dictionary<string, string>( intDoctorIDNum );
                    DataRow dw = null;
                    
                    //为了保证有所需要的数据，医生组信息放在最外层循环。
                    for (int intDoctor = 0; intDoctor < intDoctorIDNum; intDoctor++)
                    {
                        dw = dtbGP.Rows[intDoctor];

                        // A doctor in several current groups can return several rows. Only the
                        // group name from the first row is kept, and later rows for that ID are
                        // skipped.
                        if (!p_gdicDoctorGroupName.ContainsKey(dw["doctorid_chr"].ToString()))
                        {
                            //将新的医生ID和医生组名称加入数据字典
                            p_gdicDoctorGroupName.Add(dw["doctorid_chr"].ToString(), dw["groupname_vchr"].ToString());
                        }
                    }

                    dw = null;
                    dtbGP.Dispose();
                    dtbGP = null;
                }

            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown. An error during the batches leaves the
                // dictionary null even if some queries already ran.
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool bl = objLog.LogError(msg);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 获取住院护士收费数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorChargeOfNurseAdd(string p_strBeginDate, string p_strEndDate,
            List<String> p_lstEmpID, string p_strHjalririaID, out Dictionary<string, clsDoctorMedChargeRatio> p_objNurseAddCharge)
        {
            long lngRes = -1;
            p_objNurseAddCharge = null;

            // The first half takes rows charged by staff whose rank contains 护 (e, via
            // chargedoctorid_chr) where the ordering doctor f is in p_lstEmpID. The second half
            // takes rows charged by staff whose rank does not contain 护 and who are themselves in
            // p_lstEmpID. Both halves group by b.doctorid_chr and use pstatus_int <> 0. Each
            // joined table is pre-filtered to the hjalriria ID in its own subquery. The conditions
            // on e and f also drop the rows that the (+) outer joins would leave unmatched.
            string strSql = @"select b.doctorid_chr, sum(b.totalmoney_dec) totalmoney, b.doctor_vchr
                              from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?) b,
                                    (select * from t_bse_employee where hjalririaid_chr = ?)          c,
                                    (select * from t_opr_bih_register where hjalririaid_chr = ?)      d,
                                    (select * from t_bse_employee where hjalririaid_chr = ?)          e,
                                    (select * from t_bse_employee where hjalririaid_chr = ?)          f
                             where b.status_int = 1
                               and b.pstatus_int <> 0
                               and (b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                               and b.creator_chr = c.empid_chr(+)
                               and b.registerid_chr = d.registerid_chr
                               and b.chargedoctorid_chr = e.empid_chr(+)
                               and b.doctorid_chr = f.empid_chr(+)
                               and e.technicalrank_chr like '%护%'
                               and f.empid_chr in ({0})
                            group by b.doctorid_chr,b.doctor_vchr
                            union all
                            select b.doctorid_chr, sum(b.totalmoney_dec) totalmoney, b.doctor_vchr
                              from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?) b,
                                    (select * from t_bse_employee where hjalririaid_chr = ?)          c,
                                    (select * from t_opr_bih_register where hjalririaid_chr = ?)      d,
                                    (select * from t_bse_employee where hjalririaid_chr = ?)          e
                             where b.status_int = 1
                               and b.pstatus_int <> 0
                               and (b.chargeactive_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                               and b.creator_chr = c.empid_chr(+)
                               and b.registerid_chr = d.registerid_chr
                               and b.chargedoctorid_chr = e.empid_chr(+)
                               and e.technicalrank_chr not like '%护%'
                               and e.empid_chr in ({1})
                             group by b.doctorid_chr,b.doctor_vchr";

            string strIDs = string.Empty;
            // Each ID adds "?," and the trailing comma is removed below. With three IDs, {0} and
            // {1} each become "?,?,?". A null or empty list leaves them empty, and the check
            // inside try then throws before any query runs.
            for (int i = 0; p_lstEmpID != null && i < p_lstEmpID.Count; i++)
            {
                strIDs += "?,";
            }
            if (strIDs.Length > 0)
            {
                strIDs = strIDs.Substring(0, strIDs.LastIndexOf(','));
            }

            // 将传入的医生列表加入SQL字符串中
            strSql = string.Format( strSql, strIDs, strIDs);
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                // The throw is inside try, so it is logged. The method then returns -1 with a null
                // dictionary.
                if (p_lstEmpID == null || p_lstEmpID.Count <= 0)
                {
                    throw new Exception("传入的p_lstEmpID参数为空值");
                }
                // 参数的个数 13 + p_lstEmpID.Count * 2
                int intEmpID_Count = p_lstEmpID.Count;
                objHRPTableService = new clsHRPTableService();
                // The order is five hjalriria IDs, two dates and the IDs for the first half, then
                // four hjalriria IDs, two dates and the IDs again for the second half. With 3 IDs
                // that is 13 + 6 = 19 parameters.
                objHRPTableService.CreateDatabaseParameter(13 + 2 * intEmpID_Count, out objParams);
                int intIndex = 0;
                // intIndex advances in each loop header and in the post-increments, so it always
                // points at the next unfilled slot. After the first half it equals 7 plus the ID
                // count.
                for (int j = 0; j < 5; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                objParams[intIndex++].Value = p_strBeginDate;
                objParams[intIndex++].Value = p_strEndDate;
                for (int j = 0; j < intEmpID_Count; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_lstEmpID[j].ToString();
                }

                // The second half needs four hjalriria values, one fewer than the first, because
                // it joins one fewer employee table.
                for (int j = 0; j < 4; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                objParams[intIndex++].Value = p_strBeginDate;
                objParams[intIndex++].Value = p_strEndDate;
                for (int j = 0; j < intEmpID_Count; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_lstEmpID[j].ToString();
                }

                DataTable dtb = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    dtb.DefaultView.Sort = "doctorid_chr";
                    dtb = dtb.DefaultView.ToTable();
                    DataRow dr = null;
                    clsDoctorMedChargeRatio objChargeRatio = null;

                    p_objNurseAddCharge = new Dictionary<string, clsDoctorMedChargeRatio>();
                    int intRowCount = dtb.Rows.Count;
                    for (intIndex = 0; intIndex < intRowCount; intIndex++)
                    {
                        dr = dtb.Rows[intIndex];
                        // One doctor can appear once in each union half, and the second row adds
                        // to the first. For example, 300 from the first half and 120 from the
                        // second give m_dclIPAllTotalMoney 420. Keys and names are trimmed before
                        // use.
                        if (p_objNurseAddCharge.ContainsKey(dr["doctorid_chr"].ToString().Trim()))
                        {
                            objChargeRatio = p_objNurseAddCharge[dr["doctorid_chr"].ToString().Trim()];
                            objChargeRatio.m_dclIPAllTotalMoney += Convert.ToDecimal(dr["totalmoney"].ToString().Trim());
                        }
                        else
                        {
                            objChargeRatio = new clsDoctorMedChargeRatio();
                            objChargeRatio.m_strDoctorID = dr["doctorid_chr"].ToString().Trim();
                            objChargeRatio.m_strDoctorName = dr["doctor_vchr"].ToString().Trim();
                            // Only the inpatient all-charge total is set on these objects; the
                            // medicine and outpatient totals are not touched here.
                            objChargeRatio.m_dclIPAllTotalMoney = Convert.ToDecimal(dr["totalmoney"].ToString().Trim());
                            p_objNurseAddCharge.Add(dr["doctorid_chr"].ToString().Trim(),objChargeRatio);
                        }
                    }
                }

                if (dtb != null)
                {
                    dtb.Dispose();
                    dtb = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                // The whole exception object is logged. lngRes stays -1 if the failure came before
                // the query, and otherwise keeps the query's result.
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取住院护士收费中药品的收费数据
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorChargeOfNurseAddMed(string p_strBeginDate, string p_strEndDate, 
            List<string> p_lstEmpID, List<string> p_lstInvCateID, string p_strHjalririaID, out Dictionary<string, clsDoctorMedChargeRatio> p_objNurseAddChargeOfMed)
        {
            long m_lngRes = -1;
            p_objNurseAddChargeOfMed = null;
            // This has the same two-half shape as the all-charge nurse query. In addition,
            // b.invcateid_chr is limited to p_lstInvCateID in each half, so the sums cover only
            // those inventory categories.
            string strSql = @"select b.doctorid_chr, b.doctor_vchr, sum(b.totalmoney_dec) totalmoney
  from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?) b,
        (select * from t_bse_employee where hjalririaid_chr = ?)          c,
        (select * from t_opr_bih_register where hjalririaid_chr = ?)      d,
        (select * from t_bse_employee where hjalririaid_chr = ?)          e,
        (select * from t_bse_employee where hjalririaid_chr = ?)          f
 where b.status_int = 1
   and b.pstatus_int <> 0
   and (b.chargeactive_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and b.creator_chr = c.empid_chr(+)
   and b.registerid_chr = d.registerid_chr
   and b.chargedoctorid_chr = e.empid_chr(+)
   and b.doctorid_chr = f.empid_chr(+)
   and e.technicalrank_chr like '%护%'
   and b.invcateid_chr in ({0})
   and f.empid_chr in ({1})
 group by b.doctorid_chr,b.doctor_vchr

union all
select b.doctorid_chr, b.doctor_vchr, sum(b.totalmoney_dec) totalmoney
  from  (select * from t_opr_bih_patientcharge where hjalririaid_chr = ?) b,
        (select * from t_bse_employee where hjalririaid_chr = ?)          c,
        (select * from t_opr_bih_register where hjalririaid_chr = ?)      d,
        (select * from t_bse_employee where hjalririaid_chr = ?)          e
 where b.status_int = 1
   and b.pstatus_int <> 0
   and (b.chargeactive_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
   and b.creator_chr = c.empid_chr(+)
   and b.registerid_chr = d.registerid_chr
   and b.chargedoctorid_chr = e.empid_chr(+)
   and e.technicalrank_chr not like '%护%'
   and b.invcateid_chr in ({2})
   and e.empid_chr in ({3})
 group by  b.doctorid_chr,b.doctor_vchr";

            string strIDs = string.Empty;
            string strInvCtlgIDs = string.Empty;
            for (int i = 0; p_lstEmpID != null && i < p_lstEmpID.Count; i++)
            {
                strIDs += "?,";
            }
            if (strIDs.Length > 0)
            {
                strIDs = strIDs.Substring(0, strIDs.LastIndexOf(','));
            }

            for (int i = 0; p_lstInvCateID != null && i < p_lstInvCateID.Count; i++)
            {
                strInvCtlgIDs += "?,";
            }
            if (strInvCtlgIDs.Length > 0)
            {
                strInvCtlgIDs = strInvCtlgIDs.Substring(0, strInvCtlgIDs.LastIndexOf(','));
            }

            // 将传入的进销存类别及医生ID加入到SQL中
            strSql = string.Format(strSql, strInvCtlgIDs, strIDs, strInvCtlgIDs, strIDs);
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objParams = null;
            try
            {
                // Both lists are required. If either is empty, the exception goes to the catch,
                // which logs it, and the method returns -1 with a null dictionary.
                if (p_lstEmpID == null || p_lstEmpID.Count <= 0)
                {
                    throw new Exception("传入的p_lstEmpID参数为空值");
                }
                if (p_lstInvCateID == null || p_lstInvCateID.Count <= 0)
                {
                    throw new Exception("传入的p_lstInvCateID参数为空值");
                }
                // 参数的个数 13 + (p_lstEmpID.Count + p_lstInvCateID.Count) * 2
                int intEmpID_Count = p_lstEmpID.Count;
                int intInvCateID_Count = p_lstInvCateID.Count;
                objHRPTableService = new clsHRPTableService();
                // The parameter count is 13 fixed values plus both lists twice. For example, 3
                // doctors and 2 categories give 13 + 6 + 4 = 23 parameters.
                objHRPTableService.CreateDatabaseParameter(13 + 2 * intEmpID_Count + 2 * intInvCateID_Count , out objParams);
                int intIndex = 0;
                for (int j = 0; j < 5; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                objParams[intIndex++].Value = p_strBeginDate;
                objParams[intIndex++].Value = p_strEndDate;
                // Within each half, category values come before doctor values, because the
                // invcateid_chr list appears before the empid_chr list in the text.
                for (int j = 0; j < intInvCateID_Count; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_lstInvCateID[j];
                }

                for (int i = 0; i < intEmpID_Count; intIndex++, i++)
                {
                    objParams[intIndex].Value = p_lstEmpID[i];
                }

                // The second half takes four hjalriria values, then the dates, categories and
                // doctors again, mirroring its text.
                for (int j = 0; j < 4; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_strHjalririaID;
                }
                objParams[intIndex++].Value = p_strBeginDate;
                objParams[intIndex++].Value = p_strEndDate;
                for (int j = 0; j < intInvCateID_Count; intIndex++, j++)
                {
                    objParams[intIndex].Value = p_lstInvCateID[j];
                }

                for (int i = 0; i < intEmpID_Count; intIndex++, i++)
                {
                    objParams[intIndex].Value = p_lstEmpID[i];
                }

                DataTable dtb = null;
                m_lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtb, objParams);
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    dtb.DefaultView.Sort = "doctorid_chr";
                    dtb = dtb.DefaultView.ToTable();
                    DataRow dr = null;
                    clsDoctorMedChargeRatio objChargeRatio = null;

                    p_objNurseAddChargeOfMed = new Dictionary<string, clsDoctorMedChargeRatio>();
                    int intRowCount = dtb.Rows.Count;
                    for (int i = 0; i < intRowCount; i++)
                    {
                        dr = dtb.Rows[i];
                        // Rows for one doctor from both halves add into m_dclIPMedTotalMoney. No
                        // other total is set on these objects.
                        if (p_objNurseAddChargeOfMed.ContainsKey(dr["doctorid_chr"].ToString().Trim()))
                        {
                            objChargeRatio = p_objNurseAddChargeOfMed[dr["doctorid_chr"].ToString().Trim()];
                            objChargeRatio.m_dclIPMedTotalMoney += Convert.ToDecimal(dr["totalmoney"].ToString().Trim());
                        }
                        else
                        {
                            objChargeRatio = new clsDoctorMedChargeRatio();
                            objChargeRatio.m_strDoctorID = dr["doctorid_chr"].ToString().Trim();
                            objChargeRatio.m_strDoctorName = dr["doctor_vchr"].ToString().Trim();
                            objChargeRatio.m_dclIPMedTotalMoney = Convert.ToDecimal(dr["totalmoney"].ToString().Trim());
                            p_objNurseAddChargeOfMed.Add(dr["doctorid_chr"].ToString().Trim(), objChargeRatio);
                        }
                    }
                }

                if (dtb != null)
                {
                    dtb.Dispose();
                    dtb = null;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 通过医生id获取医生组信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetGroupInfoByDoctorID(string p_strDoctorID, string p_strHjalririaID, out DataTable p_dtbGroupInfo)
        {
            long m_lngRes = -1;
            string strSql = @"select e.empid_chr,
                                   g2.groupid_chr,
                                   g2.groupname_vchr,
                                   g2.usercode_chr,
                                   g2.memo_vchr
                              from t_bse_employee e, t_bse_groupemp g1, t_bse_groupdesc g2
                             where e.empid_chr = g1.empid_chr
                               and g1.groupid_chr = g2.groupid_chr
                               and g1.end_dat is null
                               and e.empid_chr = ?
                               and e.hjalririaid_chr = ?
                               and g1.hjalririaid_chr = ?
                               and g2.hjalririaid_chr = ?";
            // This stays null on an empty ID or an error. Otherwise it holds whatever table the
            // query call returns, which may be empty when the doctor has no open group membership.
            p_dtbGroupInfo = null;
            IDataParameter[] objParams = null;
            clsHRPTableService objHRPSvc = null;
            try
            {
                // The check sits inside try, so an empty ID is logged and -1 is returned instead
                // of the exception reaching the caller.
                if (string.IsNullOrEmpty(p_strDoctorID))
                {
                    throw new Exception("传入的医生ID为空");
                }
                objHRPSvc = new clsHRPTableService();
                // Four values in text order: the doctor ID, then the hjalriria ID for e, g1 and
                // g2.
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strDoctorID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbGroupInfo, objParams);
            }
            catch (Exception objException)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objException);
            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            return m_lngRes;
        }
    
    }
}
