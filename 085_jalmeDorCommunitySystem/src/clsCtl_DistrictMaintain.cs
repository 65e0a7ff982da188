/*
 * Wraps the district domain calls for a form with three level grids: it reads district tables by
 * level and parent, saves a new district and reloads the grid for its level, and edits or deletes
 * only after the user confirms. Only the save path uses the form reference, so Set_GUI_Apperance
 * must run before it.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;

using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunitySystem 
{
    public class clsCtl_DistrictMaintain : clsController_Base
    {
        private frmDistrictMaintain m_objViewer;
        //声明连接数据层的变量
        private clsDcl_DistrictMaintain m_objDomain = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_DistrictMaintain()
        {
            m_objDomain = new clsDcl_DistrictMaintain();            
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmDistrictMaintain)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// The caller receives only the table; the domain's result code is not passed back.
        /// </summary>
        internal void m_mthGetDistrictSpecifyType(int p_intType, int p_intParentID, out DataTable p_dtbDistrict)
        {
            long p_lngRes = m_objDomain.m_lngGetDistrictSpecifyType(p_intType, p_intParentID, out p_dtbDistrict);
        }

        internal void m_mthGetDistrictInfo(int p_intType, int p_intParentID, string p_strname, out DataTable p_dtbDistrict)
        {
            long p_lngRes = m_objDomain.m_lngGetDistrictInfo(p_intType, p_intParentID, p_strname, out p_dtbDistrict);
        }

        /// <summary>
        /// intFlag picks the level: 1 reloads level-1 rows with parent 0 into m_dgvProvince, 2 and
        /// 3 reload the children of p_intParentID into m_dgvCity and m_dgvContry. Other flags save
        /// but refresh nothing, and a failed save refreshes nothing and shows no message.
        /// </summary>
        internal void m_mthSaveDistrictData(int intFlag, int p_intParentID, string strText, string QHDM, string YZBM)
        {
            long p_lngRes = m_objDomain.m_lngSaveDistrictData(intFlag, p_intParentID, strText, QHDM, YZBM);
            if (p_lngRes > 0)
            {
                DataTable dt = new DataTable();
                if (intFlag == 1)
                {
                    m_mthGetDistrictSpecifyType(1, 0, out dt);
                    m_objViewer.m_dgvProvince.DataSource = dt;
                }
                else if (intFlag == 2)
                {
                    m_mthGetDistrictSpecifyType(2, p_intParentID, out dt);
                    m_objViewer.m_dgvCity.DataSource = dt;
                }
                else if (intFlag == 3)
                {
                    m_mthGetDistrictSpecifyType(3, p_intParentID, out dt);
                    m_objViewer.m_dgvContry.DataSource = dt;
                }
            }
        }

        /// <summary>
        /// Returns the domain result when the user clicks OK and -1 when the user cancels.
        /// </summary>
        internal long m_mthChangeDistrictData(string strname , string strqhdm , string stryzbm , string strId )
        {
            if (MessageBox.Show("确认要修改该数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                return  m_objDomain.m_lngChangeDistrictData(strname, strqhdm, stryzbm, strId);
            }
            return -1;
        }

        /// <summary>
        /// Same confirmation pattern as the change method: -1 means the user cancelled.
        /// </summary>
        internal long m_mthDelDistrictData(string strId)
        {
            if (MessageBox.Show("确认要删除该数据吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
            {
                return m_objDomain.m_lngDelDistrictData(strId);
            }
            return -1; 
        }
    }
}
