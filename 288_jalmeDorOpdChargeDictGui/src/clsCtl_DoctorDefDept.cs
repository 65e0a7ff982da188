/*
 * Drives the doctor-to-department mapping screen. It fills three list views on frmDoctorDefDept
 * (departments, doctors and existing mappings) from the charge-dictionary query service, and adds
 * or removes mappings through the update service. Set_GUI_Apperance must run first, because every
 * fill, add, remove and locate method reaches the form through m_objViewer. The methods read
 * columns by index. A department row holds id then name, a doctor row holds number, name and
 * employee id, and a mapping row holds number, name, department name and doctor id. A successful
 * add moves the doctor row into the mapping list, and a successful remove moves it back, so the
 * lists are updated locally instead of being reloaded.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Dict.Gui
{
    public class clsCtl_DoctorDefDept : clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance assigns it. Every method below except the two service
        /// wrappers and m_mthInit dereferences it.
        /// </summary>
        private frmDoctorDefDept m_objViewer = null;

        public clsCtl_DoctorDefDept()
        {
            
        }

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            //赋值
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the controller is attached to any other
            // child form, so it works only with frmDoctorDefDept.
            this.m_objViewer = (frmDoctorDefDept)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 界面自动载入
        /// </summary>
        public void m_mthInit()
        {
        }

        /// <summary>
        /// 填充科室列表
        /// </summary>
        public void m_mthFillOpDept(string p_strHjalririaId)
        {
            // Cleared before the query, so a failed or empty query leaves the department list
            // empty rather than showing old rows.
            m_objViewer.lsvDeptList.Items.Clear();

            long lngRes = 0;
            DataTable dtbEmp = null;
            // The result code is ignored. Only whether a table with rows came back decides what is
            // shown.
            this.m_lngGetOpDept(p_strHjalririaId, out dtbEmp);
            if (dtbEmp != null)
            {
                if (dtbEmp.Rows.Count > 0)
                {
                    ListViewItem li = null;
                    for (int i = 0; i < dtbEmp.Rows.Count; i++)
                    {
                        // Column 0 holds deptid_chr and column 1 holds deptname_vchr.
                        // m_mthAddMapping and m_mthLocationDept read these indexes, so the order
                        // must stay the same.
                        li = new ListViewItem(dtbEmp.Rows[i]["deptid_chr"].ToString());
                        li.SubItems.Add(dtbEmp.Rows[i]["deptname_vchr"].ToString());
                        m_objViewer.lsvDeptList.Items.Add(li);
                    }
                }
            }
        }

        /// <summary>
        /// 【中间件调用】取科室数据
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        public long m_lngGetOpDept(string p_strHjalririaId, out DataTable p_dtbDept)
        {
            long lngRes = 0;
            p_dtbDept = null;
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The hjalriria id is passed straight through from the caller. A caught exception
                // returns 0 and leaves p_dtbDept null unless the service had already assigned it.
                lngRes = objService.m_lngGetOpDept(p_strHjalririaId, out p_dtbDept);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_OpdPublic_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }


        public void m_mthFillOpDoctor(string p_strHjalririaId)
        {
            //第一次加载时查询所有
            m_objViewer.lsvDoctorList.Items.Clear();
            long lngRes = 0; //返回结果
            DataTable dtbEmp = null;  //返回的结果集
            // The result code is ignored, as in m_mthFillOpDept. m_lngGetOPDoctor1 always hands
            // back a table that has its columns but may have no rows.
            m_lngGetOPDoctor1(p_strHjalririaId, "", out dtbEmp);
            if (dtbEmp != null)
            {
                if (dtbEmp.Rows.Count > 0)
                {
                    ListViewItem li = null;
                    for (int i = 0; i < dtbEmp.Rows.Count; i++)
                    {
                        // The columns are employee number, name and empid_chr. m_mthAddMapping
                        // reads index 2 as the employee id, and m_mthRemoveMapping writes the
                        // mapping's doctor id back into that same slot.
                        li = new ListViewItem(dtbEmp.Rows[i]["empno_chr"].ToString());
                        li.SubItems.Add(dtbEmp.Rows[i]["lastname_vchr"].ToString());
                        li.SubItems.Add(dtbEmp.Rows[i]["empid_chr"].ToString());
                        m_objViewer.lsvDoctorList.Items.Add(li);
                    }
                }
            }
        }

        /// <summary>
        /// 获取所有医生
        /// </summary>
        /// <param name="p_strHjalririaId"></param>
        /// <param name="p_strDeptId"></param>
        /// <param name="p_dtbEmp"></param>
        /// <returns></returns>
        public long m_lngGetOPDoctor1(string p_strHjalririaId, string p_strDeptId, out DataTable p_dtbEmp)
        {
            //标题
            p_dtbEmp = new DataTable();
            // The schema is built before the service call, so the caller gets a table with these
            // six columns even when the call throws or returns no doctors.
            p_dtbEmp.Columns.Add("empno_chr", typeof(string));
            p_dtbEmp.Columns.Add("lastname_vchr", typeof(string));
            p_dtbEmp.Columns.Add("pycode_chr", typeof(string));
            p_dtbEmp.Columns.Add("wbcode_vchr", typeof(string));
            p_dtbEmp.Columns.Add("empid_chr", typeof(string));
            p_dtbEmp.Columns.Add("deptid_chr", typeof(string));

            //数据集赋值
            clsEmployeeVO[] objOPDoctorAttiVOs = null;
            long lngRes = 0; //返回结果
            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // The department id is passed on as given. The service returns clsEmployeeVO
                // objects, which are copied into rows field by field below.
                lngRes = objService.m_lngGetOPDoctor(p_strHjalririaId, p_strDeptId, out objOPDoctorAttiVOs);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            // A null or empty array leaves the table with columns and no rows. The return value is
            // still the service's code, or 0 after an exception.
            if (objOPDoctorAttiVOs != null && objOPDoctorAttiVOs.Length>0)
            {
                foreach (clsEmployeeVO opDoctor in objOPDoctorAttiVOs)
                {
                    DataRow dtrNew = p_dtbEmp.NewRow();
                    dtrNew["empno_chr"] = opDoctor.strEmpNO;
                    dtrNew["lastname_vchr"] = opDoctor.strName;
                    dtrNew["pycode_chr"] = opDoctor.strPYCode;
                    dtrNew["wbcode_vchr"] = opDoctor.strWBCode;
                    dtrNew["empid_chr"] = opDoctor.strEmpID;
                    dtrNew["deptid_chr"] = opDoctor.strDEPTID_CHR;
                    p_dtbEmp.Rows.Add(dtrNew);
                }          
            }
            return lngRes;

        }


        /// <summary>
        /// 填充已维护的医生科室对应关系
        /// </summary>
        /// <param name="p_strHjalririaId">医院Id</param>
        public void m_mthFillMapping(string p_strHjalririaId)
        {
            // Cleared first, so a failed query leaves the mapping list empty.
            m_objViewer.lsvDoctorVSDept.Items.Clear();
            long lngRes = 0; //返回结果
            DataTable dtbHistory = null;  //返回的结果集

            Inf_clsSvc_ChargeDict_Query objService = null;
            try
            {
                objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Query>();
                // Unlike the department and doctor loads, this service call is made inline rather
                // than through a separate long-returning wrapper, and its result code is ignored.
                lngRes = objService.m_lngGetMapping(p_strHjalririaId, out dtbHistory);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_ChargeDict_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }

            if (dtbHistory != null)
            {
                if (dtbHistory.Rows.Count > 0)
                {
                    ListViewItem li = null;
                    for (int i = 0; i < dtbHistory.Rows.Count; i++)
                    {
                        // Mapping rows hold number, name, department name and docotorid_chr. The
                        // duplicate check in m_mthAddMapping uses column 0, and m_mthRemoveMapping
                        // reads columns 0, 1 and 3.
                        li = new ListViewItem(dtbHistory.Rows[i]["empno_chr"].ToString());
                        li.SubItems.Add(dtbHistory.Rows[i]["lastname_vchr"].ToString());
                        li.SubItems.Add(dtbHistory.Rows[i]["deptname_vchr"].ToString());
                        li.SubItems.Add(dtbHistory.Rows[i]["docotorid_chr"].ToString());
                        m_objViewer.lsvDoctorVSDept.Items.Add(li);

                    }
                }
            }
        }

        public void m_mthAddMapping(string p_strHjalririaId)
        {
            long lngRes = 0;
            string strEmployeeId = "";
            string strDeptId = "";
            string strEmpNo = "";
            string strName = "";
            string strDeptName = "";

            // With nothing selected in either list, the call returns silently. Only a partial
            // selection produces a message.
            if (m_objViewer.lsvDoctorList.SelectedItems.Count == 0 && m_objViewer.lsvDeptList.SelectedItems.Count == 0)
                return;
            if (m_objViewer.lsvDoctorList.SelectedItems.Count == 0)
            {
                MessageBox.Show("你尚未选择医生", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (m_objViewer.lsvDeptList.SelectedItems.Count == 0)
            {
                MessageBox.Show("你尚未选择科室", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Compares the selected doctor's number with column 0 of every mapping row. A
                // doctor who already appears with any department is rejected before the service is
                // called, so each doctor holds at most one department.
                for (int i = 0; i < m_objViewer.lsvDoctorVSDept.Items.Count; i++)
                {
                    if (m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[0].Text == m_objViewer.lsvDoctorVSDept.Items[i].SubItems[0].Text)
                    {
                        MessageBox.Show("该医生已经维护了对应科室！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Only the first selected item of each list is used, and every value is trimmed
                // before it is sent.
                strEmpNo = m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[0].Text.Trim();
                strName = m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[1].Text.Trim();
                strEmployeeId = m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[2].Text.Trim();
                strDeptId = m_objViewer.lsvDeptList.SelectedItems[0].SubItems[0].Text.Trim();
                strDeptName = m_objViewer.lsvDeptList.SelectedItems[0].SubItems[1].Text.Trim();

                Inf_clsSvc_ChargeDict_Update objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                    // Argument order is hjalriria id, employee id, doctor number, department id,
                    // department name, doctor name.
                    lngRes = objService.m_lngAddMapping(p_strHjalririaId, strEmployeeId, strEmpNo, strDeptId, strDeptName, strName);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                    // A thrown service error returns at once here, so neither list is changed.
                    return;
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // Only a negative code stops here. A result of 0 or more goes on to add the row
                // locally, without reading it back from the service.
                if (lngRes < 0)
                    return;
                // Built in the mapping column order, with the employee id in column 3, the same
                // layout that m_mthFillMapping loads.
                ListViewItem li = new ListViewItem();
                li.Text = m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[0].Text.Trim();
                li.SubItems.Add(m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[1].Text.Trim());
                li.SubItems.Add(m_objViewer.lsvDeptList.SelectedItems[0].SubItems[1].Text.Trim());
                li.SubItems.Add(m_objViewer.lsvDoctorList.SelectedItems[0].SubItems[2].Text.Trim());
                m_objViewer.lsvDoctorVSDept.Items.Add(li);
                // Removing the doctor keeps it from being mapped twice without a reload. This must
                // come last, because the reads above go through SelectedItems[0], which would then
                // point to another row or to none.
                m_objViewer.lsvDoctorList.SelectedItems[0].Remove();

            }
        }

        public void m_mthRemoveMapping(string p_strHjalririaId)
        {
            long lngRes = 0;
            string strEmployeeId = "";
            // An empty mapping list returns silently. A non-empty list with nothing selected shows
            // a message.
            if (m_objViewer.lsvDoctorVSDept.Items.Count == 0)
                return;
            if (m_objViewer.lsvDoctorVSDept.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要删除的医生科室对应关系！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                // Column 0 is the doctor number loaded from empno_chr, and that value is sent to
                // m_lngRemoveMapping as its second argument.
                strEmployeeId = m_objViewer.lsvDoctorVSDept.SelectedItems[0].SubItems[0].Text.Trim();

                Inf_clsSvc_ChargeDict_Update objService = null;
                try
                {
                    objService = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeDict_Update>();
                    lngRes = objService.m_lngRemoveMapping(p_strHjalririaId, strEmployeeId);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    // The exception is logged and lngRes stays 0, so the check below skips the
                    // local update.
                    objLogger.LogError("连接中间件clsSvc_ChargeDict_Update)操作异常，" + objEx.Message);
                }
                finally
                {
                    if (objService != null)
                    {
                        objService = null;
                    }
                }

                // Only a positive code moves the row back. A result of 0 or below leaves both
                // lists as they were.
                if (lngRes > 0)
                {
                    ListViewItem li = new ListViewItem();
                    li.Text = m_objViewer.lsvDoctorVSDept.SelectedItems[0].SubItems[0].Text.Trim();
                    li.SubItems.Add(m_objViewer.lsvDoctorVSDept.SelectedItems[0].SubItems[1].Text.Trim());

                    // Column 3 (docotorid_chr) fills the doctor list's third column, the slot
                    // m_mthAddMapping reads as the employee id, so the doctor can be mapped again.
                    li.SubItems.Add(m_objViewer.lsvDoctorVSDept.SelectedItems[0].SubItems[3].Text.Trim());
                    m_objViewer.lsvDoctorList.Items.Add(li);
                    // The row's texts are copied before this removal, because SelectedItems[0] no
                    // longer refers to it afterwards.
                    m_objViewer.lsvDoctorVSDept.Items.Remove(m_objViewer.lsvDoctorVSDept.SelectedItems[0]);
                    // 判断 已维护 区域中是否还存在记录
                    if (m_objViewer.lsvDoctorVSDept.Items.Count == 0)
                        return;
                }
            }
        }

        public void m_mthLocation()
        {
            string strLocation = "";
            // The input is trimmed and upper-cased, while the row texts below are only trimmed.
            // Typing " d01 " searches for "D01", so only rows stored in upper case can match.
            strLocation = m_objViewer.txbLocation.Text.Trim().ToUpper().ToString();
            // Looks at subitems too, with prefix matching off. A miss only shows a warning, and
            // the loop below still runs.
            if (m_objViewer.lsvDoctorVSDept.FindItemWithText(strLocation, true, 0, false) == null)
            {
                MessageBox.Show("输入有误或该医生没有对应科室！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Every row whose name (column 1) or number (column 0) equals the text is selected and
            // scrolled into view. With several matches, the last one is the one left visible.
            for (int i = 0; i < m_objViewer.lsvDoctorVSDept.Items.Count; i++)
            {
                if (m_objViewer.lsvDoctorVSDept.Items[i].SubItems[1].Text.Trim() == strLocation ||
                    m_objViewer.lsvDoctorVSDept.Items[i].SubItems[0].Text.Trim() == strLocation)
                {
                    m_objViewer.lsvDoctorVSDept.Focus();
                    m_objViewer.lsvDoctorVSDept.Items[i].Selected = true;
                    m_objViewer.lsvDoctorVSDept.Items[i].EnsureVisible();
                }
            }
        }

        public void m_mthLocationDept()
        {
            string strLocation = "";
            // The same upper-case rule as m_mthLocation applies, here to the department search
            // box.
            strLocation = m_objViewer.txtLocDept.Text.Trim().ToUpper().ToString();
            if (m_objViewer.lsvDeptList.FindItemWithText(strLocation, true, 0, false) == null)
            {
                MessageBox.Show("输入有误或该科室不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Matches the department name in column 1 or the department id in column 0. Each match
            // is selected and scrolled into view, and a miss has already produced a warning.
            for (int i = 0; i < m_objViewer.lsvDeptList.Items.Count; i++)
            {
                if (m_objViewer.lsvDeptList.Items[i].SubItems[1].Text.Trim() == strLocation ||
                    m_objViewer.lsvDeptList.Items[i].SubItems[0].Text.Trim() == strLocation)
                {
                    m_objViewer.lsvDeptList.Focus();
                    m_objViewer.lsvDeptList.Items[i].Selected = true;
                    m_objViewer.lsvDeptList.Items[i].EnsureVisible();
                }
            }
        }

    }
}
