using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace Valrilor.PhysioTech.Gui
{
    /// <summary>
    /// 理疗设备绑定管理 控制层
    /// </summary>
    public class clsctl_DeviceBindManager : clsController_Base
    {
        private frmDeviceBindManager m_objViewer;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDeviceBindManager)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 窗体加载：查询设备列表
        /// </summary>
        public void m_mthPhysioTechLoad()
        {
            m_mthloadPhysioTechList();
        }

        /// <summary>
        /// 按设备名称、型号查询理疗设备列表
        /// </summary>
        public void m_mthloadPhysioTechList()
        {
            DataTable dtPhysioTech = null;
            long lngRes = -1;
            try
            {
                Inf_PhysioTech_Query_Svc objSvc = clsServiceProxyFactory.Create<Inf_PhysioTech_Query_Svc>();
                lngRes = objSvc.m_lngPhysioTechList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    m_objViewer.txtDeviceName.Text.Trim(), m_objViewer.txtDeviceModel.Text.Trim(), out dtPhysioTech);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_PhysioTech_Query_Svc.m_lngPhysioTechList操作异常，" + objEx.Message);
            }
            if (lngRes < 0 || dtPhysioTech == null)
            {
                dtPhysioTech = new DataTable();
            }
            m_objViewer.dgvData.AutoGenerateColumns = false;
            m_objViewer.dgvData.DataSource = dtPhysioTech;
            Control[] arrTips = m_objViewer.Controls.Find("lblTips", true);
            if (arrTips.Length > 0)
            {
                arrTips[0].Text = string.Format("共{0}条记录", dtPhysioTech.Rows.Count);
            }
        }

        /// <summary>
        /// 显示设备的绑定信息
        /// </summary>
        public void m_showPhysioTechDetail(string p_strPhyId)
        {
            DataTable dtInfo = null;
            long lngRes = -1;
            try
            {
                Inf_PhysioTech_Query_Svc objSvc = clsServiceProxyFactory.Create<Inf_PhysioTech_Query_Svc>();
                lngRes = objSvc.m_lngGetPhysioTechInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPhyId, out dtInfo);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件Inf_PhysioTech_Query_Svc.m_lngGetPhysioTechInfo操作异常，" + objEx.Message);
            }
            DataGridView dgvDevice = m_mthGetDeviceGrid();
            if (dgvDevice == null)
            {
                return;
            }
            dgvDevice.Rows.Clear();
            if (lngRes < 0 || dtInfo == null)
            {
                return;
            }
            foreach (DataRow drRow in dtInfo.Rows)
            {
                int intRow = dgvDevice.Rows.Add();
                foreach (DataGridViewColumn dgcCol in dgvDevice.Columns)
                {
                    if (dtInfo.Columns.Contains(dgcCol.Name))
                    {
                        dgvDevice.Rows[intRow].Cells[dgcCol.Index].Value = drRow[dgcCol.Name].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 新增设备：在绑定列表中加一空行录入
        /// </summary>
        public void m_addPhysio()
        {
            DataGridView dgvDevice = m_mthGetDeviceGrid();
            if (dgvDevice != null)
            {
                dgvDevice.Rows.Add();
            }
        }

        private DataGridView m_mthGetDeviceGrid()
        {
            Control[] arrGrid = m_objViewer.Controls.Find("dgvDeviceManager", true);
            return arrGrid.Length > 0 ? arrGrid[0] as DataGridView : null;
        }
    }
}
