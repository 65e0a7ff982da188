/*
 * Shows the equipment models in a grid and lets the user add, edit and delete them through service
 * proxies. Loading, refresh and every button that changes data run m_mthInitModel. It fills the
 * device type and driver dropdowns, rebuilds the map from type name to type ID, and rebinds the
 * grid. Saving reads every grid row back into a clsDevice and relies on that map for the type ID.
 * Cell formatting switches the port and serial setting cells between editable and read-only,
 * depending on each row's interface type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.Control.Docking;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Dict.Gui
{
    public partial class frmEquipmentModel : DockContent
    {
        #region Construct

        public frmEquipmentModel()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        /// <summary>
        /// Runs the first load when the form opens, so the dropdowns and the type map exist before
        /// any save.
        /// </summary>
        private void frmEquipmentModel_Load(object sender, EventArgs e)
        {
            m_mthInitModel();
        }

        /// <summary>
        /// Maps each device type name shown in the dropdown to its type ID. It is rebuilt on every
        /// load and read by the save handler.
        /// </summary>
        private Dictionary<string, string> m_lstDeivceType = new Dictionary<string, string>();

        #endregion

        #region Action

        /// <summary>
        /// 初始化设备型号
        /// </summary>
        private void m_mthInitModel()
        {
            // Clearing first is required because every refresh adds the same names again, and
            // Dictionary.Add throws on a key that already exists.
            m_lstDeivceType.Clear();

            Inf_clsEquipmentQuerySvc tmpQuerySvc = clsServiceProxyFactory.Create<Inf_clsEquipmentQuerySvc>();

            //设置设备类型列
            string[] tmpTypeName = null;
            string[] tmpTypeID = null;
            // Fills two parallel arrays through ref, for the scope given by the
            // m_strHJALRIRIAID_CHR value. Index i in one array pairs with index i in the other.
            tmpQuerySvc.m_lngGetEquipmentType(ref tmpTypeName, ref tmpTypeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (tmpTypeName != null)
            {
                // A row's typename_chr value is shown in this combo column only if it matches one
                // of these names.
                m_clnDeviceType.DataSource = tmpTypeName;
                //存储【设备类型】对应的【类型ID】
                for (int i = 0, j = tmpTypeName.Length; i < j; i++)
                {
                    // Pairs names and IDs by position, so tmpTypeID must be at least as long as
                    // tmpTypeName. A repeated type name makes Add throw.
                    m_lstDeivceType.Add(tmpTypeName[i], tmpTypeID[i]);
                }
            }

            //设置驱动名称列
            m_clnDriver.DataSource = clsDriverConfig.strDriverNames;



            //设置数据源
            DataTable tmpDT = null;
            // The returned table binds to the grid columns through the DataPropertyName values set
            // in the designer, such as modelid_chr and typename_chr.
            tmpQuerySvc.m_lngGetEquimentInfo(ref tmpDT, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (tmpDT != null)
            {
                // If the query returns null, the grid keeps whatever table it was bound to before.
                m_dgvDevice.DataSource = tmpDT;
            }

        }

        #endregion

        #region Button Click

        /// <summary>
        /// 添加一项设备型号
        /// </summary>
        private void m_cmdNew_Click(object sender, EventArgs e)
        {
            // The grid only reloads when the edit dialog closes with OK, and a cancel leaves it
            // unchanged.
            frmModelEdit tmpEdit = new frmModelEdit();
            if (tmpEdit.ShowDialog() == DialogResult.OK)
            {
                //刷新数据
                m_cmdRefresh_Click(null, null);
            }
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so that its new value is in Cell.Value before the rows
            // are read.
            m_dgvDevice.CommitEdit(DataGridViewDataErrorContexts.Commit);

            clsDevice tmpModel = null;
            Inf_clsModelModifySvc tmpSvc = clsServiceProxyFactory.Create<Inf_clsModelModifySvc>();
            // Sends every row to the modify service, not only the rows that changed, and refreshes
            // once after the loop.
            foreach (DataGridViewRow tmpRow in m_dgvDevice.Rows)
            {
                tmpModel = new clsDevice();
                tmpModel.m_strModelID = tmpRow.Cells["m_clnModelID"].Value.ToString();
                tmpModel.m_strTypeName = tmpRow.Cells["m_clnDeviceType"].Value.ToString();
                tmpModel.m_strModelName = tmpRow.Cells["m_clnName"].Value.ToString();
                tmpModel.m_strManufacturer = tmpRow.Cells["m_clnManufacturer"].Value.ToString();
                tmpModel.m_strDriver = tmpRow.Cells["m_clnDriver"].Value.ToString();
                // Stores the interface type as a code: "网口" becomes "L", and any other value,
                // including "串口", becomes "S".
                tmpModel.m_strInterfaceType = tmpRow.Cells["m_clnInterfaceType"].Value.ToString() == "网口" ? "L" : "S";
                tmpModel.m_strPort = tmpRow.Cells["m_clnPort"].Value.ToString();
                tmpModel.m_strLocalPort = tmpRow.Cells["m_clnLocalPort"].Value.ToString();
                tmpModel.m_strBaudRate = tmpRow.Cells["m_clnBaudRate"].Value.ToString();
                tmpModel.m_strDataBit = tmpRow.Cells["m_clnDataBit"].Value.ToString();
                tmpModel.m_strParityBit = tmpRow.Cells["m_clnParityBit"].Value.ToString();
                tmpModel.m_strStopBit = tmpRow.Cells["m_clnStopBit"].Value.ToString();
                // Gets the type ID from the map built at load. A type name that is not in the map
                // throws KeyNotFoundException.
                tmpModel.m_strTypeID = m_lstDeivceType[tmpModel.m_strTypeName];

                tmpSvc.m_lngModifyModel(tmpModel, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            //刷新数据
            m_cmdRefresh_Click(null, null);
        }

        /// <summary>
        /// 删除当前项目设备型号
        /// </summary>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // The designer sets MultiSelect to false, so at most one cell is selected, and its row
            // is the one deleted.
            if (m_dgvDevice.SelectedCells.Count == 0)
            {
                clsMessageBox.Show("请选择要删除的设备型号。");
                return;
            }

            if (clsMessageBox.Show("确认删除所选的设备型号？", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }

            int tmpRowIndex = m_dgvDevice.SelectedCells[0].RowIndex;
            string tmpModelID = String.Empty;
            Inf_clsModelModifySvc tmpSvc = clsServiceProxyFactory.Create<Inf_clsModelModifySvc>();

            DataGridViewRow tmpRow = m_dgvDevice.Rows[tmpRowIndex];
            tmpModelID = tmpRow.Cells["m_clnModelID"].Value.ToString();
            // Deletes by model ID only. The grid is then rebuilt from the service, not by removing
            // the row locally.
            tmpSvc.m_lngDeleteModel(tmpModelID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            //刷新数据
            m_cmdRefresh_Click(null, null);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void m_cmdRefresh_Click(object sender, EventArgs e)
        {
            m_mthInitModel();
        }

        #endregion



        /// <summary>
        /// 对单元格格式化事件
        /// </summary>
        private void m_dgvDevice_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The columns are told apart by their Name property. Row cells are looked up by that
            // same name, so the case labels must match the designer names.
            string tmpColName = m_dgvDevice.Columns[e.ColumnIndex].Name;

            switch (tmpColName)
            {
                // Only the formatting of the interface type cell sets access for the row. With
                // "网口" the two port cells are editable and the serial settings are not. With "串口"
                // it is the reverse. Any other value makes all six cells read-only.
                case "m_clnInterfaceType":
                    //通讯方式的值确定时， 通讯端口只有一个能编辑
                    if (m_dgvDevice.Rows[e.RowIndex].Cells[tmpColName].Value.ToString() == "网口")
                    {
                        //设置端口
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnPort.Name].ReadOnly = false;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnLocalPort.Name].ReadOnly = false;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnBaudRate.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnParityBit.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnDataBit.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnStopBit.Name].ReadOnly = true;
                    }
                    else if (m_dgvDevice.Rows[e.RowIndex].Cells[tmpColName].Value.ToString() == "串口")
                    {
                        //设置端口
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnPort.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnLocalPort.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnBaudRate.Name].ReadOnly = false;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnParityBit.Name].ReadOnly = false;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnDataBit.Name].ReadOnly = false;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnStopBit.Name].ReadOnly = false;
                    }
                    else
                    {
                        //设置端口
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnPort.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnLocalPort.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnBaudRate.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnParityBit.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnDataBit.Name].ReadOnly = true;
                        m_dgvDevice.Rows[e.RowIndex].Cells[m_clnStopBit.Name].ReadOnly = true;
                    }
                    break;
                default:
                    break;
            }
        }

    }
}
