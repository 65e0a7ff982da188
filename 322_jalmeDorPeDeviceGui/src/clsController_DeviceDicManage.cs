/*
 * Connects the device dictionary form to the device service. It fills the device type combo from
 * system parameter 7020, loads every device row into m_datDeviceInfo and binds it to
 * dgDeviceInfos, and turns the edit controls into a checked clsPeDeviceInfoVo. Add, modify and
 * delete go to the service first, and only then change the cached table and the grid, so the
 * screen shows what was saved. Set_GUI_Apperance must run before any other instance method, since
 * each of them reaches the form through m_objViewer. Selecting a grid row copies it into the edit
 * controls, and m_mthClearData blanks them again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Device.Gui
{
    public class clsController_DeviceDicManage : clsController_Base
    {
        /// <summary>
        /// Service used for every query, duplicate check, insert, update and delete; it is created
        /// once in the constructor and reused for the life of the controller.
        /// </summary>
        private clsDomainController_PeDeviceSvc domain;
        //设备信息
        private DataTable m_datDeviceInfo;
        /// <summary>
        /// 视图
        /// </summary>
        private frmDeviceDicManage m_objViewer;

        /// <summary>
        /// Only the service is created here; m_objViewer stays null until Set_GUI_Apperance
        /// supplies the form.
        /// </summary>
        public clsController_DeviceDicManage()
        {
            domain = new clsDomainController_PeDeviceSvc();
        }

        /// <summary>
        /// Puts the save button in add mode (Tag "ADD" marks the mode, Text is the caption), loads
        /// the grid, then builds the device type list. The grid loads before the parameter is
        /// checked, so it still fills when the parameter is missing.
        /// </summary>
        public void LoadBaseInfo() {
            
            m_objViewer.btnSave.Tag = "ADD";
            m_objViewer.btnSave.Text = "添加";
            m_mthQueryAllDeviceInfo();

            //仪器类型
            List<clsDeviceType> list_DeviceType = new List<clsDeviceType>();
            // The parameter is read for the current hjalriria id and holds entries separated by
            // "##", each a code and a display name separated by "::"; for example "A::X##B::Y"
            // gives two types, A shown as X and B shown as Y.
            string strSystemDeviceType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("7020", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // With no value the method warns and returns before binding, so cmbDeviceType is left
            // without a data source.
            if (string.IsNullOrEmpty(strSystemDeviceType))
            {
                MessageBox.Show("仪器类别配置有误，请配置参数7020！");
                return;
            }
            string[] arrDeviceTypes = System.Text.RegularExpressions.Regex.Split(strSystemDeviceType, "##", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            foreach (string strDevice in arrDeviceTypes)
            {
                string[] strDeviceInfo = System.Text.RegularExpressions.Regex.Split(strDevice, "::", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Entries that do not split into exactly two parts, such as "A", an empty entry
                // from a trailing "##", or "A::X::Y", are skipped without a message.
                if (strDeviceInfo.Length == 2)
	            {
                    list_DeviceType.Add(new clsDeviceType(strDeviceInfo[0],strDeviceInfo[1]));
	            }
            }          
            
            // DisplayMember and ValueMember name clsDeviceType properties, so SelectedValue is the
            // type code; m_mthSelectionChanged relies on this when it selects a row's
            // devicetype_vchr.
            m_objViewer.cmbDeviceType.DataSource = list_DeviceType;
            m_objViewer.cmbDeviceType.DisplayMember = "strDeviceTypeName";
            m_objViewer.cmbDeviceType.ValueMember = "strDeviceType";
            // Clearing the selection makes the user choose a type, and m_objGetAndCheckDeivceInfo
            // rejects a missing one.
            m_objViewer.cmbDeviceType.SelectedItem = null;
        }
        /// <summary>
        /// 加载全部信息
        /// </summary>
        public void m_mthQueryAllDeviceInfo()
        {
            m_datDeviceInfo = null;
            domain.m_lngQueryyAllDeviceInfos(out m_datDeviceInfo);
            // Only a non-null result with at least one row is bound and redrawn; otherwise the
            // grid is not rebound.
            if (m_datDeviceInfo != null && m_datDeviceInfo.Rows.Count > 0)
            {
                m_objViewer.dgDeviceInfos.DataSource = m_datDeviceInfo;
                m_objViewer.dgDeviceInfos.Invalidate();
            }
        }
        /// <summary>
        /// 初始化内容
        /// </summary>
        /// <returns></returns>
        public clsPeDeviceInfoVo m_objGetAndCheckDeivceInfo()
        {
            // Checks the controls in a fixed order: type, file type, model, FTP IP, port, user
            // name, password, listen interval, upload interval. The first failure shows a message,
            // moves focus to that control and returns null, so callers must treat null as stop.
            // The id is not set here; m_strModifyDeviceInfos fills it from the selected row.
            clsPeDeviceInfoVo objDeviceInfo = new clsPeDeviceInfoVo();

            #region 仪器类型
            // The combo is bound to clsDeviceType objects, so SelectedItem is cast back to that
            // type, and null means nothing is chosen.
            clsDeviceType objDeviceType = m_objViewer.cmbDeviceType.SelectedItem as clsDeviceType;
            if (objDeviceType == null)
            {
                MessageBox.Show("请选择设备类型！");
                m_objViewer.cmbDeviceType.Focus();
                return null;
            }
            objDeviceInfo.m_strdeviceType = objDeviceType.strDeviceType;
            objDeviceInfo.m_strDeviceTypeName = objDeviceType.strDeviceTypeName;
                       
            #endregion

            #region 文件类型
            if (m_objViewer.cmbFileType.SelectedItem == null)
            {
                MessageBox.Show("请选择文件类型！");
                m_objViewer.cmbFileType.Focus();
                return null;
            }
            
            // The file type is stored as the item's text, which is also what m_mthSelectionChanged
            // puts back into SelectedItem.
            objDeviceInfo.m_strFileType = m_objViewer.cmbFileType.SelectedItem.ToString();
            #endregion

            #region 设备型号
            string strDeviceModel = m_objViewer.txtDeviceName.Text.Trim();
            if (string.IsNullOrEmpty(strDeviceModel))
            {
                MessageBox.Show("请填写设备型号！");
                m_objViewer.txtDeviceName.Focus();
                return null;
            }
            objDeviceInfo.m_strDevicename = strDeviceModel;
            #endregion

            #region 报告采集服务器名称
            // The collection computer name is optional and may be stored as an empty string.
            objDeviceInfo.m_strCollectionComputerName = m_objViewer.txtComputerName.Text.Trim();
            #endregion

            #region FTP IP 地址
            string strFtpIP = m_objViewer.txtFtpIp.Text.Trim();
            if (string.IsNullOrEmpty(strFtpIP))
            {
                MessageBox.Show("请填写FTP IP地址！");
                m_objViewer.txtFtpIp.Focus();
                return null;
            }
            if (!IsIPAddress(strFtpIP))
            {
                MessageBox.Show("FTP IP地址填写非法，请重新填写！");
                m_objViewer.txtFtpIp.Focus();
                return null;
            }
            objDeviceInfo.m_strFtpIp = strFtpIP;
            #endregion

            #region FTP 端口
            string strFtpPort = m_objViewer.txtFtpPort.Text.Trim();
            if (string.IsNullOrEmpty(strFtpPort))
            {
                MessageBox.Show("请填写FTP 端口！");
                m_objViewer.txtFtpPort.Focus();
                return null;
            }
            // IsIPPort accepts whole numbers from 0 to 65535, so int.Parse below only runs on text
            // that TryParse has already accepted; "+21" passes and is stored as 21.
            if (!IsIPPort(strFtpPort))
            {
                MessageBox.Show("FTP 端口填写非法，请重新填写！");
                m_objViewer.txtFtpPort.Focus();
                return null;
            }
            objDeviceInfo.m_intFtpPort =int.Parse(strFtpPort);
            #endregion

            #region FTP 登入用户名
            string strFtpUserName = m_objViewer.txtFtpUserName.Text.Trim();
            if (string.IsNullOrEmpty(strFtpUserName)) 
            {
                MessageBox.Show("请填写FTP登入用户名！");
                m_objViewer.txtFtpUserName.Focus();
                return null;
            }
            objDeviceInfo.m_strFtpLoginName = strFtpUserName;
            #endregion

            #region FTP 登入密码
            // The password is trimmed like the other fields, so an entry made only of spaces
            // counts as empty.
            string strFtpPassWord = m_objViewer.txtFtpPassWord.Text.Trim();
            if (string.IsNullOrEmpty(strFtpPassWord))
            {
                MessageBox.Show("请填写FTP登入用户密码！");
                m_objViewer.txtFtpPassWord.Focus();
                return null;
            }
            objDeviceInfo.m_strFtpPassWord = strFtpPassWord;
            #endregion

            #region 监听间隔（min）
            string strFtpInterval = m_objViewer.txtFtpInterval.Text.Trim();
            if (string.IsNullOrEmpty(strFtpInterval))
            {
                MessageBox.Show("请填写监听间隔时间！");
                m_objViewer.txtFtpInterval.Focus();
                return null;
            }
            // The listen interval must be a positive integer: IsFtpInterval rejects "0", "-5" and
            // values above int.MaxValue.
            if (!IsFtpInterval(strFtpInterval))
            {
                MessageBox.Show("监听间隔填写非法，请重新填写！");
                m_objViewer.txtFtpInterval.Focus();
                return null;
            }
            objDeviceInfo.m_intFtpInterval = int.Parse(strFtpInterval); 
            #endregion

            #region  上传间隔（day）
            string strUploadInterval = m_objViewer.txtUploadInterval.Text.Trim();
            // The upload interval is optional. A blank value means 0; anything else must pass the
            // same positive-integer check as the listen interval.
            if (string.IsNullOrEmpty(strUploadInterval))
            {
                objDeviceInfo.m_intUploadInterval= 0;
            }
            else
            {
                if (!IsFtpInterval(strUploadInterval))
                {
                    MessageBox.Show("上传间隔填写非法，请重新填写！");
                    m_objViewer.txtUploadInterval.Focus();
                    return null;
                }
                objDeviceInfo.m_intUploadInterval = int.Parse(strUploadInterval);
            }
            #endregion
            return objDeviceInfo;
        }

        /// <summary>
        /// Duplicate test keyed only on FTP IP, port and file type, answered by the service through
        /// its out flag; the device name and type take no part.
        /// </summary>
        public bool isHaved(clsPeDeviceInfoVo p_objInfo)
        {
            bool isHaved = false; 
            domain.m_lngHavedDeviceInfos(p_objInfo.m_strFtpIp, p_objInfo.m_intFtpPort,p_objInfo.m_strFileType,out isHaved);
            return isHaved;
        }
        /// <summary>
        /// 新增仪器设备信息
        /// </summary>
        /// <param name="p_objDeviceInfo"></param>
        /// <returns></returns>
        public bool m_bnlAddNewDeviceInfo(ref clsPeDeviceInfoVo p_objDeviceInfo)
        {
          // A null object, which m_objGetAndCheckDeivceInfo returns on bad input, is reported as
          // failure without calling the service.
          if (p_objDeviceInfo == null)
          { return false; }
          // Passed by ref so the service can change the caller's object. Success means the service
          // returned a positive value; zero or a negative value means failure.
          if (domain.m_lngSaveDeviceInfo(ref p_objDeviceInfo) > 0)
          {
              return true;
          }
          return false;
        }
        /// <summary>
        /// 修改仪器设备
        /// </summary>
        /// <param name="p_objDeviceInfo"></param>
        /// <returns></returns>
        public string m_strModifyDeviceInfos(clsPeDeviceInfoVo p_objDeviceInfo)
        {
            // Returns a message to show instead of a flag: each early exit has its own text, and
            // only a positive result from the update gives the success text.
            if (p_objDeviceInfo == null)
            {
                return "信息为空！";
            }
           if( m_objViewer.dgDeviceInfos.CurrentRow==null)
           {
               return "请选择需要修改的设备信息！"; 
           }
               int intRowIndex = m_objViewer.dgDeviceInfos.CurrentRow.Index;
               // Rejects an index past the cached table, such as the grid's empty new-row line, or
               // a table that was never loaded.
               if (m_datDeviceInfo == null || intRowIndex >= m_datDeviceInfo.Rows.Count)
               {
                   return "请选择需要修改的设备信息！";
               }
               DataRow dtRow = m_drwCurrentDevice(intRowIndex);
               // The id comes from the selected grid row, not from the form, so the update targets
               // the row the grid shows as current.
               p_objDeviceInfo.m_strId=dtRow["id_vchr"].ToString();
               bool isHaved = false;
               // This duplicate check is given the whole object, id included, unlike isHaved,
               // which passes only IP, port and file type.
               domain.m_lngHavedDeviceInfos(p_objDeviceInfo, out isHaved);
               if (isHaved)
               {
                   return "已经存在相同配置的仪器设备！";
               }
               // The cached row is changed only after the update returns a positive value.
               // Creator, create date, hjalriria and status columns are left as loaded.
               if (domain.m_lngModifyDeviceInfos(p_objDeviceInfo) > 0)
               {
                   dtRow["ftpip_vchr"] = p_objDeviceInfo.m_strFtpIp;
                   dtRow["ftpport_int"] = p_objDeviceInfo.m_intFtpPort;
                   dtRow["ftploginname_vchr"] = p_objDeviceInfo.m_strFtpLoginName;
                   dtRow["ftppassword_vchr"] = p_objDeviceInfo.m_strFtpPassWord;
                   dtRow["ftpinterval_int"] = p_objDeviceInfo.m_intFtpInterval;
                   dtRow["collectioncomputername_vchr"] = p_objDeviceInfo.m_strCollectionComputerName;
                   dtRow["uploadinterval_int"] = p_objDeviceInfo.m_intUploadInterval;
                   dtRow["devicename_vchar"] = p_objDeviceInfo.m_strDevicename;
                   dtRow["devicetype_vchr"] = p_objDeviceInfo.m_strdeviceType;
                   dtRow["devicetypename_vchr"] = p_objDeviceInfo.m_strDeviceTypeName;
                   dtRow["filetype_vchr"] = p_objDeviceInfo.m_strFileType;
                   // Invalidate repaints the grid with the new cell values without querying the
                   // service again.
                   m_objViewer.dgDeviceInfos.Invalidate();
                   return "修改设备信息成功！";
               }
               else
               {
                   return "修改设备信息失败，请联系管理员！";
               }
               
        }
        /// <summary>
        /// 删除仪器设备信息
        /// </summary>
        /// <returns></returns>
        public string m_strDeleteDeviceInfos()
        {
            if (m_objViewer.dgDeviceInfos.CurrentRow == null)
            {
                return "请选择需要删除的设备信息！";
            }
            int intRowIndex = m_objViewer.dgDeviceInfos.CurrentRow.Index;
            // Same guard as in modify: with no loaded table or an index past its rows, nothing is
            // deleted.
            if (m_datDeviceInfo == null || intRowIndex >= m_datDeviceInfo.Rows.Count)
            {
                return "请选择需要删除的设备信息！";
            }
            DataRow dtRow = m_drwCurrentDevice(intRowIndex);
            // The row is deleted by its id_vchr. The cached row is removed only after the service
            // reports a positive count, so a failed delete leaves the table and the grid
            // unchanged.
            if (domain.m_lngDeleteDeviceInfos(dtRow["id_vchr"].ToString()) > 0)
            {
                m_datDeviceInfo.Rows.Remove(dtRow);
                m_objViewer.dgDeviceInfos.Invalidate();
                m_objViewer.dgDeviceInfos.ClearSelection();
                // With the selection cleared, the edit controls are blanked, delete and modify are
                // disabled and the save button returns to add mode.
                m_mthClearData();
                m_objViewer.btnDelete.Enabled = false;
                m_objViewer.btnMode.Enabled = false;
                m_objViewer.btnSave.Text = "添加";
                m_objViewer.btnSave.Tag = "ADD";
                return "删除成功！";
            }
            else
            {
                return "删除失败，请联系管理员！";
            }
        }
        /// <summary>
        /// 新增一行显示列表内容
        /// </summary>
        /// <param name="p_objDeviceInfo"></param>
        public void m_mthAddRowInfo(clsPeDeviceInfoVo p_objDeviceInfo)
        {
            // When no table was loaded, one is created with the same column names as the query
            // result, all typed as string, so the first added device can still be shown.
            if (m_datDeviceInfo ==null)
            {
                m_datDeviceInfo = new DataTable();
                   m_datDeviceInfo.Columns.Add("id_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("creatorid_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("createdate_dat",typeof(string));
                    m_datDeviceInfo.Columns.Add("ftpip_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("ftpport_int",typeof(string));
                    m_datDeviceInfo.Columns.Add("ftploginname_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("ftppassword_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("ftpinterval_int",typeof(string));
                    m_datDeviceInfo.Columns.Add("collectioncomputername_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("uploadinterval_int",typeof(string));
                    m_datDeviceInfo.Columns.Add("devicename_vchar",typeof(string));
                    m_datDeviceInfo.Columns.Add("devicetype_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("devicetypename_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("filetype_vchr",typeof(string));
                    m_datDeviceInfo.Columns.Add("hjalririaid_chr",typeof(string));
                    m_datDeviceInfo.Columns.Add("status_int",typeof(string));
            }
            // A null object still leaves the new empty table in place; only the row is skipped.
            if (p_objDeviceInfo == null)
            {
                return;
            }
            // Every column is filled from the object, including creator, create date, hjalriria id
            // and status, which m_objGetAndCheckDeivceInfo does not set; they hold whatever the
            // object carries by now.
            DataRow dtRow = m_datDeviceInfo.NewRow();
            dtRow["id_vchr"] = p_objDeviceInfo.m_strId;
            dtRow["creatorid_vchr"] = p_objDeviceInfo.m_strCreatorId;
            dtRow["createdate_dat"] = p_objDeviceInfo.m_datCreatedate;
            dtRow["ftpip_vchr"] = p_objDeviceInfo.m_strFtpIp;
            dtRow["ftpport_int"] = p_objDeviceInfo.m_intFtpPort;
            dtRow["ftploginname_vchr"] = p_objDeviceInfo.m_strFtpLoginName;
            dtRow["ftppassword_vchr"] = p_objDeviceInfo.m_strFtpPassWord;
            dtRow["ftpinterval_int"] = p_objDeviceInfo.m_intFtpInterval;
            dtRow["collectioncomputername_vchr"] = p_objDeviceInfo.m_strCollectionComputerName;
            dtRow["uploadinterval_int"] = p_objDeviceInfo.m_intUploadInterval;
            dtRow["devicename_vchar"] = p_objDeviceInfo.m_strDevicename;
            dtRow["devicetype_vchr"] = p_objDeviceInfo.m_strdeviceType;
            dtRow["devicetypename_vchr"] = p_objDeviceInfo.m_strDeviceTypeName;
            dtRow["filetype_vchr"] = p_objDeviceInfo.m_strFileType;
            dtRow["hjalririaid_chr"] = p_objDeviceInfo.m_strhjalririaId;
            dtRow["status_int"] =p_objDeviceInfo.m_strStatus;
            m_datDeviceInfo.Rows.Add(dtRow);
            // Rebinding covers the case where the table was just created and the grid had no
            // source yet.
            m_objViewer.dgDeviceInfos.DataSource = m_datDeviceInfo;
            m_objViewer.dgDeviceInfos.Invalidate();
            // Moves the current cell to the grid row at the table's last index, then copies that
            // row into the edit controls through m_mthSelectionChanged.
            m_objViewer.dgDeviceInfos.CurrentCell = m_objViewer.dgDeviceInfos.Rows[m_datDeviceInfo.Rows.Count - 1].Cells[0];
            m_mthSelectionChanged();
        }
        /// <summary>
        /// The DataTable row of the grid's current row, taken from its bound item, so the grid's
        /// sort order does not matter.
        /// </summary>
        private DataRow m_drwCurrentDevice(int p_intRowIndex)
        {
            DataRowView objRowView = m_objViewer.dgDeviceInfos.CurrentRow.DataBoundItem as DataRowView;
            // If the bound item is not a DataRowView, the grid index is used directly against the
            // table.
            return objRowView != null ? objRowView.Row : m_datDeviceInfo.Rows[p_intRowIndex];
        }
        /// <summary>
        /// 将表格信息显示在控件里
        /// </summary>
        public void m_mthSelectionChanged()
        {
            // Called when the selection changes and after a row is added; it does nothing when no
            // row is current.
            if (m_objViewer.dgDeviceInfos.CurrentRow == null)
            {
                return;
            }
            int intRowIndex = m_objViewer.dgDeviceInfos.CurrentRow.Index;
            // An index past the cached table, or a missing table, also returns without touching
            // the controls.
            if (m_datDeviceInfo == null || intRowIndex >= m_datDeviceInfo.Rows.Count)
            {
                return;
            }
            // Values are written back as text. The device type is matched through SelectedValue,
            // which is the type code, and the file type through SelectedItem, which needs an item
            // equal to the stored string.
            DataRow dtRow = m_drwCurrentDevice(intRowIndex);

            //仪器类型      
            m_objViewer.cmbDeviceType.SelectedValue = dtRow["devicetype_vchr"].ToString();

            //文件类型
            m_objViewer.cmbFileType.SelectedItem = dtRow["filetype_vchr"].ToString();

            //设备名称
            m_objViewer.txtDeviceName.Text = dtRow["devicename_vchar"].ToString();

            //所在采集服务名器
            m_objViewer.txtComputerName.Text = dtRow["collectioncomputername_vchr"].ToString();

            //FTP IP
            m_objViewer.txtFtpIp.Text = dtRow["ftpip_vchr"].ToString(); 

            //FTP PORT
            m_objViewer.txtFtpPort.Text = dtRow["ftpport_int"].ToString();

            //FTP LOGINNAME
            m_objViewer.txtFtpUserName.Text = dtRow["ftploginname_vchr"].ToString(); 

            //FTP PASSWORD
            m_objViewer.txtFtpPassWord.Text = dtRow["ftppassword_vchr"].ToString(); 

            //FTP Interval
            m_objViewer.txtFtpInterval.Text =dtRow["ftpinterval_int"].ToString();

            //Uploadinterval_int
            m_objViewer.txtUploadInterval.Text = dtRow["uploadinterval_int"].ToString();
           }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void m_mthClearData()
        {
            //仪器类型      
            m_objViewer.cmbDeviceType.SelectedIndex = -1; 

            //文件类型
            m_objViewer.cmbFileType.SelectedIndex = -1; 

            //设备名称
            m_objViewer.txtDeviceName.Text = string.Empty;

            //所在采集服务名器
            m_objViewer.txtComputerName.Text = string.Empty;

            //FTP IP
            m_objViewer.txtFtpIp.Text = string.Empty;

            //FTP PORT
            m_objViewer.txtFtpPort.Text =string.Empty;

            //FTP LOGINNAME
            m_objViewer.txtFtpUserName.Text = string.Empty;

            //FTP PASSWORD
            m_objViewer.txtFtpPassWord.Text =string.Empty;

            //FTP Interval
            m_objViewer.txtFtpInterval.Text =string.Empty;

            //Uploadinterval_int
            m_objViewer.txtUploadInterval.Text = string.Empty;
        }
        /// <summary>
        /// 分配控制器控制的 视图
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">视图窗体</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast means any form other than frmDeviceDicManage throws InvalidCastException
            // here.
            m_objViewer = (frmDeviceDicManage)frmMDI_Child_Base_in;
        }
        #region 校验
        /// <summary>
        /// 判断一个字符串是否为合法IP地址,是则返回true　
        /// </summary>
        /// <param name="ip">需验证的地址</param>
        /// <returns>验证结果</returns>
        public static bool IsIPAddress(string ip)
        {
            if (string.IsNullOrEmpty(ip) || ip.Length < 7 || ip.Length > 15)
            {
                return false;
            }
            string ValidateChar = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(ValidateChar, System.Text.RegularExpressions.RegexOptions.IgnoreCase);//正则表达式实例 
            return r.IsMatch(ip);
        }
        /// <summary>
        /// 验证端口是否合法
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsIPPort(string port)
        {
            bool isPassPort=false;
            int var;
            // TryParse rejects text that is not a number or does not fit in an int, and the range
            // test keeps 0 to 65535 inclusive; "21" passes, "70000" and "abc" fail.
            isPassPort=int.TryParse(port,out var);
            if (isPassPort&&var>=0&&var<=65535)
            {
                isPassPort = true;
            }
            else
            {
                isPassPort = false;
            }
            return isPassPort;

        }
        public static bool IsFtpInterval(string interval)
        { bool isPassMinute = false;
            int var;
            // Accepts only integers greater than zero; it checks both the listen interval and the
            // upload interval.
            isPassMinute = int.TryParse(interval, out var);
            if (isPassMinute && var > 0)
            {
                isPassMinute = true;
            }
            else
            {
                isPassMinute = false;
            }
            return isPassMinute;
        }
        #endregion
    }
}
