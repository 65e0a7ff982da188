/*
 * Returns one day's inpatient charge lines for a daily report, as a DataTable grouped by
 * registration, charge item and price. The single method first checks call privilege, then picks
 * one of three SQL texts by Type: all or one ward area, one or several registration IDs, or one
 * inpatient ID with an admission-count filter. Each text limits charge categories to those grouped
 * under the report ID and every joined table to one hjalriria ID, which is pasted in as text,
 * while the report ID, day bounds and lookup ID are bound by position. The item-code column is
 * filled in last, and the result is sorted by bed before it is returned.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using System.Text;
using jalmeDor;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Svc 
{
    public partial class clsReport : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        //获取报表数据
        [AutoComplete]
        public long m_lngRptEveryDayBillEntryByRptID_cp(IPrincipal p_objPrincipal, 
                                                        string ID,                //病区/病人
                                                        string BillDate,          //报表日期
                                                        int Type,                 //1:按病区;2:按住院号;3:住院病历号
                                                        int ItemCodeType,         //价表类型:0代表门诊项目编码，1为住院项目编码
                                                        string p_strRptID,        //日结报表的ID
                                                        int p_intInpatientCount,  //住院次数
                                                        out System.Data.DataTable dt,  //返回的数据集
                                                        string p_strHjalririaID     //院区ID
            )
        {
            //调用权限验证
            long l_lngRes = 0;
            // sql stays empty and prarr stays null when Type is none of 1, 2 or 3, and both then
            // reach the query call as they are.
            string sql = "";
            // dt is given an empty table before the privilege check, so the early -1 return still
            // hands the caller a non-null table.
            dt = new DataTable();
            // One service object both creates the parameter array and runs the query, so each
            // branch must call CreateDatabaseParameter on it with exactly as many slots as its SQL
            // text has ? placeholders.
            jalmeDor.Base.HRPService.clsHRPTableService l_objHRPTableService
                    = new jalmeDor.Base.HRPService.clsHRPTableService();
            // prarr stays null until a branch creates it with the length its SQL needs.
            System.Data.IDataParameter[] prarr = null;
            // The check is made against this class and method name, and any negative result ends
            // the call with -1 before any SQL is built or run.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Svc.clsReport", "m_lngRptEveryDayBillEntryByRptID_cp");
            if (l_lngRes < 0)
            {
                return -1;
            }
            if (p_strHjalririaID != null)
            {
                // The hjalriria ID is pasted into the SQL text inside single quotes instead of
                // being bound, so embedded quotes are doubled to keep each literal closed. A null
                // ID is left unchanged.
                p_strHjalririaID = p_strHjalririaID.Replace("'", "''");
            }
            // The placeholders are positional, so prarr must follow the order of ? in the SQL
            // text: the report ID inside subquery k first, then the start and end of the day, then
            // any lookup ID that a branch adds after the date range.
            if( Type == 1 )    //按病区
            {
                string strWhere = "";
                // With ID "00" no areaid_chr condition is added, so every area of the hjalriria is
                // returned and only three parameters are bound.
                if (ID == "00")
                {
                    l_objHRPTableService.CreateDatabaseParameter(3, out prarr);
                    prarr[0].Value = p_strRptID;
                    // BillDate is joined with a time so the text matches the to_date mask
                    // 'yyyy-mm-dd hh24:mi:ss'. A BillDate in 'yyyy-mm-dd' form gives bounds from
                    // 00:00:00 to 23:59:59 of that day, and between includes both ends.
                    prarr[1].Value = BillDate + " 00:00:00";
                    prarr[2].Value = BillDate + " 23:59:59";
                }
                else
                {
                    // strWhere is appended after the date range, so its ? comes fourth and is
                    // bound to prarr[3] below.
                    strWhere = " and c.areaid_chr = ? ";
                    l_objHRPTableService.CreateDatabaseParameter(4, out prarr);
                    prarr[0].Value = p_strRptID;
                    prarr[1].Value = BillDate + " 00:00:00";
                    prarr[2].Value = BillDate + " 23:59:59";
                    prarr[3].Value = ID;
                }
			
                // Charges (a) are joined to register (c), register detail (d), department by
                // creating area (e) and category type (g), with charge item (b) and bed (f) as
                // Oracle (+) outer joins. h is matched on the register's pay type and the item to
                // supply a percentage. Subquery k keeps only categories linked to the report ID
                // with flag_int '4', and only charges with status_int 1 and pstatus_int 1 or 2
                // remain. Only this branch also limits the register's pstatus_int to 1 or 4.
                sql= @"select a.registerid_chr, 
                            d.lastname_vchr,d.sex_chr,d.birth_dat,a.chargeactive_dat,
                            to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi') as chargedate, 
                            c.inpatientid_chr, 
                            e.deptname_vchr,
                            [ITEMCODETYPE], 
                                a.clacarea_chr,
                            a.chargeitemname_chr, 
                            a.spec_vchr, 
                            a.unit_vchr, 
                            a.unitprice_dec,  
                                a.invcateid_chr,
                                a.orderexectype_Int,
                                a.totaldiffcostmoney_dec,
                                (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else h.precent_dec
                                    end
                                   ) as precent_dec,
                                f.code_chr, 
                                f.bed_no,
                                 sum(a.amount_dec) as amount_dec, 
                            sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney, 
                            (case a.pstatus_int when 2 then '√已交费' else '' end) as des_vchr ,
                                g.typename_vchr as ipinvoname,
                                g.sortcode_int,
                                k.groupid_chr,
                                k.groupname_chr, a.discountflag
                          from  t_opr_bih_patientcharge a,
                            t_bse_chargeitem b,
                            t_opr_bih_register c,
                            t_opr_bih_registerdetail d,
                                t_aid_inschargeitem h,
                            t_bse_deptdesc e,
                                t_bse_bed f ,
                                t_bse_chargeitemextype g,
                                (select a.groupid_chr, a.typeid_chr, b.groupname_chr
                                  from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
                                 where a.flag_int = '4'
                                   and a.rptid_chr = b.rptid_chr
                                   and a.groupid_chr = b.groupid_chr
                                   and a.rptid_chr = ?
                                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"' ) k
                          where a.invcateid_chr = k.typeid_chr
                            and c.paytypeid_chr = h.copayid_chr
                            and b.itemid_chr = h.itemid_chr
                            and a.chargeitemid_chr = b.itemid_chr(+) 
                          and a.registerid_chr = c.registerid_chr 
                          and a.registerid_chr = d.registerid_chr
                          and a.createarea_chr = e.deptid_chr 
                            and a.registerid_chr = f.bihregisterid_chr(+)
                            and a.invcateid_chr=g.typeid_chr
                            and a.status_int = 1 
                            and a.pstatus_int in ( 1, 2 )
                            and (c.pstatus_int = 1 or c.pstatus_int = 4)
                            and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                            and c.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and e.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and g.hjalririaid_chr = '" + p_strHjalririaID + @"'
                            and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
                            and a.chargeactive_dat  between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss') " +

                            strWhere +
                    @"
                     group by a.registerid_chr, d.lastname_vchr, to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi'), c.inpatientid_chr, 
                              e.deptname_vchr, [ITEMCODETYPE], a.clacarea_chr, a.chargeitemname_chr, a.spec_vchr, a.unit_vchr,a.invcateid_chr,a.orderexectype_Int,
                              g.typename_vchr,a.newdiscount_dec,a.discount_dec, a.discountflag,h.precent_dec,
                              g.sortcode_int, a.unitprice_dec, a.pstatus_int, f.code_chr,f.bed_no,  k.groupid_chr,k.groupname_chr,
							  d.sex_chr,d.birth_dat,a.chargeactive_dat,a.totaldiffcostmoney_dec";
            }
            else if (Type == 2) //按住院号
            {
                // An ID without ';' is one registration ID bound as a parameter; an ID with ';' is
                // treated as a list and written into an IN clause as text.
                if (ID.IndexOf(";") == -1)
                {
                    // Same select as the area branch, but with a bound registration ID and no
                    // register status filter. Rows merge only when every grouped column matches,
                    // and the raw chargeactive_dat is among them, so two charges of one item at
                    // different seconds of the same minute stay separate lines even though
                    // chargedate shows only the minute. totalmoney rounds each row before summing:
                    // unit price 3.333 with amount 3 gives 9.999, which is stored as 10.00.
                    sql= @"select a.registerid_chr, 
                            d.lastname_vchr,d.sex_chr,d.birth_dat,a.chargeactive_dat,
                            to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi') as chargedate, 
                            c.inpatientid_chr, 
                            e.deptname_vchr,
                            [ITEMCODETYPE],
                                a.clacarea_chr, 
                            a.chargeitemname_chr, 
                            a.spec_vchr, 
                            a.unit_vchr, 
                            a.unitprice_dec,
                                a.invcateid_chr, 
                                a.orderexectype_Int,
                                a.totaldiffcostmoney_dec, 
                                (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else h.precent_dec
                                    end
                                   ) as precent_dec,
                                f.code_chr,  
                                f.bed_no,
                                 sum(a.amount_dec) as amount_dec, 
                            sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney, 
                            (case a.pstatus_int when 2 then '√已交费'  else '' end) as des_vchr ,
                                g.typename_vchr as ipinvoname, 
                                g.sortcode_int,
                                k.groupid_chr,
                                k.groupname_chr, a.discountflag
                          from  t_opr_bih_patientcharge a,
                            t_bse_chargeitem b,
                            t_opr_bih_register c,
                            t_opr_bih_registerdetail d,
                                t_aid_inschargeitem h,
                            t_bse_deptdesc e,
                                t_bse_bed f ,
                                t_bse_chargeitemextype g,
                               (select a.groupid_chr, a.typeid_chr, b.groupname_chr
                                  from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
                                 where a.flag_int = '4'
                                   and a.rptid_chr = b.rptid_chr
                                   and a.groupid_chr = b.groupid_chr
                                   and a.rptid_chr = ?
                                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k
                          where a.invcateid_chr = k.typeid_chr
                            and c.paytypeid_chr = h.copayid_chr
                            and b.itemid_chr = h.itemid_chr    
                            and a.chargeitemid_chr = b.itemid_chr(+) 
                          and a.registerid_chr = c.registerid_chr 
                          and a.registerid_chr = d.registerid_chr
                          and a.createarea_chr = e.deptid_chr 
                            and a.registerid_chr = f.bihregisterid_chr(+) 
                            and a.invcateid_chr=g.typeid_chr
                            and a.status_int = 1 
                            and a.pstatus_int in ( 1, 2 )   
                            and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and d.hjalririaid_chr = '" + p_strHjalririaID + @"'
                            and c.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and e.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and g.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and h.hjalririaid_chr = '" + p_strHjalririaID + @"'                        
                            and a.chargeactive_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')
                            and a.registerid_chr = ?                     
                     group by a.registerid_chr, d.lastname_vchr, to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi'), c.inpatientid_chr, 
                              e.deptname_vchr, [ITEMCODETYPE], a.clacarea_chr, a.chargeitemname_chr, a.spec_vchr, a.unit_vchr,a.invcateid_chr,a.orderexectype_Int,
                              g.typename_vchr,a.newdiscount_dec,a.discount_dec, a.discountflag,h.precent_dec,
                              g.sortcode_int, a.unitprice_dec, a.pstatus_int, f.code_chr,f.bed_no,  k.groupid_chr,k.groupname_chr,
							  d.sex_chr,d.birth_dat,a.chargeactive_dat,a.totaldiffcostmoney_dec";
                    // Four slots: report ID, day start, day end, then the registration ID matched
                    // by a.registerid_chr = ?.
                    l_objHRPTableService.CreateDatabaseParameter(4, out prarr);
                    prarr[0].Value = p_strRptID;
                    prarr[1].Value = BillDate + " 00:00:00";
                    prarr[2].Value = BillDate + " 23:59:59";
                    prarr[3].Value = ID;
                }
                else
                {
                    // Splitting on ';' keeps the empty segment after a trailing semicolon. The
                    // loop stops two short of the end, and the last segment used is str[Length-2],
                    // so the part after the final ';' is not included. For "R1;R2;" the split
                    // gives R1, R2 and an empty string; the loop adds 'R1', and the closing append
                    // adds 'R2', giving 'R1','R2'.
                    string[] str = ID.Split(';');
                    // The capacity is only a starting size; the builder grows as needed.
                    StringBuilder sbIn = new StringBuilder(str.Length * 15);
                    for (int i = 0; i < str.Length - 2; i++)
                    {
                        // Empty segments, such as those from ';;', are skipped inside the loop, so
                        // no '' entry or double comma is written there. The closing segment is
                        // appended without this check.
                        if (!string.IsNullOrEmpty(str[i]))
                        {
                            // Each ID is quoted and its single quotes doubled because the list is
                            // pasted into the SQL instead of bound. Every entry written by the
                            // loop ends with a comma.
                            sbIn.Append("'" + str[i].Replace("'", "''") + "',");
                        }
                    }
                    // The closing entry has no trailing comma, which keeps the IN list well
                    // formed. With ID "R1;" the loop does nothing and the list is just 'R1'.
                    sbIn.Append("'" + str[str.Length - 2].Replace("'", "''") + "'");
                    // The precent_dec case takes newdiscount_dec when discountflag is 1, otherwise
                    // discount_dec for paid charges (pstatus_int 2), otherwise the percentage from
                    // h. For a row with discountflag 0 and pstatus_int 1, that is h.precent_dec.
                    // des_vchr carries its fixed label only for pstatus_int 2.
                    sql= @"select a.registerid_chr, 
                            d.lastname_vchr,d.sex_chr,d.birth_dat,a.chargeactive_dat,
                            to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi') as chargedate, 
                            c.inpatientid_chr, 
                            e.deptname_vchr,
                            [ITEMCODETYPE], 
                                a.clacarea_chr,
                            a.chargeitemname_chr, 
                            a.spec_vchr, 
                            a.unit_vchr, 
                            a.unitprice_dec,
                                a.invcateid_chr,
                                a.orderexectype_Int,
                                a.totaldiffcostmoney_dec, 
                                (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else h.precent_dec
                                    end
                                   ) as precent_dec,
                                f.code_chr,  
                                f.bed_no,
                                 sum(a.amount_dec) as amount_dec, 
                            sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney, 
                            (case a.pstatus_int when 2 then '√已交费' else '' end) as des_vchr ,
                                g.typename_vchr as ipinvoname,
                                g.sortcode_int,
                                k.groupid_chr,
                                k.groupname_chr, a.discountflag
                          from  t_opr_bih_patientcharge a,
                            t_bse_chargeitem b,
                            t_opr_bih_register c,
                            t_opr_bih_registerdetail d,
                                t_aid_inschargeitem h,
                            t_bse_deptdesc e,
                                t_bse_bed f ,
                                t_bse_chargeitemextype g,
                               (select a.groupid_chr, a.typeid_chr, b.groupname_chr
                                  from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
                                 where a.flag_int = '4'
                                   and a.rptid_chr = b.rptid_chr
                                   and a.groupid_chr = b.groupid_chr
                                   and a.rptid_chr = ?
                                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k
                          where a.invcateid_chr = k.typeid_chr
                            and c.paytypeid_chr = h.copayid_chr
                            and b.itemid_chr = h.itemid_chr  
                            and a.chargeitemid_chr = b.itemid_chr(+) 
                          and a.registerid_chr = c.registerid_chr 
                          and a.registerid_chr = d.registerid_chr
                          and a.createarea_chr = e.deptid_chr 
                            and a.registerid_chr = f.bihregisterid_chr(+) 
                            and a.invcateid_chr=g.typeid_chr
                            and a.status_int = 1 
                            and a.pstatus_int in ( 1, 2 )
                            and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and d.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and c.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and e.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and g.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and h.hjalririaid_chr = '" + p_strHjalririaID + @"'                           
                            and a.chargeactive_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')
                            and a.registerid_chr in (" + sbIn.ToString() + @" )
                        group by a.registerid_chr, d.lastname_vchr, to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi'), c.inpatientid_chr, 
                              e.deptname_vchr, [ITEMCODETYPE], a.clacarea_chr, a.chargeitemname_chr, a.spec_vchr, a.unit_vchr,a.invcateid_chr,a.orderexectype_Int,
                              g.typename_vchr,a.newdiscount_dec,a.discount_dec, a.discountflag,h.precent_dec,
                              g.sortcode_int, a.unitprice_dec, a.pstatus_int, f.code_chr,f.bed_no,  k.groupid_chr,k.groupname_chr,
							  d.sex_chr,d.birth_dat,a.chargeactive_dat,a.totaldiffcostmoney_dec";
                    // Only three slots are needed here because the registration IDs are already in
                    // the SQL text as literals.
                    l_objHRPTableService.CreateDatabaseParameter(3, out prarr);
                    prarr[0].Value = p_strRptID;
                    prarr[1].Value = BillDate + " 00:00:00";
                    prarr[2].Value = BillDate + " 23:59:59";
                    sbIn = null;
                    str = null;
                }
            }
            else if (Type == 3) //住院病历号
            {
                // Here c is a subquery over t_opr_bih_register. It carries the hjalriria filter and
                // the admission filter, so the outer where has no c.hjalririaid_chr condition.
                sql= @"select a.registerid_chr, 
		                        d.lastname_vchr,d.sex_chr,d.birth_dat,a.chargeactive_dat,
		                        to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi') as chargedate, 
		                        c.inpatientid_chr, 
		                        e.deptname_vchr,
		                        [ITEMCODETYPE], 
                                a.clacarea_chr,
		                        a.chargeitemname_chr, 
		                        a.spec_vchr, 
		                        a.unit_vchr, 
		                        a.unitprice_dec,
                                a.invcateid_chr, 
                                a.orderexectype_Int,
                                a.totaldiffcostmoney_dec, 
                                (case
                                       when a.discountflag = 1
                                          then a.newdiscount_dec
                                       when a.pstatus_int = 2
                                          then a.discount_dec
                                       else h.precent_dec
                                    end
                                   ) as precent_dec,
                                f.code_chr,  
                                f.bed_no,
       	                        sum(a.amount_dec) as amount_dec, 
		                        sum(round(a.unitprice_dec * a.amount_dec, 2)) as totalmoney, 
		                        (case a.pstatus_int when 2 then '√已交费' else '' end) as des_vchr ,
                                g.typename_vchr as ipinvoname,
                                g.sortcode_int,
                                k.groupid_chr,
                                k.groupname_chr, a.discountflag
                          from  t_opr_bih_patientcharge a,
		                        t_bse_chargeitem b,
		                        (select tb1.registerid_chr, tb1.modify_dat, tb1.patientid_chr,
                                        tb1.isbooking_int, tb1.inpatientid_chr, tb1.inpatient_dat,
                                        tb1.deptid_chr, tb1.areaid_chr, tb1.bedid_chr, tb1.type_int,
                                        tb1.diagnose_vchr, tb1.limitrate_mny, tb1.inpatientcount_int,
                                        tb1.state_int, tb1.status_int, tb1.operatorid_chr, tb1.pstatus_int,
                                        tb1.casedoctor_chr, tb1.inpatientnotype_int, tb1.des_vchr,
                                        tb1.inareadate_dat, tb1.mzdoctor_chr, tb1.mzdiagnose_vchr,
                                        tb1.diagnoseid_chr, tb1.icd10diagid_vchr, tb1.icd10diagtext_vchr,
                                        tb1.isfromclinic, tb1.clinicsayprepay, tb1.paytypeid_chr,
                                        tb1.bornnum_int, tb1.relateregisterid_chr, tb1.feestatus_int,
                                        tb1.extendid_vchr, tb1.nursing_class, tb1.casedoctordept_chr,
                                        tb1.cancelerid_chr, tb1.cancel_dat, tb1.outdiagnose_vchr,
                                        tb1.insuredsum_mny
                                   from t_opr_bih_register tb1
                                   where [strInpatienCountFile]  and tb1.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                                ) c,
		                        t_opr_bih_registerdetail d,
                                t_aid_inschargeitem h,
		                        t_bse_deptdesc e,
                                t_bse_bed f ,
                                t_bse_chargeitemextype g,
                                (select a.groupid_chr, a.typeid_chr, b.groupname_chr
                                  from t_aid_rpt_gop_rla a, t_aid_rpt_gop_def b
                                 where a.flag_int = '4'
                                   and a.rptid_chr = b.rptid_chr
                                   and a.groupid_chr = b.groupid_chr
                                   and a.rptid_chr = ?
                                   and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                                   and b.hjalririaid_chr = '" + p_strHjalririaID + @"') k
                          where a.invcateid_chr = k.typeid_chr
                            and c.paytypeid_chr = h.copayid_chr
                            and b.itemid_chr = h.itemid_chr  
                            and a.chargeitemid_chr = b.itemid_chr(+) 
		                    and a.registerid_chr = c.registerid_chr 
		                    and a.registerid_chr = d.registerid_chr
		                    and a.createarea_chr = e.deptid_chr 
                            and a.registerid_chr = f.bihregisterid_chr(+) 
                            and a.invcateid_chr=g.typeid_chr
                            and a.status_int = 1 
                            and a.pstatus_int in ( 1, 2 )
                            and a.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and b.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and d.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and e.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and f.hjalririaid_chr(+) = '" + p_strHjalririaID + @"' 
                            and g.hjalririaid_chr = '" + p_strHjalririaID + @"' 
                            and h.hjalririaid_chr = '" + p_strHjalririaID + @"'
                            and a.chargeactive_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss') 
                            and c.inpatientid_chr = ?
                     group by a.registerid_chr, d.lastname_vchr, to_char(a.chargeactive_dat, 'yyyy-mm-dd hh24:mi'), c.inpatientid_chr, 
                              e.deptname_vchr, [ITEMCODETYPE], a.clacarea_chr, a.chargeitemname_chr, a.spec_vchr, a.unit_vchr,a.invcateid_chr,a.orderexectype_Int,
                              g.typename_vchr,a.newdiscount_dec,a.discount_dec, a.discountflag,h.precent_dec,
                              g.sortcode_int, a.unitprice_dec, a.pstatus_int, f.code_chr,f.bed_no,  k.groupid_chr,k.groupname_chr,
							  d.sex_chr,d.birth_dat,a.chargeactive_dat,a.totaldiffcostmoney_dec";
                //考虑到病人可能转科进而导致病案号发生变化，
                //当指定参数时，则显示该次住院次数的费用
                //当未指定时按最后一次住院的住院次数来显示现金、转账费用。
                string strInpatienCountFile = "";
                // A positive admission count selects that numbered stay; zero or a negative value
                // falls through to the latest-registration filter.
                if (p_intInpatientCount > 0)
                {
                    // The count is an int, so it is appended to the text directly. The filter
                    // keeps every register row with that count, and the outer c.inpatientid_chr =
                    // ? then narrows it to the requested patient.
                    strInpatienCountFile = " tb1.inpatientcount_int=" + p_intInpatientCount; 
                }
                else
                {
                    // The inner query takes the largest registerid_chr per inpatient ID within the
                    // hjalriria, and as a character column it compares as text. If a patient has
                    // registrations R01 and R02, only R02 passes the exists test, so charges from
                    // earlier stays drop out.
                    strInpatienCountFile = @"exists (select 1
                                                   from (select max(tb2.registerid_chr) as registerid_chr
                                                           from t_opr_bih_register tb2 where tb2.hjalririaid_chr = '" + p_strHjalririaID  +@"' 
                                                           group by tb2.inpatientid_chr) tb2
                                                   where tb1.registerid_chr = tb2.registerid_chr)";
                }
                // The placeholder sits in subquery c's where clause and is replaced as text, so it
                // adds no ? and the parameter count stays four.
                sql = sql.Replace("[strInpatienCountFile]",strInpatienCountFile);
                l_objHRPTableService.CreateDatabaseParameter(4, out prarr);

                // Slots follow the ? order: report ID in k, day start and end, then the inpatient
                // ID matched against c.inpatientid_chr.
                prarr[0].Value = p_strRptID;
                prarr[1].Value = BillDate + " 00:00:00";
                prarr[2].Value = BillDate + " 23:59:59";
                prarr[3].Value = ID;
            }

            // The placeholder appears in both the select list and the group by, and Replace
            // changes every occurrence, so both name the same column. Without this step the text
            // would still contain [ITEMCODETYPE] when it runs. Only 0 picks b.itemopcode_chr;
            // every other value picks b.itemcode_vchr.
            if (ItemCodeType == 0)       //门诊项目标准
            {
                sql = sql.Replace("[ITEMCODETYPE]", "b.itemopcode_chr");
            }
            else //住院项目编码
            {
                sql = sql.Replace("[ITEMCODETYPE]", "b.itemcode_vchr");
            }

            try
            {
                // The result of the query call is handed back unchanged, and the rows are sorted
                // whatever that value is.
                l_lngRes = l_objHRPTableService.lngGetDataTableWithParameters(sql, out dt, prarr);
                //把床位号 也排序
                dt.DefaultView.Sort = "bed_no,code_chr";
                // ToTable copies the view into a new table in sort order, ascending by bed_no and
                // then code_chr. Every query selects both columns from the outer-joined bed table.
                dt = dt.DefaultView.ToTable();

                // The success path returns here, so the return after the catch is reached only
                // when an exception was caught.
                return l_lngRes;
            }
            catch (Exception ex)
            {
                // Any exception from the query, the sort or the copy is logged here instead of
                // reaching the caller, and the method then returns -1.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                l_lngRes = -1;
            }
            // If the query call threw, this is -1, and dt holds whatever was assigned before the
            // exception.
            return l_lngRes;
        }
    }
}
