/*
 * Builds five inpatient charge reports for one form by composing Oracle SQL text and loading the
 * result into the form's DataWindow control m_dtwPrint. Set_GUI_Apperance must run first, because
 * it stores the form in m_objViewer and every other method reads it. m_mthInt picks the first
 * report type and fills the department picker through a report service. m_mthSelect then runs one
 * builder chosen by the report-type index. The first two builders fetch registration IDs through a
 * service and splice them into the charge query; the two discharge builders embed that selection
 * as a subquery; the workload builder queries charge entries directly.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Control;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Ipd.Base.Gui;

namespace jalmeDor.Ipd.Charge.Rpt.Gui 
{
    /// <summary>
    /// The controller holds no state besides the viewer reference, so each report run rebuilds its
    /// query from the current control values.
    /// </summary>
    public class clsCtl_RptPatientChargeDetail : clsController_Base
    {
        #region 方法

        /// <summary>
        /// Set in Set_GUI_Apperance and null until then, so calling any load or report method
        /// earlier throws a NullReferenceException.
        /// </summary>
        private frmRptPatientChargeDetail m_objViewer;
        /// <summary>
        /// Lets the base class do its own setup, then keeps the form cast to its concrete type;
        /// passing any other form type throws InvalidCastException at the cast.
        /// </summary>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            m_objViewer = (frmRptPatientChargeDetail)frmMDI_Child_Base_in;
            
        }
        #endregion

        #region 费用收入报表
        //加载科室
        internal void m_mthLoadDept()
        {            
            DataTable dtbResult = null;
            long lngRes = 0;
            Inf_clsReportQuerySvc objSvc = null;
            try
            {
                // Proxy creation and the service call share one try block, so a failure in either
                // is logged and leaves dtbResult null.
                objSvc = clsServiceProxyFactory.Create<Inf_clsReportQuerySvc>();
               
                // The service fills dtbResult with department rows for the current principal and
                // the global m_strHJALRIRIAID_CHR value; the picker below is filled whenever
                // dtbResult is non-null, whatever the return code.
                lngRes = objSvc.m_lngLoadDept(objPrincipal, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            catch (System.Exception ex)
            {
                // The error is written to the text log and swallowed, so the form stays open with
                // an empty department picker instead of failing.
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError("连接中间件iCare.Ipd.Charge.Rpt.Svc.clsReportQuerySvc)操作异常，" + ex.Message);

            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            if (null != dtbResult)
            {               
                // Defines the picker's filter columns: the ID column gets 0 as its third argument
                // while the name and pinyin-code columns get 120.
                m_objViewer.txtApplyArea.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","部门ID",0),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","部门名称",120),
                new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120)
             });
                // SelectedValue, which every report builder reads, therefore yields deptid_chr;
                // the builders treat null or "%" as "no department filter".
                m_objViewer.txtApplyArea.ValueMember = "deptid_chr";

                m_objViewer.txtApplyArea.DisplayMember = "deptname_vchr";
                m_objViewer.txtApplyArea.DataSource = dtbResult;
            }

        }

        //加载科室
        internal void m_mthInt()
        {
            // Index 0 is selected before the departments load, which makes the in-patient
            // department summary the default; m_mthSelect maps that index to
            // m_mthInpatientDeptCharge.
            m_objViewer.m_cboRportType.SelectedIndex = 0;
            m_mthLoadDept();

        }


        //查询
        internal void m_mthSelect()
        {
            // Indices 0 to 4 follow the combo box's item order, so that order must stay aligned
            // with these cases; any other index, including -1 for no selection, runs nothing.
            switch (m_objViewer.m_cboRportType.SelectedIndex)
            {
                case 0:     //在院应收病人科室费用汇总
                    m_mthInpatientDeptCharge();
                    break;
                case 1:     //在院应收病人明细（按病人）
                    m_mthInpatientChargeDetail();
                    break;
                case 2:    //出院未结病人科室费用汇总
                    m_mthOutpatientDeptCharge();
                    break;
                case 3:    //出院未结病人明细（按病人）
                    m_mthOutpatientChargeDetail();
                    break;
                case 4:     //住院医生工作量统计报表
                    m_mthDoctorWorkSelect();
                    break;

            }

        }

        /// <summary>
        /// Sums charges up to a chosen moment for patients registered before that day who had not
        /// passed b.outhjalriria_dat, per current area, department name and fee-type name.
        /// </summary>
        internal void m_mthInpatientDeptCharge()
        {
            // The object is cleared first and LibraryList is set before d_bih_inpatientdeptcharge
            // is named, so the object loads from the PBL path; SetTransaction comes after, since a
            // newly assigned object needs its transaction set again.
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = clsPublic.PBLPath; 
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_inpatientdeptcharge";
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);

            // Both bounds come from the start picker only: for a value at 14:30 on day D,
            // strCheckOutDateBegin is "D 00:00:00" and strCurrentTime is "D 14:30:00"; this report
            // never reads the end picker.
            string strCheckOutDateBegin = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strCurrentTime = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = "";
            string str_DeptWhere = "";
            string strQueryName = "";
            
            strQueryName = "在院应收病人科室费用查询";

            // The header text fields t_date and t_dept are set through Modify; t_date shows only
            // the date part.
            m_objViewer.m_dtwPrint.Modify("t_date.text='" + m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd") + "'");

            //科室
            if (m_objViewer.txtApplyArea.SelectedValue != null && m_objViewer.txtApplyArea.SelectedValue.ToString() != "%")
            {
                // The quote-doubled ID is compared with t1.curareaid_chr, so it filters the charge
                // query below, not the registration query; the header shows the picker's display
                // text instead of the ID.
                str_DeptWhere = "and t1.curareaid_chr='" + m_objViewer.txtApplyArea.SelectedValue.ToString().Replace("'", "''") + "'";
                m_objViewer.m_dtwPrint.Modify("t_dept.text='" + m_objViewer.txtApplyArea.Text+ "'");
            }
            else
            {
                // Null or "%" adds no department condition, and the header shows the fixed
                // whole-hospital label.
                m_objViewer.m_dtwPrint.Modify("t_dept.text='全院'");
            }


            // Redraw stays off until the end of the method, which covers both the path with data
            // and the path with none, so the final SetRedrawOn must stay outside the data check.
            m_objViewer.m_dtwPrint.SetRedrawOff();

           // Selects registrations with status_int 1 whose inpatient_dat is before midnight of the
           // chosen day and whose leave row is either absent or has outhjalriria_dat at or after
           // the chosen moment; the (+) outer join and the "is null" alternatives keep patients
           // who have no leave row.
           strSQL = @"select a.registerid_chr
                      from t_opr_bih_register a, t_opr_bih_leave b
                     where a.registerid_chr = b.registerid_chr(+)
                       and a.status_int = 1
                       and a.inpatient_dat <
                            to_date('" + strCheckOutDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss')
                       and (b.outhjalriria_dat >=
                           to_date('" + strCurrentTime + @"', 'yyyy-mm-dd hh24:mi:ss') or
                           b.outhjalriria_dat is null)

                       and (b.status_int=1 or b.status_int is null)";
           Inf_clsRptDeptIncomeForFinance_SELBEZOSvc objSvc = null;
           long lngRes = 0;
           DataTable dtbResult = null;
           try
           {
               objSvc = clsServiceProxyFactory.Create<Inf_clsRptDeptIncomeForFinance_SELBEZOSvc>();

               // The service runs the raw SQL text and returns the IDs in dtbResult's first
               // column; an exception here leaves lngRes at 0.
               lngRes = objSvc.m_lngGetPatientRegiestId_SELBEZO(
                                                       objPrincipal
                                                       , strSQL
                                                       , out dtbResult
                                                       , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                        );

           }
           catch (System.Exception ex)
           {
               Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
               objLog.LogError("连接中间件(clsRptDeptIncomeForFinance_SELBEZOSvc)获取在院病人登记Id操作异常，" + ex.Message);
           }
           finally
           {
               if (objSvc != null)
               {
                   objSvc = null;
               }
           }

           //判断是否有病人数据
           if (lngRes > 0 && dtbResult.Rows.Count > 0)
           {
               // This block is reached only when the service reported success and found rows;
               // lngRes > 0 is tested first, so a null dtbResult after a failure is never touched.
               // With no rows, only the header texts are shown.
               string strRegiestIds = string.Empty;
               //取出病人登记Id
               for (int i = 0; i < dtbResult.Rows.Count; i++)
               {
                   // Oracle rejects IN lists longer than 1000 items, so at every 1000th ID the
                   // list is closed and a new "or t1.registerid_chr in(" group is opened; with
                   // 2500 IDs, i = 1000 and i = 2000 split them into groups of 1000, 1000 and 500,
                   // and TrimEnd drops the comma before each closing parenthesis.
                   if (i > 0 && i % 1000 == 0)
                   {
                       strRegiestIds = strRegiestIds.TrimEnd(',') + ") or t1.registerid_chr in(";
                   }
                   DataRow dr = dtbResult.Rows[i];

                   // Only the last ID goes without a trailing comma, so the final group needs no
                   // trim; each ID is trimmed of surrounding spaces.
                   if (i == dtbResult.Rows.Count - 1)
                   {
                       strRegiestIds = strRegiestIds + "'" + dr[0].ToString().Trim() + "'";
                   }
                   else
                   {
                       strRegiestIds = strRegiestIds + "'" + dr[0].ToString().Trim() + "'" + ",";

                   }

               }

               // Sums totalmoney_dec for charges with status_int 1, pstatus_int 1 to 4 and
               // chargeactive_dat no later than the chosen moment, for fee types with flag_int
               // '4'. The outer join on t3 keeps areas that have no department row. The extra
               // parentheses around the OR-joined IN groups keep those groups inside the AND
               // chain.
               strSQL = @"select sum(t1.totalmoney_dec),
                           t1.curareaid_chr,
                           t3.deptname_vchr,
                           t5.typename_vchr
                      from t_opr_bih_patientcharge t1,
                           t_bse_deptdesc t3,
                           t_bse_chargeitemextype t5
                     where t1.curareaid_chr = t3.deptid_chr(+)
                       and t1.invcateid_chr = t5.typeid_chr
                       and t5.flag_int = '4'
                       and t1.status_int = 1
                       and t1.pstatus_int in (1, 2, 3, 4)
                       " + str_DeptWhere + @"
                       and t1.chargeactive_dat is not null
                       and t1.chargeactive_dat <= to_date('" + strCurrentTime + @"', 'yyyy-mm-dd hh24:mi:ss')
                       and (t1.registerid_chr in(" + strRegiestIds + @"))
                     group by 
                              t1.curareaid_chr,
                              t3.deptname_vchr,
                              t5.typename_vchr";

               // The final SQL is logged under the report title before it runs.
               jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(strQueryName, strSQL);
               m_objViewer.m_dtwPrint.SetSqlSelect(strSQL);
               m_objViewer.m_dtwPrint.Retrieve();
               // Group values are computed after Retrieve, so they reflect the rows just loaded.
               m_objViewer.m_dtwPrint.CalculateGroups();
               m_objViewer.m_dtwPrint.Refresh();
           }
           m_objViewer.m_dtwPrint.SetRedrawOn();
           m_objViewer.m_dtwPrint.Refresh();
        }
        /// <summary>
        /// Uses the same patient selection and cut-off as m_mthInpatientDeptCharge, but puts the
        /// department and patient-number filters into the registration query and groups sums by
        /// registration, patient name and fee type.
        /// </summary>
        internal void m_mthInpatientChargeDetail()
        {
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = clsPublic.PBLPath; 
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_inpatientchargedetail";
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);

            string strCheckOutDateBegin = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            // Same derivation as the summary report: midnight of the chosen day for inpatient_dat,
            // and the full picker value for the other bounds.
            string strCurrentTime = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = "";
            string str_DeptWhere = "";
            string strQueryName = "";
            
            strQueryName = "在院应收病人明细费用查询";
            // Here redraw is switched off before the header texts change.
            m_objViewer.m_dtwPrint.SetRedrawOff();

            m_objViewer.m_dtwPrint.Modify("t_date.text='"+m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd")+"'");

            //科室
            if (m_objViewer.txtApplyArea.SelectedValue != null && m_objViewer.txtApplyArea.SelectedValue.ToString() != "%")
            {
                // Alias a is the registration table, so the department filter applies to
                // a.deptid_chr in the ID query, unlike the summary report's t1.curareaid_chr.
                str_DeptWhere = "and a.deptid_chr='" + m_objViewer.txtApplyArea.SelectedValue.ToString().Replace("'", "''") + "'";
                m_objViewer.m_dtwPrint.Modify("t_dept.text='" + m_objViewer.txtApplyArea.Text + "'");
            }
            else
            {
                m_objViewer.m_dtwPrint.Modify("t_dept.text='全院'");
            }
            // txtPatientNo holds comma-separated numbers; each piece is quote-doubled and quoted,
            // so "A1,B2" appends " and a.inpatientid_chr in ('A1','B2' )". Pieces are not trimmed,
            // so a space after a comma becomes part of the value.
            if (m_objViewer.txtPatientNo.Text != null && m_objViewer.txtPatientNo.Text != "")
            {
                 string[] iflag=m_objViewer.txtPatientNo.Text.Split(',');
                 if (iflag.Length >= 1)
                {
                    str_DeptWhere += " and a.inpatientid_chr in (";
                    string strpatientid = string.Empty;
                    for (int i = 0; i < iflag.Length; i++)
                    {
                        strpatientid = strpatientid + "'" + iflag[i].Replace("'", "''") + "'" + ",";
                        if (i == iflag.Length-1)
                        {
                            // The trailing comma is removed after the last piece, which closes the
                            // list cleanly.
                            strpatientid = strpatientid.TrimEnd(',');
                        }
                    }
                    str_DeptWhere = str_DeptWhere + strpatientid + " )";
                }               

            }

            // Same selection as the summary report's ID query, plus str_DeptWhere with its
            // department and patient conditions on alias a.
            strSQL = @"select a.registerid_chr
                      from t_opr_bih_register       a,
                           t_opr_bih_leave          b
                     where a.registerid_chr = b.registerid_chr(+)
                       and a.status_int = 1 
                       " + str_DeptWhere + @"
                       and a.inpatient_dat <
                            to_date('" + strCheckOutDateBegin + @"', 'yyyy-mm-dd hh24:mi:ss')
                       and (b.outhjalriria_dat >=
                           to_date('" + strCurrentTime + @"', 'yyyy-mm-dd hh24:mi:ss') or
                           b.outhjalriria_dat is null)
                       and (b.status_int=1 or b.status_int is null)";
            Inf_clsRptDeptIncomeForFinance_SELBEZOSvc objSvc = null;
            long lngRes = 0;
            DataTable dtbResult = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsRptDeptIncomeForFinance_SELBEZOSvc>();

                lngRes = objSvc.m_lngGetPatientRegiestId_SELBEZO(
                                                        objPrincipal
                                                        , strSQL
                                                        , out dtbResult
                                                        , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                                                         );

            }
            catch (System.Exception ex)
            {
                Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError("连接中间件(clsRptDeptIncomeForFinance_SELBEZOSvc)获取在院病人登记Id操作异常，" + ex.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }

            //判断是否有病人数据
            if (lngRes > 0 && dtbResult.Rows.Count > 0)
            {
                // As in the summary report, the query runs only when IDs were found, and a null
                // dtbResult is guarded by the lngRes test.
                string strRegiestIds = string.Empty;
                //取出病人登记Id
                for (int i = 0; i < dtbResult.Rows.Count; i++)
                {
                    if (i > 0 && i % 1000 == 0)
                    {
                        // Same 1000-item split as the summary report, but on t2.registerid_chr to
                        // match the alias used in the detail query.
                        strRegiestIds = strRegiestIds.TrimEnd(',') + ") or t2.registerid_chr in (";
                    }
                    DataRow dr = dtbResult.Rows[i];

                    if (i == dtbResult.Rows.Count - 1)
                    {
                        strRegiestIds = strRegiestIds + "'" + dr[0].ToString().Trim() + "'";
                    }
                    else
                    {
                        strRegiestIds = strRegiestIds + "'" + dr[0].ToString().Trim() + "'" + ",";

                    }

                }        

                // Joins each charge to its registration and, through an outer join, to
                // registerdetail for lastname_vchr, so a patient without a detail row still
                // appears with a null name; the charge filters match the summary report.
                strSQL = @"select sum(t1.totalmoney_dec),
                           t2.registerid_chr,
                           t3.lastname_vchr,
                           t5.typename_vchr
                      from t_opr_bih_patientcharge t1,
                           t_opr_bih_register t2,
                           t_opr_bih_registerdetail t3,
                           t_bse_chargeitemextype t5
                     where t1.registerid_chr = t2.registerid_chr
                       and t1.invcateid_chr = t5.typeid_chr
                       and t5.flag_int = '4'
                       and t2.registerid_chr = t3.registerid_chr(+)
                       and t1.status_int = 1
                       and t1.pstatus_int in (1, 2, 3, 4)
                       and t1.chargeactive_dat is not null
                       and t1.chargeactive_dat <= to_date('" + strCurrentTime + @"', 'yyyy-mm-dd hh24:mi:ss')
                       and (t2.registerid_chr in (" + strRegiestIds + @"))
                     group by t2.registerid_chr, t3.lastname_vchr, t5.typename_vchr";
                jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(strQueryName, strSQL);
                m_objViewer.m_dtwPrint.SetSqlSelect(strSQL);
                m_objViewer.m_dtwPrint.Retrieve();
                m_objViewer.m_dtwPrint.CalculateGroups();
                m_objViewer.m_dtwPrint.Refresh();
            }
            // Redraw is restored whether or not any registrations were found.
            m_objViewer.m_dtwPrint.SetRedrawOn();
            m_objViewer.m_dtwPrint.Refresh();
        }
        /// <summary>
        /// Builds one query with no service call, using both pickers as a full-timestamp range, and
        /// sums charges per current area, department name and fee type.
        /// </summary>
        internal void m_mthOutpatientDeptCharge()
        {
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = clsPublic.PBLPath; 
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_outpatientcharge";
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);

            // Unlike the in-patient reports, both bounds keep the picker's time of day, and the
            // end picker is used.
            string strBegin = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEnd = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = "";
            string str_DeptWhere = "";
            string strQueryName = "";
            
            strQueryName = "出院未结费用汇总查询";
            m_objViewer.m_dtwPrint.SetRedrawOff();

            // The header shows both timestamps joined by "至".
            m_objViewer.m_dtwPrint.Modify("t_date.text='" + m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + 
                "至" + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
        
            //科室
            if (m_objViewer.txtApplyArea.SelectedValue != null && m_objViewer.txtApplyArea.SelectedValue.ToString() != "%")
            {
                // The condition on t1.curareaid_chr is appended directly after the pstatus_int
                // list in the charge query.
                str_DeptWhere =  "and t1.curareaid_chr='" + m_objViewer.txtApplyArea.SelectedValue.ToString().Replace("'", "''") + "'";
                m_objViewer.m_dtwPrint.Modify("t_dept.text='" + m_objViewer.txtApplyArea.Text + "'");
            }
            else
            {
                m_objViewer.m_dtwPrint.Modify("t_dept.text='全院'");
            }

            // The inline view t2 keeps registrations with status_int 1 and pstatus_int 2 whose
            // leave row has status_int 1 and an outhjalriria_dat after the start and not after the
            // end. The b.status_int=1 test discards rows where the outer join found no leave row.
            // A charge counts only if create_dat lies between that registration's earliest type-5
            // transfer modify_dat and sysdate; with no such transfer, MIN is null, BETWEEN is
            // unknown and the charges drop out.
            strSQL = @"select sum(t1.totalmoney_dec),
       
       t1.curareaid_chr,
       t3.deptname_vchr,
       t5.typename_vchr
  from t_opr_bih_patientcharge t1,
       (select a.registerid_chr
  from t_opr_bih_register a, t_opr_bih_leave b
 where a.registerid_chr = b.registerid_chr(+)
   and a.status_int = 1 and b.status_int=1
   and b.outhjalriria_dat >
       to_date('" + strBegin + @"', 'yyyy-mm-dd hh24:mi:ss')
   and (b.outhjalriria_dat <=
       to_date('" + strEnd + @"', 'yyyy-mm-dd hh24:mi:ss') or
       b.outhjalriria_dat is null) and a.pstatus_int = 2) t2,
       t_bse_deptdesc t3,
       
       t_bse_chargeitemextype t5

 where t1.curareaid_chr = t3.deptid_chr(+)
   and t2.registerid_chr = t1.registerid_chr
   and t5.typeid_chr = t1.invcateid_chr
   and t5.flag_int = '4'
   and t1.status_int = 1
   and t1.pstatus_int in (1, 2, 3, 4)" + str_DeptWhere + @"
   and t1.create_dat between
       (select min(b.modify_dat)
          from t_opr_bih_transfer b
         where b.type_int = 5
           and b.registerid_chr = t2.registerid_chr)
   and sysdate
 group by 
          t1.curareaid_chr,
          t3.deptname_vchr,
          t5.typename_vchr";
            // Retrieval and redraw finish before the SQL is logged, the reverse of the order used
            // by the in-patient reports.
            m_objViewer.m_dtwPrint.SetSqlSelect(strSQL);
            m_objViewer.m_dtwPrint.Retrieve();
            m_objViewer.m_dtwPrint.CalculateGroups();
            m_objViewer.m_dtwPrint.Refresh();
            m_objViewer.m_dtwPrint.SetRedrawOn();
            m_objViewer.m_dtwPrint.Refresh();  
  
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(strQueryName, strSQL);
        }
        /// <summary>
        /// Works like the discharge department summary but groups per registration, patient name
        /// and fee type, and accepts the patient-number list.
        /// </summary>
        internal void m_mthOutpatientChargeDetail()
        {
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = clsPublic.PBLPath; 
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_outpatientchargedetail";
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);

            string strBegin = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEnd = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = "";
            string str_DeptWhere = "";
            string strQueryName = "";
            
            strQueryName = "出院未结算病人明细费用查询";
            m_objViewer.m_dtwPrint.SetRedrawOff();

            m_objViewer.m_dtwPrint.Modify("t_date.text='" + m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss") +
                         "至" + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");


            //科室
            if (m_objViewer.txtApplyArea.SelectedValue != null && m_objViewer.txtApplyArea.SelectedValue.ToString() != "%")
            {
                // The department and patient filters go inside the inline view on alias a, so they
                // narrow the registrations before charges are joined.
                str_DeptWhere = "and a.deptid_chr='" + m_objViewer.txtApplyArea.SelectedValue.ToString().Replace("'", "''") + "'";
                m_objViewer.m_dtwPrint.Modify("t_dept.text='" + m_objViewer.txtApplyArea.Text + "'");
            }
            else
            {
                m_objViewer.m_dtwPrint.Modify("t_dept.text='全院'");
            }
            // Same comma-separated patient list handling as m_mthInpatientChargeDetail:
            // quote-doubled, untrimmed pieces in an IN list on a.inpatientid_chr.
            if (m_objViewer.txtPatientNo.Text != null && m_objViewer.txtPatientNo.Text != "")
            {
                string[] iflag = m_objViewer.txtPatientNo.Text.Split(',');
                if (iflag.Length >= 1)
                {
                    str_DeptWhere += " and a.inpatientid_chr in (";
                    string strpatientid = string.Empty;
                    for (int i = 0; i < iflag.Length; i++)
                    {
                        strpatientid = strpatientid + "'" + iflag[i].Replace("'", "''") + "'" + ",";
                        if (i == iflag.Length - 1)
                        {
                            strpatientid = strpatientid.TrimEnd(',');
                        }
                    }
                    str_DeptWhere = str_DeptWhere + strpatientid + " )";
                }

            }
            // The inline view also carries c.lastname_vchr from the outer-joined registerdetail,
            // so the name comes from t2 and is grouped with the registration ID and fee type; the
            // transfer-based create_dat window matches the department summary.
            strSQL = @"select sum(t1.totalmoney_dec),
       t2.registerid_chr,
       t2.lastname_vchr,
       t5.typename_vchr
  from t_opr_bih_patientcharge t1,
       (select a.registerid_chr, a.deptid_chr, c.lastname_vchr
          from t_opr_bih_register       a,
               t_opr_bih_leave          b,
               t_opr_bih_registerdetail c
         where a.registerid_chr = b.registerid_chr(+)
           and a.registerid_chr = c.registerid_chr(+)
           and a.status_int = 1 " + str_DeptWhere + @" and b.status_int=1
           and b.outhjalriria_dat >
               to_date('" + strBegin + @"', 'yyyy-mm-dd hh24:mi:ss')
           and (b.outhjalriria_dat <=
               to_date('" + strEnd + @"', 'yyyy-mm-dd hh24:mi:ss') or
               b.outhjalriria_dat is null) and a.pstatus_int = 2) t2,
       
       t_bse_chargeitemextype t5

 where t1.registerid_chr = t2.registerid_chr
   and t5.typeid_chr = t1.invcateid_chr
   and t5.flag_int = '4'
   and t1.status_int = 1
   and t1.pstatus_int in (1, 2, 3, 4)
      
   and t1.create_dat between
       (select min(b.modify_dat)
          from t_opr_bih_transfer b
         where b.type_int = 5
           and b.registerid_chr = t2.registerid_chr)
   and sysdate
 group by t2.registerid_chr, t2.lastname_vchr, t5.typename_vchr";
            m_objViewer.m_dtwPrint.SetSqlSelect(strSQL);
            m_objViewer.m_dtwPrint.Retrieve();
            m_objViewer.m_dtwPrint.CalculateGroups();
            m_objViewer.m_dtwPrint.Refresh();
            m_objViewer.m_dtwPrint.SetRedrawOn();
            m_objViewer.m_dtwPrint.Refresh();
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(strQueryName, strSQL);  
        }
        /// <summary>
        /// Lists charge entries in a time range with fee type, doctor name, amount and money,
        /// optionally limited to one creating area.
        /// </summary>
        internal void m_mthDoctorWorkSelect()
        {
            m_objViewer.m_dtwPrint.DataWindowObject = null;
            m_objViewer.m_dtwPrint.LibraryList = clsPublic.PBLPath; 
            m_objViewer.m_dtwPrint.DataWindowObject = "d_bih_doctorworkingselect";
            m_objViewer.m_dtwPrint.SetTransaction(m_objViewer.pbTrans);

            // Full timestamps from both pickers; operdate_dat is compared against them with
            // BETWEEN, inclusive at both ends.
            string strBegin = m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strEnd = m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string strSQL = "";
            string str_DeptWhere = "";
            string strQueryName = "";
            
            strQueryName = "住院医生工作量统计报表";
            m_objViewer.m_dtwPrint.SetRedrawOff();

            m_objViewer.m_dtwPrint.Modify("t_date.text='" + m_objViewer.m_dtpStartDate.Value.ToString("yyyy-MM-dd HH:mm:ss") +
                         "至" + m_objViewer.m_dtpEndDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");
            //科室
            if (m_objViewer.txtApplyArea.SelectedValue != null && m_objViewer.txtApplyArea.SelectedValue.ToString() != "%")
            {
                // This filter applies to the charge entry's a.createarea_chr, not to a
                // registration or patient department.
                str_DeptWhere = "and a.createarea_chr='" + m_objViewer.txtApplyArea.SelectedValue.ToString().Replace("'", "''") + "'";
                m_objViewer.m_dtwPrint.Modify("t_dept.text='" + m_objViewer.txtApplyArea.Text + "'");
            }
            else
            {
                m_objViewer.m_dtwPrint.Modify("t_dept.text='全院'");
            }

            // Returns one row per charge entry with no SQL aggregation, for fee types with
            // flag_int 4; the inner join on t_bse_employee drops entries whose chargedoctorid_chr
            // matches no employee.
            strSQL = @" select b.typeid_chr,
        b.typename_vchr,
        c.lastname_vchr,
        a.amount_dec,
        a.totalmoney_dec
   from t_opr_bih_chargeitementry a,
        t_bse_chargeitemextype    b,
        t_bse_employee            c
  where a.invcateid_chr = b.typeid_chr
    and a.chargedoctorid_chr = c.empid_chr " + str_DeptWhere + @"
    and b.flag_int = 4 
    and a.operdate_dat between 
       to_date('" + strBegin + @"', 'yyyy-MM-dd hh24:mi:ss') and
       to_date('" + strEnd + @"', 'yyyy-MM-dd hh24:mi:ss')";
            // The same retrieve, group, refresh and redraw sequence as the other reports, with the
            // SQL logged afterwards.
            m_objViewer.m_dtwPrint.SetSqlSelect(strSQL);
            m_objViewer.m_dtwPrint.Retrieve();
            m_objViewer.m_dtwPrint.CalculateGroups();
            m_objViewer.m_dtwPrint.Refresh();
            m_objViewer.m_dtwPrint.SetRedrawOn();
            m_objViewer.m_dtwPrint.Refresh();
            
            jalmeDor.Ipd.Base.Gui.clsBIHPublic.WriteSQLLog(strQueryName, strSQL);
        }
        #endregion
    }

}
