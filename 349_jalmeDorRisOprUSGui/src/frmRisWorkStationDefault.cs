/*
 * Holds the screen where the per-user workstation defaults are edited. Most of the work is handed
 * to the clsCtl_RisWorkStationDefault controller built in CreateController. Each handler casts
 * objController to that type, so it must be set before any event fires. On Load the controller
 * fills the combo boxes, the employee list, the departments and the check parts, then clears the
 * edit fields. Clicking a row in either grid copies it into those fields. The form itself keeps
 * only the edit flag and the joined check-part IDs, and it logs exceptions through clsLogText
 * rather than showing them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmRisWorkStationDefault : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        // 是否处于编辑状态 true 编辑状态  false 空闲状态
        private bool m_blnIsEdit;
        /// <summary>
        /// Setting the flag also relabels m_btnEdit, so one button serves both cases: true shows
        /// "修改" and false shows "新增".
        /// </summary>
        public bool IsEdit
        {
            set
            {
                m_blnIsEdit = value;
                if (value == true)
                {
                    m_btnEdit.Text = "修改";
                }
                else
                {
                    m_btnEdit.Text = "新增";
                }
            }
            get { return m_blnIsEdit; }
        }

        /// <summary>
        /// Holds the selected check-part IDs joined with "*"; for example, IDs "3" and "7" give
        /// "3*7". It starts empty.
        /// </summary>
        private string m_strCheckPart = "";
        public string CheckPart
        {
            set { m_strCheckPart = value; }
            get { return m_strCheckPart; }
        }
        
        public frmRisWorkStationDefault()
		{
			InitializeComponent();
		}

        public override void CreateController()
        {
            objController = new clsCtl_RisWorkStationDefault();
            objController.Set_GUI_Apperance(this);
        }

        private void frmRisWorkStationDefault_Load(object sender, EventArgs e)
        {
            // The lists and combos are loaded before m_mthCleanData resets the fields. Because all
            // the steps share one try, a failure in any step skips the ones after it.
            try
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthInitComboBoxs();

                ((clsCtl_RisWorkStationDefault)objController).m_mthInitDefaultEmpList();
                ((clsCtl_RisWorkStationDefault)objController).m_mthInitDept();
                ((clsCtl_RisWorkStationDefault)objController).m_mthInitCheckPart();
                ((clsCtl_RisWorkStationDefault)objController).m_mthCleanData();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void m_dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (m_dgvData != null && m_dgvData.SelectedRows.Count > 0)
                {
                    ((clsCtl_RisWorkStationDefault)objController).m_mthFillData(m_dgvData, "");
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void m_dgvSelect_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The second argument is a column-name suffix: "" for the main list and "_s" for
                // the search grid, matching column names such as empno and empno_s.
                if (m_dgvSelect != null && m_dgvSelect.SelectedRows.Count > 0)
                {
                    ((clsCtl_RisWorkStationDefault)objController).m_mthFillData(m_dgvSelect, "_s");
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void m_txtCheckPart_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter, which asks the controller to load the check-part list.
            if (e.KeyValue == 13)
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthGetCheckPartsList();
            }
        }

        private void m_mthSetCheckPartData()
        {
            try
            {
                string strPartName = clsUclCheckPart.CurrentValue;

                // When the control has no ID list, CheckPart keeps whatever it held before.
                if (clsUclCheckPart.m_lstPartID != null)
                {
                    System.Text.StringBuilder objPartID = new System.Text.StringBuilder();

                    foreach (string strID in clsUclCheckPart.m_lstPartID)
                    {
                        // The "*" goes only between IDs, never before the first one.
                        if (objPartID.Length != 0)
                        {
                            objPartID.Append("*");
                        }

                        objPartID.Append(strID);
                    }

                    CheckPart = objPartID.ToString();
                }

                // An empty part name leaves the text box as it was.
                if (!String.IsNullOrEmpty(strPartName))
                {
                    m_txtCheckPart.Text = strPartName;
                }

                clsUclCheckPart.Visible = false;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
            finally
            {
                // Hiding the popup here means it closes even when reading the selection throws.
                clsUclCheckPart.Visible = false;
            }
        }

        private void clsUclCheckPart_UserControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // The three popup events (Enter here, double-click and the button) all commit the same
            // way, through m_mthSetCheckPartData.
            if (e.KeyChar == '\r')
            {
                m_mthSetCheckPartData();
            }
        }

        private void clsUclCheckPart_UserControlDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            m_mthSetCheckPartData();
        }

        private void clsUclCheckPart_UserControlButtomClick(object sender, EventArgs e)
        {
            m_mthSetCheckPartData();
        }

        private void m_btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthGetData();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void m_btnClean_Click(object sender, EventArgs e)
        {
            try
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthCleanData();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Reloads only the left list and leaves the edit fields untouched.
        /// </summary>
        private void m_btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthInitDefaultEmpList();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

        private void m_btnEdit_Click(object sender, EventArgs e)
        {
            // The list is reloaded after saving so the grid shows the change. If m_mthEditData
            // throws, the reload is skipped.
            try
            {
                ((clsCtl_RisWorkStationDefault)objController).m_mthEditData();
                ((clsCtl_RisWorkStationDefault)objController).m_mthInitDefaultEmpList();
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.ToString());
            }
        }

    }
}
