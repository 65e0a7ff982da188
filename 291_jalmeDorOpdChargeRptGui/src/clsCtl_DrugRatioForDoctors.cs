/*
 * Drives a per-doctor drug ratio report. m_mthBandGroupData fills the group picker with the groups
 * visible to the logged-in employee, and can add a whole-hjalriria entry at the top.
 * m_mthRptDrugRatioForDoctor then fetches outpatient and inpatient medicine and total charges per
 * doctor. A multi-day range is queried in daily chunks that are merged per doctor. It looks up
 * each doctor's group and fills a DataWindow with the rows that match the selected group.
 * Set_GUI_Apperance must run first, because both methods reach the form through m_objViewer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Opd.Charge.Rpt.Gui;
using System.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class clsCtl_DrugRatioForDoctors : clsController_Base
    {
        /// <summary>
        /// Set by Set_GUI_Apperance and null until then. Every other method reads the form's
        /// controls and login info through it.
        /// </summary>
        private frmDrugRatioForDoctors m_objViewer;
        public clsCtl_DrugRatioForDoctors()
        { }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws if the form passed in is not a frmDrugRatioForDoctors.
            m_objViewer = (frmDrugRatioForDoctors)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 医生药品比例报表
        /// </summary>
        /// <param name="dw">显示结果集</param>
        /// <param name="dtmBegin">开始日期</param>
        /// <param name="dtmEnd">结束日期</param>
        /// <param name="p_glstOPMedCatID">药品类别</param>
        /// <param name="p_lstEmpID">工作人员</param>
        internal void m_mthRptDrugRatioForDoctor(DataWindowControl dw, DateTime dtmBegin, DateTime dtmEnd, List<string> p_glstIPMedCatID, List<string> p_glstOPMedCatID, List<string> p_lstEmpID, List<string> p_lstInvCateID)
        {
            string doctorGroup = "";
            // With no group chosen, the report stops before the progress window or any query.
            // Otherwise the selected row's groupname_vchr value becomes the filter used when rows
            // are added.
            if (m_objViewer.txtGroupName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择分组");
                return;
            }
            else
                doctorGroup = m_objViewer.txtGroupName.SelectedItem["groupname_vchr"].ToString().Trim();
            // Subtracts the begin timestamp from the end date at midnight. Days is therefore the
            // number of whole days between them, truncated toward zero. Example: begin at 08:00
            // and end at 17:00 two days later gives 1 day 16 hours, so Days is 1. Begin at 08:00
            // and end later the same day gives minus 8 hours, so Days is 0. An end date before the
            // begin day makes Days negative, and then neither branch below runs.
            TimeSpan ts = dtmEnd.Date - dtmBegin;//计算查询的天数,用于统计每天的数据

            Dictionary<string, clsDoctorMedChargeRatio> dicDrugRatioForDoctors = new Dictionary<string, clsDoctorMedChargeRatio>();
            // Receives each chunk's result before it is folded into dicDrugRatioForDoctors.
            Dictionary<string, clsDoctorMedChargeRatio> dicMedFeeRatio = null;//用于统计每天的数据

            // Maps doctor ID to group name. It is filled once after merging and used both to
            // filter the rows and to label them.
            Dictionary<string, string> dicGroupid = new Dictionary<string, string>();
            string beginDate = "";//用于统计的开始日期
            string endDate = "";//用于统计的结束日期

            // The progress window stays up until Hide at the end of the method. The empty-group
            // return above happens before it is shown.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计费用数据，请稍候...");
            // A range within one day is fetched with a single query over the exact begin and end
            // values.
            if (ts.Days == 0)
            {
                beginDate = dtmBegin.ToString();
                endDate = dtmEnd.ToString();
                Inf_clsDrugRatioForDoctorsSvc objInf_clsDrugRatioForDoctorsOutSvc = null;

                try
                {
                    objInf_clsDrugRatioForDoctorsOutSvc = clsServiceProxyFactory.Create<Inf_clsDrugRatioForDoctorsSvc>();
                    objInf_clsDrugRatioForDoctorsOutSvc.m_lngGetOPChargeDoctor(out dicDrugRatioForDoctors, beginDate, endDate, p_glstOPMedCatID, p_glstIPMedCatID, p_lstEmpID, p_lstInvCateID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsDrugRatioForDoctorsSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objInf_clsDrugRatioForDoctorsOutSvc != null) objInf_clsDrugRatioForDoctorsOutSvc = null;
                }
            }
            else if (ts.Days > 0)
            {
                #region
                // Runs one query per chunk. Chunk 0 goes from the begin time to 23:59:59 that day,
                // and middle chunks cover whole days. The last chunk, i equal to Days, goes from
                // 00:00:00 on begin day plus Days to the exact end. In the 1-day-16-hour example
                // above, chunk 0 is 08:00 to 23:59:59 on the first day, and chunk 1 runs from
                // midnight of the second day to 17:00 on the third.
                for (int i = 0; i <= ts.Days; i++)
                {
                    if (i == 0)
                    {
                        beginDate = dtmBegin.ToString();
                        endDate = dtmBegin.ToString("yyyy-MM-dd 23:59:59");
                    }
                    else if (i == ts.Days)
                    {
                        beginDate = dtmBegin.AddDays(i).ToString("yyyy-MM-dd 00:00:00");
                        endDate = dtmEnd.ToString();
                    }
                    else
                    {
                        beginDate = dtmBegin.AddDays(i).ToString("yyyy-MM-dd 00:00:00");
                        endDate = dtmBegin.AddDays(i).ToString("yyyy-MM-dd 23:59:59");
                    }

                    // Lets the form repaint and handle input between the blocking service calls.
                    Application.DoEvents();

                    Inf_clsDrugRatioForDoctorsSvc objInf_clsDrugRatioForDoctorsOutSvc = null;
                    try
                    {
                        objInf_clsDrugRatioForDoctorsOutSvc = clsServiceProxyFactory.Create<Inf_clsDrugRatioForDoctorsSvc>();
                        objInf_clsDrugRatioForDoctorsOutSvc.m_lngGetOPChargeDoctor(out dicMedFeeRatio, beginDate, endDate, p_glstOPMedCatID, p_glstIPMedCatID, p_lstEmpID, p_lstInvCateID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    }
                    catch (Exception ex)
                    {
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError("连接中间件clsDrugRatioForDoctorsSvc)操作异常，" + ex.Message);
                        // A failed chunk is logged and skipped, so its charges are left out of the
                        // totals without any message to the user.
                        continue;
                    }
                    finally
                    {
                        if (objInf_clsDrugRatioForDoctorsOutSvc != null) objInf_clsDrugRatioForDoctorsOutSvc = null;
                    }
                    //合并同一医生的费用
                    foreach(var t in dicMedFeeRatio)
                    {
                        // An existing doctor entry adds the four amounts. A doctor first seen in
                        // this chunk stores the returned object itself, so later chunks add into
                        // that same object.
                        if(dicDrugRatioForDoctors.ContainsKey(t.Key))
                        {
                            dicDrugRatioForDoctors[t.Key].m_dclOPMedTotalMoney += t.Value.m_dclOPMedTotalMoney;
                            dicDrugRatioForDoctors[t.Key].m_dclOPAllTotalMoney += t.Value.m_dclOPAllTotalMoney;
                            dicDrugRatioForDoctors[t.Key].m_dclIPAllTotalMoney += t.Value.m_dclIPAllTotalMoney;
                            dicDrugRatioForDoctors[t.Key].m_dclIPMedTotalMoney += t.Value.m_dclIPMedTotalMoney;
                        }
                        else
                        {
                            dicDrugRatioForDoctors.Add(t.Key,t.Value);
                        }
                    }
                    Application.DoEvents();

                }
                #endregion
            }

            if (dicDrugRatioForDoctors.Count > 0)
            {
                // Group names are fetched once, for every doctor found across all chunks.
                List<string> lstDoctorID=new List<string>(dicDrugRatioForDoctors.Keys);
                Inf_clsDrugRatioForDoctorsSvc objInf_clsDrugRatioForDoctorsOutSvc1 = null;
                try
                {
                    objInf_clsDrugRatioForDoctorsOutSvc1 = clsServiceProxyFactory.Create<Inf_clsDrugRatioForDoctorsSvc>();
                    objInf_clsDrugRatioForDoctorsOutSvc1.m_lngGetDoctorGroupName(lstDoctorID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out dicGroupid);

                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsDrugRatioForDoctorsSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objInf_clsDrugRatioForDoctorsOutSvc1 != null) objInf_clsDrugRatioForDoctorsOutSvc1 = null;
                }
                //注意:dw显示前,必须先显示数据
                dw.DataWindowObject = null;
                // DataWindowObject is set to null and then reassigned. This reloads the empty
                // report layout, dropping rows left from an earlier run.
                dw.DataWindowObject = "d_op_drugratioincome";
                int rowIndex = 0;
                // Redraw stays off while rows are inserted and sorted, and comes back on just
                // before Refresh.
                dw.SetRedrawOff();
                foreach (var t in dicDrugRatioForDoctors)
                {
                    // A doctor with no group entry never gets a row, even under the whole-hjalriria
                    // option.
                    if (dicGroupid.ContainsKey(t.Value.m_strDoctorID) )
                    {
                        // The whole-hjalriria choice is matched by its display name and lists
                        // every doctor who has a group. Any other choice lists only doctors whose
                        // trimmed group name equals the selected name.
                        if (doctorGroup == "全院")
                        {
                            rowIndex = dw.InsertRow();
                            dw.SetItemString(rowIndex, "doctorname", t.Value.m_strDoctorName);
                            if (dicGroupid.ContainsKey(t.Value.m_strDoctorID))
                            {
                                dw.SetItemString(rowIndex, "groupname", dicGroupid[t.Value.m_strDoctorID].Trim());
                            }
                            dw.SetItemDecimal(rowIndex, "iptotalmoney", t.Value.m_dclIPAllTotalMoney);
                            dw.SetItemDecimal(rowIndex, "ipmedmoney", t.Value.m_dclIPMedTotalMoney);
                            dw.SetItemDecimal(rowIndex, "optotalmoney", t.Value.m_dclOPAllTotalMoney);
                            dw.SetItemDecimal(rowIndex, "opmedmoney", t.Value.m_dclOPMedTotalMoney);

                        }
                        else if (dicGroupid[t.Value.m_strDoctorID].Trim() == doctorGroup)
                        {
                            rowIndex = dw.InsertRow();
                            dw.SetItemString(rowIndex, "doctorname", t.Value.m_strDoctorName);
                            if(dicGroupid.ContainsKey(t.Value.m_strDoctorID))
                            {
                                dw.SetItemString(rowIndex, "groupname", dicGroupid[t.Value.m_strDoctorID].Trim());
                            }
                            
                            dw.SetItemDecimal(rowIndex, "iptotalmoney", t.Value.m_dclIPAllTotalMoney);
                            dw.SetItemDecimal(rowIndex, "ipmedmoney", t.Value.m_dclIPMedTotalMoney);
                            dw.SetItemDecimal(rowIndex, "optotalmoney", t.Value.m_dclOPAllTotalMoney);
                            dw.SetItemDecimal(rowIndex, "opmedmoney", t.Value.m_dclOPMedTotalMoney);
                            
                        }
                    }

                }
                string strHjalririaName = clsOpdPublic.m_strGetHjalririaName(((frmMDI_Child_Base)m_objViewer).LoginInfo.m_strHjalririaId);
                // The date line shows the full begin and end values. The title uses only the begin
                // year and month, so a range that crosses months is titled with its first month.
                dw.Modify("t_date.text = '" + dtmBegin.ToString() + " 至 " + dtmEnd.ToString() + "'");                                                                       //给报表赋值
                dw.Modify("t_title.text = '" + strHjalririaName + dtmBegin.ToString("yyyy年MM月") + "药品比例表'");
                // Rows are ordered by group name, then by doctor name within each group.
                dw.SetSort("groupname,doctorname");
                dw.Sort();
                dw.SetRedrawOn();
                dw.Refresh();
            }
            // Preview settings apply even when no doctor was found. In that case the DataWindow
            // keeps whatever it showed before.
            dw.PrintProperties.Preview = true;
            dw.PrintProperties.ShowPreviewRulers = true;
            jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
        }


        /// <summary>
        /// Must run after Set_GUI_Apperance and before the report, which reads the groupname_vchr
        /// column of the selected row from the table bound here.
        /// </summary>
        public void m_mthBandGroupData()
        {
            //绑定分组datetable
            DataTable dtTemp = null;
            Inf_clsDrugRatioForDoctorsSvc objInf_clsDrugRatioForDoctorsSvc = null;
            try
            {
                objInf_clsDrugRatioForDoctorsSvc = clsServiceProxyFactory.Create<Inf_clsDrugRatioForDoctorsSvc>();
                // Fetches the groups linked to the logged-in employee. If this fails, the user is
                // told and the picker is left unbound.
                objInf_clsDrugRatioForDoctorsSvc.m_lngGetGroupInfoByDoctorID(((frmMDI_Child_Base)m_objViewer).LoginInfo.m_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtTemp);
                
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsSvc_DoctorReport_Query)操作异常，" + ex.Message);
                System.Windows.Forms.MessageBox.Show("获取分组信息失败");
                return;
            }
            finally
            {
            }
            string[] tempStrFirstDisCataDefine = new string[] { };
            // System parameter 6081 is a semicolon-separated list of employee IDs. Only those
            // employees get the whole-hjalriria option.
            tempStrFirstDisCataDefine = clsGlobalParameterSettingTool.s_strGetSysParameterValue("6081", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Split(';');
            // Split yields at least one element, so the loop always runs. It inserts a
            // whole-hjalriria row at index 0 for each entry that, once trimmed, equals the
            // logged-in employee ID.
            if (tempStrFirstDisCataDefine.Length > 0)
            {
                DataRow _Row = null;
                for (int i = 0; i < tempStrFirstDisCataDefine.Length; i++)
                {
                    if (tempStrFirstDisCataDefine[i].Trim().Equals(((frmMDI_Child_Base)m_objViewer).LoginInfo.m_strEmpID))
                    {
                        // The new row takes the service table's schema. Setting a column that
                        // table lacks throws ArgumentException.
                        _Row = dtTemp.NewRow();
                        _Row["empid_chr"] = ((frmMDI_Child_Base)m_objViewer).LoginInfo.m_strEmpID;
                        // Row 0 is the whole-hjalriria entry; the report matches its name "全院", not
                        // this ID.
                        _Row["groupid_chr"] = "0000000";
                        _Row["groupname_vchr"] = "全院";
                        _Row["usercode_chr"] = "00";
                        _Row["memo_vchr"] = "";
                        dtTemp.Rows.InsertAt(_Row, 0);
                    }
                }
            }
            TextBoxFilterColumn[] filterColumn = new TextBoxFilterColumn[3];
            // Three dropdown columns over the same table: the ID column is given 0 as its third
            // argument, and the code and name columns get 80 and 120.
            filterColumn[0] = new TextBoxFilterColumn("groupid_chr", "ID", 0);
            filterColumn[1] = new TextBoxFilterColumn("usercode_chr", "分组编码", 80);
            filterColumn[2] = new TextBoxFilterColumn("groupname_vchr", "分组名称", 120);

            this.m_objViewer.txtGroupName.Columns.AddRange(filterColumn);

            // The picker's value is the group ID and its shown text is the group name. The report
            // filters on the name, not on this value.
            this.m_objViewer.txtGroupName.ValueMember = "groupid_chr";
            this.m_objViewer.txtGroupName.DisplayMember = "groupname_vchr";
            // DataSource is bound last, after the columns and the value and display members are
            // set.
            this.m_objViewer.txtGroupName.DataSource = dtTemp;
           
           
        }
    }
}
