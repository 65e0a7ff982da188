using System;
using System.Collections.Generic;
using System.Linq;
using jalmeDor;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Dcl.Charge.Report;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    class clsCtl_InceptPatient : clsController_Base
    {
        private frmRptInceptPatient m_objViewer;
        private clsDcl_InceptPatient m_objDomain;
        private DataTable dtExport = null;
        #region 属性

        /// <summary>
        /// 医院名称
        /// </summary>
        public string HjalririaName
        {
            get
            {
                return this.hospname;
            }
            set
            {
                this.hospname = value;
            }
        }
        /// <summary>
        /// 医院名称
        /// </summary>
        private String hospname = "";
        #endregion
        /// <summary>
        /// 接诊病人统计
        /// </summary>
        public clsCtl_InceptPatient()
        {
            m_objDomain = new clsDcl_InceptPatient();
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }

        /// <summary>
        /// 动绑定界面和控制层
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            this.m_objViewer = (frmRptInceptPatient)frmMDI_Child_Base_in;
        }
        /// <summary>
        /// 接诊病人统计
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_blnIns"></param>
        public void m_mthGetInceptPatientData(string p_strStartDate, string p_strEndDate, string p_strType, bool p_blnIns)
        {
            DataTable dtbResult = null;
            long lngRes = m_objDomain.m_lngGetInceptPatientData(p_strStartDate, p_strEndDate, p_strType, p_blnIns, out dtbResult);
            # region 当入出类型为门诊时，将科室门诊转换为产科
            List<string> deptidList = new List<string>();
            deptidList.Add("0034");//产科门诊
            deptidList.Add("0037");//产科妇少门诊
            deptidList.Add("0081");//产科中心门诊
            deptidList.Add("0038");//产科检查
            string filterString = "deptid ='0034' or deptid = '0037' or deptid = '0081' or deptid = '0038'";
            #endregion

            if (lngRes > 0)
            {
                dtExport = new DataTable();
                dtExport.Columns.Add("deptname", typeof(string));
                dtExport.Columns.Add("count", typeof(string));
                int i = dtbResult.Rows.Count;
                DataRow dr = null;
                DataRow dr1 = null;
                DateTime startDate = DateTime.Now;
                DateTime endDate = DateTime.Now;

                int indays = 0;
                int inhours = 0;
                int inminutes = 0; 
                if (p_strType != "0")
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

                        int inhjalririadays = 0;
                        int age2month = 0;
                        int age2day = 0;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.洪湖总院
                            && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.上传HIS金额))
                        {
                            clsGlobalValueTool.m_mthGetInHjalririaDays(startDate, endDate, ref indays, ref inhours, ref inhjalririadays);
                        }
                        else
                        {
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

                List<string> deptList = new List<string>();
                DataRow dr2 = null;
                int _count = 0;
                DataView dv = new DataView(dtbResult);
                dv.RowFilter = "status =0";
                i = dv.Count;
                string deptName = "";
                m_objViewer.dwRpt.SetRedrawOff();
                m_objViewer.dwRpt.Reset();
                int row = 0;

                for (int j = 0; j < i; j++)
                {
                    dr = dv[j].Row;
                    deptName = dr["deptname"].ToString();
                    string deptid = dr["deptid"].ToString();
                    _count = 1;
                    if (deptList.Contains(deptid))
                    {
                        continue;
                    }
                    #region 产科--返回时设置DOM
                    if (deptidList.Contains(deptid))
                    {

                        dv.RowFilter = filterString;
                        if (dv.Count > 0)
                        {
                            deptList.Add("0034");
                            deptList.Add("0037");
                            deptList.Add("0081");
                            deptList.Add("0038");
                            row = m_objViewer.dwRpt.InsertRow(0);
                            m_objViewer.dwRpt.SetItemString(row, "deptname", "产科");
                            m_objViewer.dwRpt.SetItemString(row, "count", dv.Count.ToString());
                            dv.RowFilter = "1=1";
                            dv.RowFilter = "status =0";
                            DataRow newRow = dtExport.NewRow();
                            //此处只是即时导出的行数。所以和Dom行数不保持一致（在Count方法这里设置DOM）
                            newRow["deptname"] = "产科";
                            newRow["count"] = dv.Count.ToString();
                            dtExport.Rows.Add(newRow);
                        }
                        continue;
                    }
                    #endregion
                    for (int j1 = j + 1; j1 < i; j1++)
                    {
                        dr1 = dv[j1].Row;
                        if (deptid == dr1["deptid"].ToString())
                        {
                            _count = _count + 1;
                        }
                    }
                    deptList.Add(deptid);

                    row = m_objViewer.dwRpt.InsertRow(0);
                    m_objViewer.dwRpt.SetItemString(row, "deptname", deptName);
                    m_objViewer.dwRpt.SetItemString(row, "count", _count.ToString());

                    DataRow newRow1 = dtExport.NewRow();
                    newRow1["deptname"] = deptName;
                    newRow1["count"] = _count.ToString();
                    dtExport.Rows.Add(newRow1);
                }
                dv = new DataView(dtbResult);
                dv.RowFilter = "status =1";
                if (dv.Count > 0)
                {
                    row = m_objViewer.dwRpt.InsertRow(0);
                    m_objViewer.dwRpt.SetItemString(row, "deptname", "退休");
                    m_objViewer.dwRpt.SetItemString(row, "count", dv.Count.ToString());

                    DataRow newRow2 = dtExport.NewRow();
                    newRow2["deptname"] = "退休";
                    newRow2["count"] = dv.Count.ToString();
                    dtExport.Rows.Add(newRow2);
                }



                //抬头设置

                m_objViewer.dwRpt.Modify("t_date.text='" + p_strStartDate + " 至 " + p_strEndDate + "'");
                m_objViewer.dwRpt.Modify("t_dept.text='" +m_objViewer.LoginInfo.m_strdepartmentName + "'");
                m_objViewer.dwRpt.Modify("t_ptintdept.text='" +  m_objViewer.LoginInfo.m_strdepartmentName + "'");
                if (p_strType != "1")
                {
                    m_objViewer.dwRpt.Modify("t_remark.text=''");
                }
                
                m_objViewer.dwRpt.SetRedrawOn();
                m_objViewer.dwRpt.Refresh();
            }
        }


        internal void m_mthExport()
        {
            if (dtExport == null) return;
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
