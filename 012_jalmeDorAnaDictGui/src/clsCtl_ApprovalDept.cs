/*
 * Controls a form that assigns approving doctors to departments. m_mthInit fills the department
 * grid, the approval-doctor list and an employee picker. m_mthSelectApprovalDoctor loads the
 * departments of the doctor selected in the approval list into the selection table and syncs the
 * picker. m_mthSaveApprovalDept sends the picker's employee with every department in that table,
 * and m_mthSetStopOrUse toggles a doctor's status. The two DataTable properties create empty
 * tables with a fixed schema when nothing has been loaded, so they always return a table.
 */
using jalmeDor.Base.Control;
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace jalmeDor.Ana.Dict.Gui
{
    class clsCtl_ApprovalDept
    {
        public clsCtl_ApprovalDept(frmAnaApprovlDept p_objFrom)
        {
            m_objDomain = new clsDcl_AnaApprovalDept();
            m_objViewer = p_objFrom;
        }
        #region 界面初始化
        internal void m_mthInit()
        {
            long lngRes = 0;
            
            //查询所有科室
            lngRes = m_objDomain.m_lngGetAllDeptInfo(out m_dtDeptInfo);
            // Each grid is bound only when its query returned a table.
            if (m_dtDeptInfo != null)
            {
                this.m_objViewer.m_dgFilterDoctor.DataSource = m_dtDeptInfo;
            }

            //查询所有审批医生
            lngRes = m_objDomain.m_lngQueryApprovalDoctorInfo(out _dtApprovalEmpInfo);
            if (_dtApprovalEmpInfo != null)
            {
                // Binding through M_dtApprovalEmpInfo means the grid, the save code and the toggle
                // code all share one table instance.
                this.m_objViewer.m_dgApprovalDoctor.DataSource = M_dtApprovalEmpInfo;
            }


            DataTable dtEmp = null;
            //查询所有员工信息
            lngRes = m_objDomain.m_lngGetAllEmployeeInfo(out dtEmp);
            if (dtEmp != null)
            {
                // Sets up the picker columns: the ID at width 0, the name and staff number at 80.
                // The picker displays lastname_vchr and returns empid_chr as SelectedValue.
                ctlTextBoxItemSelected.TextBoxFilterColumn[] objFilterColumns = new ctlTextBoxItemSelected.TextBoxFilterColumn[]
                        {
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工名称",80),
                            new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",80)
                        };
                this.m_objViewer.m_ctlEmployeeInfo.Columns.AddRange(objFilterColumns);

                this.m_objViewer.m_ctlEmployeeInfo.DisplayMember = "lastname_vchr";
                this.m_objViewer.m_ctlEmployeeInfo.ValueMember = "empid_chr";

                this.m_objViewer.m_ctlEmployeeInfo.DataSource = dtEmp;
            }
            return;
        }
        #endregion

        #region 保存审批科室
        /// <summary>
        /// Saves the department list for the employee chosen in the picker; with no employee chosen
        /// it returns without a message. The list is every deptid_chr in M_dtSelectTable, trimmed,
        /// and it may be empty.
        /// </summary>
        internal void m_mthSaveApprovalDept()
        {
            long lngRes = 0;
            //检查医生
            string strEmpID = this.m_objViewer.m_ctlEmployeeInfo.SelectedValue;
            if (string.IsNullOrEmpty(strEmpID))
            {
                //医生为空，不能保存
                return;
            }
            List<string> strDeptList = new List<string>();
            foreach (DataRow dtRow in this.M_dtSelectTable.Rows)
            {
                strDeptList.Add(dtRow["deptid_chr"].ToString().Trim());
            }
            //保存审批科室
            lngRes = this.m_objDomain.m_lngAddApprovalDeptInfo(strEmpID, strDeptList.ToArray());
            // Here success is a result above 0.
            if (lngRes > 0)
            {
                //调入数据库成功

                DataRow[] strRows = this.M_dtApprovalEmpInfo.Select("empid_chr='" + strEmpID.Replace("'", "''") + "'");
                if (strRows.Length > 0)
                {
                    return;
                }

                DataRow dtNewRow = this.M_dtApprovalEmpInfo.NewRow();
                dtNewRow["empid_chr"] = strEmpID;
                // The name comes from the picker's displayed text. A new approver starts with
                // status "1", which m_mthSetStopOrUse treats as enabled.
                dtNewRow["lastname_vchr"] = ((Control)this.m_objViewer.m_ctlEmployeeInfo).Text;
                dtNewRow["status_int"] = "1";

                this.M_dtApprovalEmpInfo.Rows.Add(dtNewRow);
                this.M_dtApprovalEmpInfo.AcceptChanges();
            }
        }
        #endregion

        #region 查询审批科室即审批医生
        /// <summary>
        /// Loads the departments of the first selected approval doctor. _dtSelectTable is reset
        /// first, so if the query returns no rows the grid stays unbound and M_dtSelectTable later
        /// yields a new empty table; a save then sends no departments.
        /// </summary>
        internal void m_mthSelectApprovalDoctor()
        {
            //初始化内存中的表
            this.m_objViewer.m_dgSelectDoctor.DataSource = null;

            if (this.m_objViewer.m_dgApprovalDoctor.SelectedRows.Count <= 0)
                { return; }
            DataGridViewRow selectRow = this.m_objViewer.m_dgApprovalDoctor.SelectedRows[0];
            string strEmpID = selectRow.Cells["m_colEmpID"].Value.ToString();
            long lngRes = 0;
            DataTable dtResultDept = null;
            this._dtSelectTable = null;
            lngRes = m_objDomain.m_lngQueryApprovalDeptInfo(strEmpID, out dtResultDept);
            if (dtResultDept != null && dtResultDept.Rows.Count > 0)
            {

                this._dtSelectTable = dtResultDept;
                this.m_objViewer.m_dgSelectDoctor.DataSource = this.M_dtSelectTable;
            }
            // Also selects the same employee in the picker, so a following save targets this
            // doctor, and labels the toggle button: status "1" shows 停用, and anything else shows
            // 启用.
            this.m_objViewer.m_ctlEmployeeInfo.SelectedValue = strEmpID;
            if (this.m_objViewer.m_dgApprovalDoctor.SelectedRows[0].Cells["colStatus_int"].Value.ToString() == "1")
            {
                this.m_objViewer.m_btnStop.Text = "停用";
            }
            else
            {
                this.m_objViewer.m_btnStop.Text = "启用";
            }
        }
        #endregion

        #region 启用或停用审批医生
        /// <summary>
        /// Flips the first selected doctor between status "1" and "0" through the domain object.
        /// Only when the call returns above 0 is the bound DataRow updated, so on failure the grid
        /// keeps the old status.
        /// </summary>
        internal void m_mthSetStopOrUse()
        {
            //需要判断列表是否选择
            if (this.m_objViewer.m_dgApprovalDoctor.SelectedRows.Count <= 0)
            { return; }
            DataGridViewRow selectRow = this.m_objViewer.m_dgApprovalDoctor.SelectedRows[0];
            string strEmpID = selectRow.Cells["m_colEmpID"].Value.ToString();
            string strState = selectRow.Cells["colStatus_int"].Value.ToString();
            long lngRes = 0;
            //停用此审批医生
            if (strState == "1")
            {
                lngRes = m_objDomain.m_lngDisableEmpApproval(strEmpID);
                //改变状态
                strState = "0";
            }
            else
            {
                //启用此审批医生
                lngRes = m_objDomain.m_lngEnableEmp(strEmpID);
                //改变状态
                strState = "1";
            }

            if (lngRes > 0)
            {
                //改变内存中的值
                DataRow dtRow = ((DataRowView)(this.m_objViewer.m_dgApprovalDoctor.SelectedRows[0].DataBoundItem)).Row;
                dtRow["status_int"] = strState;
                M_dtApprovalEmpInfo.AcceptChanges();
            }
        }
        #endregion

        #region 内存表
        /// <summary>
        /// 获取_dtSelectTable内存表的方法。
        /// </summary>
        internal System.Data.DataTable M_dtSelectTable
        {
            // Creates the table on first use with the deptid_chr and deptname_vchr schema, so the
            // save loop never sees null.
            get
            {
                if (_dtSelectTable == null)
                {
                    DataColumn[] objDcs = new DataColumn[]{
                            new DataColumn("deptid_chr",typeof(string)),
                            new DataColumn("deptname_vchr",typeof(string))
                        };

                    _dtSelectTable = new DataTable();
                    _dtSelectTable.Columns.AddRange(objDcs);
                }

                return _dtSelectTable;
            }
        }
    
        /// <summary>
        /// 获取_dtApprovalEmpInfo内存表的方法。
        /// </summary>
        internal System.Data.DataTable M_dtApprovalEmpInfo
        {
            // Uses the same lazy pattern with empid_chr, lastname_vchr and status_int as strings,
            // so rows can be added even when the initial query returned null.
            get
            {
                if (_dtApprovalEmpInfo == null)
                {
                    DataColumn[] objDcs = new DataColumn[]{
                            new DataColumn("empid_chr",typeof(string)),
                            new DataColumn("lastname_vchr",typeof(string)),
                            new DataColumn("status_int",typeof(string))
                        };

                    _dtApprovalEmpInfo = new DataTable();
                    _dtApprovalEmpInfo.Columns.AddRange(objDcs);
                }

                return _dtApprovalEmpInfo;
            }
        }
        #endregion
        #region 属性定义
        private frmAnaApprovlDept m_objViewer = null;
        private clsDcl_AnaApprovalDept m_objDomain = null;
        internal DataTable m_dtDeptInfo = null;

        /// <summary>
        /// Backing fields for the two properties; reading them through the properties turns null
        /// into an empty table.
        /// </summary>
        private DataTable _dtSelectTable = null;
        private DataTable _dtApprovalEmpInfo = null;
        #endregion
    }
}
