using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Dcl.Charge.Report;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_DoctorInceptPatient : clsController_Base
    {
        clsDcl_DoctorInceptPatient objReport;
        private frmRptDoctorInceptPatient m_objViewer;
        private DataTable dtExport = null;

        public clsCtl_DoctorInceptPatient()
        {
            objReport = new clsDcl_DoctorInceptPatient();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptDoctorInceptPatient)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 取得医生接诊病人报表
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_status"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_blnIns"></param>
        public void m_mthGetDoctorInceptPatientData(string p_strStartDate, string p_strEndDate, string p_strType, string p_status, string p_strDeptId, bool p_blnIns)
        {
            DataTable dtbResult = null;
            long lngRes = objReport.m_lngGetDoctorInceptPatientDate(p_strStartDate, p_strEndDate, p_strType,p_status, p_strDeptId, p_blnIns, out dtbResult);
            if (lngRes>0)
            {
                dtExport = new DataTable();
                dtExport.Columns.Add("empno", typeof(string));
                dtExport.Columns.Add("dept", typeof(string));
                dtExport.Columns.Add("doctor", typeof(string));
                dtExport.Columns.Add("count", typeof(string));
                int i = dtbResult.Rows.Count;
                DateTime startDate = DateTime.Now;
                DateTime endDate = DateTime.Now;

                DataRow dr = null;
                int indays = 0;
                int inhours = 0;
                int inminutes = 0; 
                if (i > 0 && p_strType != "0")
                {

                    for (int j = i - 1; j >= 0; j--)
                    {
                        dr = dtbResult.Rows[j];

                        if (dr["enddate"] == System.DBNull.Value && p_strType == "1")
                        {
                            continue;
                        }
                        else if (dr["enddate"] == System.DBNull.Value && p_strType == "2")
                        {
                            dtbResult.Rows.RemoveAt(j);
                            continue;
                        }

                        startDate = System.Convert.ToDateTime(dr["startdate"].ToString());
                        endDate = System.Convert.ToDateTime(dr["enddate"].ToString());

                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.洪湖总院 
                            && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.上传HIS金额))
                        {
                            int inhjalririadays = 0;
                            clsGlobalValueTool.m_mthGetInHjalririaDays(startDate, endDate, ref indays, ref inhours, ref inhjalririadays);
                        }
                        else
                        {
                            int age2month = 0;
                            int age2day = 0;
                            clsCalculateAge.s_strCalAge(dr["startdate"].ToString(), endDate,
                                  clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref age2month,
                                    ref age2day, ref indays, ref inhours, ref inminutes);
                        }
                        if (p_strType == "1")
                        {
                            if (!(indays > 3))
                            {
                                dtbResult.Rows.RemoveAt(j);
                                continue;
                            }
                        }
                        if (p_strType == "2")
                        {
                            if (indays > 3)
                            {
                                dtbResult.Rows.RemoveAt(j);
                                continue;
                            }
                        }
                    }  
                }


                m_objViewer.m_dtbData = dtbResult;
                List<string> listDoctor = new List<string>();
                DataRow dr1 = null;
                int _count = 0;
                i = dtbResult.Rows.Count;
                string doctorid = "";
                m_objViewer.dwRpt.SetRedrawOff();
                m_objViewer.dwRpt.Reset();
                int row = 0;

                for (int j = 0; j < i; j++)
                {
                    dr = dtbResult.Rows[j];
                    doctorid = dr["empno_chr"].ToString();
                    _count = 1;
                    if (listDoctor.Contains(doctorid))
                    {
                        continue;
                    }
                    for (int j1 = j + 1; j1 < i; j1++)
                    {
                        dr1 = dtbResult.Rows[j1];
                        if (doctorid == dr1["empno_chr"].ToString())
                        {
                            _count = _count + 1;
                        }
                    }
                    listDoctor.Add(doctorid);

                    row = m_objViewer.dwRpt.InsertRow(0);
                    m_objViewer.dwRpt.SetItemString(row, "empno", doctorid);
                    m_objViewer.dwRpt.SetItemString(row, "dept", dr["deptname"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "doctor", dr["lastname_vchr"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "count", _count.ToString());

                    DataRow newRow = dtExport.NewRow();
                    newRow["empno"] = doctorid;
                    newRow["dept"] = dr["deptname"].ToString();
                    newRow["doctor"] = dr["lastname_vchr"].ToString();
                    newRow["count"] = _count.ToString();
                    dtExport.Rows.Add(newRow);
                }

                //抬头设置
                m_objViewer.dwRpt.Modify("t_date.text='" + p_strStartDate + " 至 " + p_strEndDate + "'");
                m_objViewer.dwRpt.Modify("t_dept.text='"+m_objViewer.LoginInfo.m_strdepartmentName+"'");
                m_objViewer.dwRpt.Modify("t_ptintdept.text='" +m_objViewer.LoginInfo.m_strdepartmentName + "'");
                if (p_strType != "1")
                {
                    m_objViewer.dwRpt.Modify("t_remark.text=''");
                }
                if(p_status=="0")
                {
                    m_objViewer.dwRpt.Modify("t_status.text=''");
                }
                else if(p_status == "1")
                {
                    m_objViewer.dwRpt.Modify("t_status.text='在职'");
                }
                else
                {
                    m_objViewer.dwRpt.Modify("t_status.text='退休'");
                }
                m_objViewer.dwRpt.SetRedrawOn();
                m_objViewer.dwRpt.Refresh();
            }

        }
        /// <summary>
        /// 取得医生接诊病人详细报表
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_status"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_blnIns"></param>
        public void m_mthGetDoctorInceptPatientDataDetail(string p_strStartDate, string p_strEndDate, string p_strType, string p_status, string p_strDeptId, bool p_blnIns)
        {
            DataTable dtbResult = null;
            long lngRes = 0;
            if (m_objViewer.m_chkDoctor.Checked)
            {
                if (m_objViewer.txtChargeDoctor.SelectedValue == "" || m_objViewer.txtChargeDoctor.SelectedValue == null)
                {
                    System.Windows.Forms.MessageBox.Show("请选择医生!","系统提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                lngRes = objReport.m_lngGetDoctorInceptPatientDetial(p_strStartDate, p_strEndDate, m_objViewer.txtChargeDoctor.SelectedValue, p_blnIns, out dtbResult);
            }
            else
            {
                lngRes = objReport.m_lngGetDoctorInceptPatientDetial(p_strStartDate, p_strEndDate, p_strType, p_status, p_strDeptId, p_blnIns, out dtbResult);
            }

            if (lngRes > 0)
            {
                int i = dtbResult.Rows.Count;
                DateTime startDate = DateTime.Now;
                DateTime endDate = DateTime.Now;

                DataRow dr = null;
                int indays = 0;
                int inhours = 0;
                int inminutes = 0;
                if (i > 0 && p_strType != "0")
                {

                    for (int j = i - 1; j >= 0; j--)
                    {
                        dr = dtbResult.Rows[j];

                        if (dr["enddate"] == System.DBNull.Value && p_strType == "1")
                        {
                            continue;
                        }
                        else if (dr["enddate"] == System.DBNull.Value && p_strType == "2")
                        {
                            dtbResult.Rows.RemoveAt(j);
                            continue;
                        }

                        startDate = System.Convert.ToDateTime(dr["startdate"].ToString());
                        endDate = System.Convert.ToDateTime(dr["enddate"].ToString());

                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.洪湖总院
                            && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.上传HIS金额))
                        {
                            int inhjalririadays = 0;
                            clsGlobalValueTool.m_mthGetInHjalririaDays(startDate, endDate, ref indays, ref inhours, ref inhjalririadays);
                        }
                        else
                        {
                            int age2month = 0;
                            int age2day = 0;
                            clsCalculateAge.s_strCalAge(dr["startdate"].ToString(), endDate,
                                   clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref age2month,
                                    ref age2day, ref indays, ref inhours, ref inminutes);
                        }
                        if (p_strType == "1")
                        {
                            if (!(indays > 3))
                            {
                                dtbResult.Rows.RemoveAt(j);
                                continue;
                            }
                        }
                        if (p_strType == "2")
                        {
                            if (indays > 3)
                            {
                                dtbResult.Rows.RemoveAt(j);
                                continue;
                            }
                        }
                    }
                }


                m_objViewer.m_dtbData = dtbResult;
                

                i = dtbResult.Rows.Count;

                m_objViewer.dwRpt.SetRedrawOff();
                m_objViewer.dwRpt.Reset();

                int row = 0;

                for (int j = 0; j < i; j++)
                {
                    dr = dtbResult.Rows[j];

                    row = m_objViewer.dwRpt.InsertRow(0);
                    if (dr["enddate"] != System.DBNull.Value)
                    {
                        startDate = System.Convert.ToDateTime(dr["startdate"].ToString());
                        endDate = System.Convert.ToDateTime(dr["enddate"].ToString());
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.洪湖总院
                            && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.上传HIS金额))
                        {
                             int inhjalririadays = 0;
                            clsGlobalValueTool.m_mthGetInHjalririaDays(startDate, endDate, ref indays, ref inhours, ref inhjalririadays);
                        }
                        else
                        {
                             int age2month = 0;
                             int age2day = 0;
                             clsCalculateAge.s_strCalAge(dr["startdate"].ToString(), endDate,
                                                   clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, ref age2month,
                                                    ref age2day, ref indays, ref inhours, ref inminutes);
                        }
                        m_objViewer.dwRpt.SetItemString(row, "indays", indays.ToString());
                    }
                    
                    m_objViewer.dwRpt.SetItemString(row, "deptname", dr["deptname"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "empno", dr["empno_chr"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "empname", dr["doctorname"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "indate", dr["startdate"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "outdate", dr["enddate"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "inpatientid", dr["inpatientid_chr"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "patientname", dr["patientname"].ToString());
                    m_objViewer.dwRpt.SetItemString(row, "doctornum", "0");
                    m_objViewer.dwRpt.SetItemString(row, "deptnum", "0");
                    
                }


                //抬头设置

                m_objViewer.dwRpt.Modify("t_date.text='" + p_strStartDate + " 至 " + p_strEndDate + "'");
                m_objViewer.dwRpt.Modify("t_total.text='" + i.ToString() + "人'");
                m_objViewer.dwRpt.Modify("t_type.text='(" + m_objViewer.cboType.Text + ")'");
                
                m_objViewer.dwRpt.Sort();
                m_objViewer.dwRpt.SetRedrawOn();
                m_objViewer.dwRpt.Refresh();
            }

        }

        /// <summary>
        /// 医生接诊病人按科打印
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_status"></param>
        /// <param name="p_dtbData"></param>
        public void m_mthPartingPrint(string p_strStartDate, string p_strEndDate, string p_strType, string p_status, DataTable p_dtbData)
        {
            DataWindowControl dw = new DataWindowControl();
            DataView dv = null;
            int i = m_objViewer.m_dtbData.Rows.Count;
            
            List<string> listDoctor = new List<string>();
            List<string> listDept = new List<string>();
            DataRow dr = null;
            DataRow dr1 = null;
            int _count = 0;
            string doctorid = "";
            string deptName = "";
            for (int j = 0; j < i; j++)
            {
                dr = m_objViewer.m_dtbData.Rows[j];
                doctorid = dr["empno_chr"].ToString();
                deptName = dr["deptname"].ToString();
                if (listDept.Contains(deptName))
                {
                    continue;
                }
                else
                {
                    listDept.Add(deptName);
                    listDoctor = new List<string>();

                    dv = new DataView(m_objViewer.m_dtbData);
                    dv.RowFilter = "deptname='" + deptName.Replace("'", "''") + "'";
                    

                    dw.LibraryList = clsPublic.PBLPath;
                    dw.DataWindowObject = "d_bih_doctorInceptPatient";

                    dw.SetRedrawOff();
                    dw.Reset();
                    int row = 0;

                    for (int j1 = 0; j1 < dv.Count; j1++)
                    {
                        doctorid = dv[j1].Row["empno_chr"].ToString();
                        _count = 1;
                        if (listDoctor.Contains(doctorid))
                        {
                            continue;
                        }
                        for (int j2 = j1 + 1; j2 < dv.Count; j2++)
                        {
                            dr1 = dv[j2].Row;
                            if (doctorid == dr1["empno_chr"].ToString())
                            {
                                _count = _count + 1;
                            }
                        }
                        listDoctor.Add(doctorid);

                        row = 0;
                        row = dw.InsertRow(0);
                        dw.SetItemString(row, "empno", doctorid);
                        dw.SetItemString(row, "dept", dv[j1].Row["deptname"].ToString());
                        dw.SetItemString(row, "doctor", dv[j1].Row["lastname_vchr"].ToString());
                        dw.SetItemString(row, "count", _count.ToString());

                        //抬头设置
                        dw.Modify("t_date.text='" + p_strStartDate + " 至 " + p_strEndDate + "'");
                        dw.Modify("t_dept.text='" + m_objViewer.LoginInfo.m_strdepartmentName + "'");
                        dw.Modify("t_ptintdept.text='" +  m_objViewer.LoginInfo.m_strdepartmentName + "'");
                    }
                    if (p_strType != "1")
                    {
                        dw.Modify("t_remark.text=''");
                    }

                    if (p_status == "0")
                    {
                        dw.Modify("t_status.text=''");
                    }
                    else if (p_status == "1")
                    {
                        dw.Modify("t_status.text='" + deptName + " 在职'");
                    }
                    else
                    {
                        dw.Modify("t_status.text='" + deptName + " 退休'");
                    }


                    dw.SetRedrawOn();
                    dw.Refresh();


                    dw.Print(false);
                    dw.DataWindowObject = null;
                    
                }

            }


        }
        /// <summary>
        /// 科室列表
        /// </summary>
        /// <param name="p_dtResult"></param>
        public void m_mthGetAllDept(out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            lngRes = objReport.m_lngGetAllDept(out p_dtResult);
        }


        /// <summary>
        /// 所有医生名单
        /// </summary>
        /// <param name="p_dtResult"></param>
        public void m_mthGetAllEmployee(out System.Data.DataTable p_dtResult)
        {
            long lngRes = 0;
            lngRes = objReport.m_lngGetAllEmployee(out p_dtResult);
        }

        internal void  m_mthExport()
        {
            if(dtExport==null) return;
        }

        private string NumTochr(int Num)
        {
            return ((Char)(64 + Num)).ToString();
        }

        private string NumToExeclRowStr(int Num)
        {
            if (Num < 27)
                return NumTochr(Num);
            else
        {
                int num1 = (Num / 26);
                int num2 = Num - num1 * 26;
                return NumTochr(num1) + NumTochr(num2);
            }
        }

    }
}
