/*
 * WinForms controller for a device FTP settings form. It lists configurations in a grid and copies
 * the selected row into text boxes. Add, update and delete requests are validated, then sent
 * through a domain controller, with a grid reload and box clear after each success.
 * Set_GUI_Apperance must run before LoadDeviceInfos or any handler, because each of them
 * dereferences m_objViewer and only that method assigns it. Grid column names such as id_vchr and
 * ftpport_int tie the loaded DataTable to the handlers that read cells.
 */
using System;
using System.Data;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Ris.ValueObject;



namespace jalmeDor.Ris.Opr.ECG.Gui
{
    public class clsController_RISDeviceInfoManage:clsController_Base
    {
        /// <summary>
        /// Created in the constructor; every load, add, update and delete goes through it.
        /// </summary>
        clsDomainController_RISDeviceInfoManage Domain;

        //当前窗体
        frmDeviceInfoManage m_objViewer;

        public clsController_RISDeviceInfoManage()
        {
            Domain = new clsDomainController_RISDeviceInfoManage();
        }

        public void LoadDeviceInfos()
        {
            DataTable dt_result = null;
            // The long result is not checked; only a non-null table replaces the grid's source, so
            // a null result leaves the earlier rows showing.
            Domain.m_lngGetDeviceFtpInfos(out dt_result);
            if (dt_result != null)
            {
                m_objViewer.dgvDeviceInfo.DataSource = dt_result;
                m_objViewer.dgvDeviceInfo.Invalidate();
            }
        }

        public void btnAddDevice_Click(object sender, EventArgs e)
        {
            if (!checkCanAddOrUpdate())
            {
                MessageBox.Show("请检查填写!", "提示");
                return;
            }

            // Relies on LoadDeviceInfos having bound a DataTable to the grid.
            DataTable dtTemp = m_objViewer.dgvDeviceInfo.DataSource as DataTable;
            foreach (DataRow dr in dtTemp.Rows)
            {
                // A row counts as a duplicate only when port, IP and collecting computer all match
                // after trimming; for example, typed port "21 " matches a cell holding 21. Device
                // name and login are ignored here.
                if (m_objViewer.txtPort.Text.Trim() == dr["ftpport_int"].ToString().Trim()
                    && m_objViewer.txtIp.Text.Trim() == dr["ftpip_vchr"].ToString().Trim()
                    && m_objViewer.txtCollectCpt.Text.Trim() == dr["collectioncomputername_vchr"].ToString().Trim())
                {
                    MessageBox.Show("请检查填写，已有相同配置!", "提示");
                    return;
                }
            }

            ECGDeviceFtpInfo dvc = GetGuiDeviceInfo();
            long lngRes = Domain.m_lngAddNewDeviceFtpInfo(dvc);
            // Only a positive result counts as success; zero or negative shows failure and keeps
            // the boxes filled so the user can retry.
            if (lngRes > 0)
            {
                MessageBox.Show("添加成功!", "提示");
                LoadDeviceInfos();
                clearTxtContent();
            }
            else
                MessageBox.Show("添加失败!", "提示");
        }

        /// <summary>
        /// Unlike add, update runs no duplicate check against other rows.
        /// </summary>
        public void btnSaveDevice_Click(object sender, EventArgs e)
        {
            if (!checkCanAddOrUpdate())
            {
                MessageBox.Show("请检查填写!", "提示");
                return;
            }

            string deviceInfoId = null;
            if (m_objViewer.dgvDeviceInfo.SelectedRows != null && m_objViewer.dgvDeviceInfo.SelectedRows.Count > 0)
            {
                // Only the first selected row's ID is used, so a multi-row selection updates one
                // device.
                deviceInfoId = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["id_vchr"].Value.ToString();
            }
            if (string.IsNullOrEmpty(deviceInfoId))
            {
                MessageBox.Show("请先选择设备!", "提示");
                return;
            }

            ECGDeviceFtpInfo dvc = GetGuiDeviceInfo();
            long lngRes = Domain.m_lngUpdateDeviceFtpInfo(deviceInfoId, dvc);
            if (lngRes > 0)
            {
                MessageBox.Show("修改成功!", "提示");
                LoadDeviceInfos();
                clearTxtContent();
            }
            else
                MessageBox.Show("修改失败!", "提示");
        }

        /// <summary>
        /// Delete skips field validation entirely; it only needs a selected row.
        /// </summary>
        public void btnDelDevice_Click(object sender, EventArgs e)
        {

            string deviceInfoId = null;
            if (m_objViewer.dgvDeviceInfo.SelectedRows != null && m_objViewer.dgvDeviceInfo.SelectedRows.Count > 0)
            {
                deviceInfoId = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["id_vchr"].Value.ToString();
            }
            if (string.IsNullOrEmpty(deviceInfoId))
            {
                MessageBox.Show("请先选择设备!", "提示");
                return;
            }

            long lngRes = Domain.m_lngDelDeviceFtpInfo(deviceInfoId);
            if (lngRes > 0)
            {
                MessageBox.Show("删除成功!", "提示");
                LoadDeviceInfos();
                clearTxtContent();
            }
            else
                MessageBox.Show("删除失败!", "提示");
        }

        public void btnClear_Click(object sender, EventArgs e)
        {
            clearTxtContent();
        }

        public void dgvDeviceInfo_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (m_objViewer.dgvDeviceInfo.SelectedRows != null && m_objViewer.dgvDeviceInfo.SelectedRows.Count > 0)
            {
                // All eight boxes are refilled from the row, including collecting computer, so a
                // following save or add starts from the stored values.
                m_objViewer.txtUploadIntervel.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["uploadinterval_int"].Value.ToString();
                m_objViewer.txtPort.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["ftpport_int"].Value.ToString();
                m_objViewer.txtMonitorInterval.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["ftpinterval_int"].Value.ToString();
                m_objViewer.txtLoginPwd.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["ftppassword_vchr"].Value.ToString();
                m_objViewer.txtLoginName.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["ftploginname_vchr"].Value.ToString();
                m_objViewer.txtIp.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["ftpip_vchr"].Value.ToString();
                m_objViewer.txtDeviceName.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["devicename_vchar"].Value.ToString();
                m_objViewer.txtCollectCpt.Text = m_objViewer.dgvDeviceInfo.SelectedRows[0].Cells["collectioncomputername_vchr"].Value.ToString();

            }
        }



        /// <summary>
        /// Whitespace-only text counts as blank. Collecting computer is the one field allowed to
        /// stay empty. The two interval boxes must hold Int32 whole numbers; the port is not checked.
        /// </summary>
        private bool checkCanAddOrUpdate()
        {
            if (m_objViewer.txtDeviceName.Text.Trim() == "")
                return false;
            if (m_objViewer.txtIp.Text.Trim() == "")
                return false;            
            if (m_objViewer.txtLoginName.Text.Trim() == "")
                return false;            
            if (m_objViewer.txtLoginPwd.Text.Trim() == "")
                return false;
            if (m_objViewer.txtMonitorInterval.Text.Trim() == "")
                return false;
            if (m_objViewer.txtPort.Text.Trim() == "")
                return false;
            if (m_objViewer.txtUploadIntervel.Text.Trim() == "")
                return false;
            // The parsed value is discarded; only whether parsing succeeds matters, so "30" passes
            // while "3.5" or "abc" fails.
            int intTemp;
            if (!int.TryParse(m_objViewer.txtMonitorInterval.Text.Trim(), out intTemp))
                return false;
            if (!int.TryParse(m_objViewer.txtUploadIntervel.Text.Trim(), out intTemp))
                return false;

            return true;
        }

        private void clearTxtContent()
        {
            m_objViewer.txtUploadIntervel.Text = "";
            m_objViewer.txtPort.Text = "";
            m_objViewer.txtMonitorInterval.Text = "";
            m_objViewer.txtLoginPwd.Text = "";
            m_objViewer.txtLoginName.Text = "";
            m_objViewer.txtIp.Text = "";
            m_objViewer.txtDeviceName.Text = "";
            m_objViewer.txtCollectCpt.Text = "";
        }

        /// <summary>
        /// Both callers run checkCanAddOrUpdate first, so the two Convert.ToInt32 calls only see
        /// text int.TryParse accepted. Port stays a string.
        /// </summary>
        private ECGDeviceFtpInfo GetGuiDeviceInfo()
        {
            ECGDeviceFtpInfo dvc = new ECGDeviceFtpInfo();

            dvc.CollectionComputerName = m_objViewer.txtCollectCpt.Text.Trim();
            dvc.DeviceName = m_objViewer.txtDeviceName.Text.Trim();
            dvc.FtpIp = m_objViewer.txtIp.Text.Trim();
            dvc.Interval = Convert.ToInt32(m_objViewer.txtMonitorInterval.Text.Trim());
            dvc.LoginName = m_objViewer.txtLoginName.Text.Trim();
            dvc.Password = m_objViewer.txtLoginPwd.Text.Trim();
            dvc.Port = m_objViewer.txtPort.Text.Trim();
            dvc.UpLoadInterval =Convert.ToInt32( m_objViewer.txtUploadIntervel.Text.Trim());

            return dvc;
        }

        #region HIS.COMMON.CONTROLLER.WinForm.ihis_CONTROLLER_WinForm_INIT 成员

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // A form of any other type makes this cast throw InvalidCastException.
            this.m_objViewer = (frmDeviceInfoManage)frmMDI_Child_Base_in;
        }
        #endregion
    }
}
