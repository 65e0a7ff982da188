/*
 * Drives the document search form: it sets default filters, fills the device type and device name
 * combos, runs the document query through the device service and shows the result in dgvMain. In
 * both combos the first entry is "全部" with an empty value, which the code uses as no filter.
 * Device names are filtered in memory against datDeviceAll, the full device table kept by
 * LoadbaseInfo, so LoadbaseInfo must run before m_mthDevicerTypeChanged. m_mthShowDoucmentBinding
 * opens a dialog for the selected document; if the user confirms, it updates the grid row and
 * raises the form's DocumentBingdingChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Pe.Device;
using jalmeDor.Base.Gui;
using jalmeDor.Pe.ValueObject;
using System.IO;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Pe.Device.Gui
{
    class clsController_DoucmentManage:clsController_Base
    {
        private clsDomainController_PeDeviceSvc domain;
        //文档信息
        private DataTable dtDocmentInfo;
        /// <summary>
        /// 视图
        /// </summary>
        private frmDoucmentManage m_objViewer;
        //所有设备信息
        private DataTable datDeviceAll;
        //设备信息
        private DataTable dtDeviceIfo = new DataTable();
        public clsController_DoucmentManage()
        {
            domain = new clsDomainController_PeDeviceSvc();
        }
        /// <summary>
        /// 分 配 控制器控制的 视图
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">视图窗体</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            m_objViewer = (frmDoucmentManage)frmMDI_Child_Base_in;
        }

        public void LoadbaseInfo()
        {
           // The default range covers the last three days up to now; m_mthSearchInfo widens it to
           // whole days.
           DateTime dtmCurrentTime = DateTime.Now;
            m_objViewer.dtpEnd.Value =dtmCurrentTime;
            m_objViewer.dtpStart.Value = dtmCurrentTime.AddDays(-3);
            m_objViewer.rbAll.Checked = true;

            //仪器类型
            List<clsDeviceType> list_DeviceType = new List<clsDeviceType>();
            clsDeviceType objDeviceTypeAll = new clsDeviceType("", "全部");
            list_DeviceType.Add(objDeviceTypeAll);
            string strSystemDeviceType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("7020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Unlike the device dictionary screen, a missing parameter here only warns, and the
            // combo still binds with just the 全部 entry.
            if (!string.IsNullOrEmpty(strSystemDeviceType))
            {
                string[] arrDeviceTypes = System.Text.RegularExpressions.Regex.Split(strSystemDeviceType, "##", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                foreach (string strDevice in arrDeviceTypes)
                {
                    string[] strDeviceInfo = System.Text.RegularExpressions.Regex.Split(strDevice, "::", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    if (strDeviceInfo.Length == 2)
                    {
                        list_DeviceType.Add(new clsDeviceType(strDeviceInfo[0], strDeviceInfo[1]));
                    }
                }
            }
            else
            {
                MessageBox.Show("仪器类别配置有误，请配置参数7020！");
            }

            m_objViewer.cmbDeviceType.DataSource = list_DeviceType;
            m_objViewer.cmbDeviceType.DisplayMember = "strDeviceTypeName";
            m_objViewer.cmbDeviceType.ValueMember = "strDeviceType";
            m_objViewer.cmbDeviceType.SelectedIndex = 0;

            DataTable datDeviceIfo;
            domain.m_lngQueryyAllDeviceInfos(out datDeviceIfo);
            // The columns are added to the field's table on each call, so this method can run only
            // once per controller; a second call would throw because the column names already
            // exist.
            dtDeviceIfo.Columns.Add("NAME");
            dtDeviceIfo.Columns.Add("ID");
            DataRow dtSelect = dtDeviceIfo.NewRow();
            dtSelect["NAME"] = "全部";
            dtSelect["ID"] = "";
            dtDeviceIfo.Rows.Add(dtSelect);
            if (datDeviceIfo != null && datDeviceIfo.Rows.Count>0)
            {
                // datDeviceAll is kept only when devices exist. Otherwise it stays null, and type
                // filtering then offers only 全部.
                datDeviceAll = datDeviceIfo;
                foreach (DataRow dtDevice in datDeviceIfo.Rows)
                {
                    DataRow dtSelect1 = dtDeviceIfo.NewRow();
                    dtSelect1["NAME"] = dtDevice["devicename_vchar"].ToString();
                    dtSelect1["ID"] = dtDevice["id_vchr"].ToString();
                    dtDeviceIfo.Rows.Add(dtSelect1); 
                }
               
            }
            else
            {
                MessageBox.Show("无设备信息，请先配置设备信息！");
            }
            m_objViewer.cmbDeviceName.DataSource = dtDeviceIfo;
            m_objViewer.cmbDeviceName.DisplayMember = "NAME";
            m_objViewer.cmbDeviceName.ValueMember = "ID";
        }
       
        /// <summary>
        /// 状态信息是否选择
        /// </summary>
        public void CheckedChanged()
        {
            // When the not-bound status is chosen, the report number and name boxes are disabled,
            // and m_mthSearchInfo then sends both as null.
            m_objViewer.txtReNo.Enabled = !m_objViewer.rbNotBingdinged.Checked;
            m_objViewer.txtReName.Enabled = !m_objViewer.rbNotBingdinged.Checked;
        }
        /// <summary>
        /// 设备类型改变，相应的设备名称修改
        /// </summary>
        public void m_mthDevicerTypeChanged()
        {
            string strDeviceTypeId = m_objViewer.cmbDeviceType.SelectedValue.ToString();
            if (string.IsNullOrEmpty(strDeviceTypeId))
            {
                // An empty value (全部) restores the unfiltered table built in LoadbaseInfo.
                m_objViewer.cmbDeviceName.DataSource = dtDeviceIfo;
                return; 
            }
            DataTable dtRecodeInfo = new DataTable();
            dtRecodeInfo.Columns.Add("NAME");
            dtRecodeInfo.Columns.Add("ID");
            DataRow dtSelect = dtRecodeInfo.NewRow();
            dtSelect["NAME"] = "全部";
            dtSelect["ID"] = "";
            dtRecodeInfo.Rows.Add(dtSelect);
            if (datDeviceAll != null && datDeviceAll.Rows.Count > 0)
            {
                DataView dataView = new DataView();
                dataView.Table = datDeviceAll;
                // Single quotes are doubled as DataView filter syntax requires, so a type code a'b
                // becomes the literal 'a''b'; ToTable then copies only the matching rows.
                dataView.RowFilter = "devicetype_vchr = '" + strDeviceTypeId.Replace("'", "''") + "'";
                DataTable dtData = dataView.ToTable();
                foreach (DataRow dtDevice in dtData.Rows)
                {
                    DataRow dtSelect1 = dtRecodeInfo.NewRow();
                    dtSelect1["NAME"] = dtDevice["devicename_vchar"].ToString();
                    dtSelect1["ID"] = dtDevice["id_vchr"].ToString();
                    dtRecodeInfo.Rows.Add(dtSelect1);
                }

            }
            m_objViewer.cmbDeviceName.DataSource = dtRecodeInfo;
            m_objViewer.cmbDeviceName.DisplayMember = "NAME";
            m_objViewer.cmbDeviceName.ValueMember = "ID";
        }
        /// <summary>
        /// 查询按钮执行时
        /// </summary>
        public void m_mthSearchInfo()
        { 
            //开始时间
            string strBeginTime = null;
            //结束时间
            string strEndTime = null;
            //状态
            int intStatus = 0;
            //设备编号
            string strDeviceId = null;
            //报告编号
            string strReNo = null;
            //报告名称
            string strReName = null;
            //设备类型
            string strDeviceType = null;
          
            // Dates are sent as text from the start day at 00:00:00 to the end day at 23:59:59, so
            // both days are included in full.
            strBeginTime = m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            strEndTime = m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // The status is 1 for rbBingdinged, 2 for rbNotBingdinged and 0 otherwise.
            if (m_objViewer.rbAll.Checked)
            { 
                intStatus=0;
            }
            if (m_objViewer.rbBingdinged.Checked)
            {
                intStatus = 1;
            }
            if (m_objViewer.rbNotBingdinged.Checked)
            { 
                intStatus=2;
            }
            // Both selected values are passed as strings; the 全部 entry gives an empty string, not
            // null.
            strDeviceId = m_objViewer.cmbDeviceName.SelectedValue.ToString();
            strDeviceType = m_objViewer.cmbDeviceType.SelectedValue.ToString();

            if (m_objViewer.txtReNo.Enabled)
            {
               strReNo  = m_objViewer.txtReNo.Text.Trim().ToString();
            }
            if (m_objViewer.txtReName.Enabled)
            { 
             strReName=m_objViewer.txtReName.Text.Trim().ToString();
            }
            // A null result leaves the grid bound to its previous data.
            domain.m_lngQueryyDocmentInfos(strBeginTime, strEndTime, intStatus, strDeviceId, strReNo, strReName, strDeviceType, out dtDocmentInfo);
            if (dtDocmentInfo != null)
            {
                m_objViewer.dgvMain.DataSource = dtDocmentInfo;  
                m_objViewer.dgvMain.Invalidate();
            }
        }
        /// <summary>
        /// 显示文档绑定信息
        /// </summary>
         public void m_mthShowDoucmentBinding()
       {
           // Uses SelectedRows, so a row has to be selected; making a cell current is not enough.
           if (m_objViewer.dgvMain.SelectedRows.Count<1)
           {
               MessageBox.Show("请选择数据！");
               return;
           }
           DataGridViewRow dr = m_objViewer.dgvMain.SelectedRows[0];
           clsPeResultDocument objDocument = new clsPeResultDocument();
           objDocument.m_strId=dr.Cells["ColId"].Value.ToString();
           objDocument.m_strServerPath = dr.Cells["ColPath"].Value.ToString();
           string strFileName = dr.Cells["ColFileName"].Value.ToString();
           // The file name cell is split for the dialog: "report.pdf" gives the name "report" and
           // the type "pdf".
           objDocument.m_strFilename =Path.GetFileNameWithoutExtension(strFileName);
           objDocument.m_strFileType =Path.GetExtension(strFileName).Replace(".","");
           objDocument.m_strCreatedate = dr.Cells["ColDataTime"].Value.ToString();
           objDocument.m_strPatientName = dr.Cells["ColPaName"].Value.ToString();
           objDocument.m_strTestNum = dr.Cells["ColTestNum"].Value.ToString();
           frmDoucmentBinding objDoucumentBinding = new frmDoucmentBinding();
           objDoucumentBinding.m_objDocument = objDocument;
           // Only a Yes result copies the dialog's patient name and test number into the grid row
           // and notifies subscribers; any other result changes nothing.
           if (objDoucumentBinding.ShowDialog() == DialogResult.Yes)
           {
               dr.Cells["ColPaName"].Value = objDoucumentBinding.m_objDocument.m_strPatientName;
               dr.Cells["ColTestNum"].Value = objDoucumentBinding.m_objDocument.m_strTestNum;
               // The delegate is invoked directly, so the null check covers a form with no
               // subscribers.
               if (m_objViewer.DocumentBingdingChanged != null)
               {
                   DocumentBingdingEventArgs objEventArgs = new DocumentBingdingEventArgs(objDoucumentBinding.m_objDocument);
                   m_objViewer.DocumentBingdingChanged(m_objViewer, objEventArgs);
               }
           }
       }


        }
    } 
