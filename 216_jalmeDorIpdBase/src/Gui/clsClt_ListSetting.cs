/*
 * Controls the screen that orders the column names of an order list for the UI type held in
 * m_strOrderUIType. m_mthLoadList reads the names through clsDcl_ListSetting into the list box.
 * m_mthSaveList writes each item back with its list-box position as its order. m_mthReSetting
 * overwrites the stored order with a fixed default set and then reloads. Set_GUI_Apperance must
 * run first, because all three methods read m_objViewer.
 */
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Wts;

namespace jalmeDor.Ipd.Base.Gui
{
    /// <summary>
    /// 类名：clsClt_ListSetting
    /// 描述：列表序数设置
    /// </summary>
    internal class clsClt_ListSetting : jalmeDor.Base.Gui.clsController_Base
    {
        private frmListSetting m_objViewer;

        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException unless the form passed in is a frmListSetting.
            m_objViewer = (frmListSetting)frmMDI_Child_Base_in;
        }

        public clsClt_ListSetting()
        {
        }

        #region 类间方法
        /// <summary>
        /// 导入当前界面列表名称
        /// </summary>
        public void m_mthLoadList()
        {
            clsDcl_ListSetting obj = new clsDcl_ListSetting();
            long lngRes;
            DataTable dtbOrderListName;

            // Only a status of exactly 1 counts as success; any other value shows the no-data
            // message and leaves the list box as it was.
            lngRes = obj.m_lngGetOrderListTable(out dtbOrderListName, m_objViewer.m_strOrderUIType);
            obj = null;
            if (lngRes == 1)
            {
                // Clearing first stops a reload from appending the same names again.
                m_objViewer.lstListName.Items.Clear();
                DataRow dr = null;
                for (int i = 0; i <= dtbOrderListName.Rows.Count - 1; i++)
                {
                    dr = dtbOrderListName.Rows[i];
                    // Names are added in the order the table returns them, read from the
                    // orderlistname_vchr column.
                    m_objViewer.lstListName.Items.Add(dr["orderlistname_vchr"].ToString());
                }
                dtbOrderListName.Dispose();
            }
            else
            {
                MessageBox.Show("无数据导入", "出错", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 保存更改
        /// </summary>
        public void m_mthSaveList()
        {
            clsDcl_ListSetting obj = new clsDcl_ListSetting();
            string _strListName;

            for (int i = 0; i <= m_objViewer.lstListName.Items.Count - 1; i++)
            {
                _strListName = m_objViewer.lstListName.Items[i].ToString();
                // The zero-based index is saved as the position, so moving an item in the list box
                // changes its stored order. Each call's result is ignored.
                obj.m_lngSaveList(i, _strListName, m_objViewer.m_strOrderUIType);
            }

            obj = null;
        }

        /// <summary>
        /// 重设默认设置
        /// </summary>
        public void m_mthReSetting()
        {
            // Only UI types "1" and "2" have defaults; any other type does nothing and does not
            // reload.
            if (m_objViewer.m_strOrderUIType == "1")
            {
                clsDcl_ListSetting dcl = new clsDcl_ListSetting();
                string[] clslist = new string[31];
                clslist[0] = "类型";
                clslist[1] = "下嘱时间";
                clslist[2] = "开嘱者";
                clslist[3] = "过嘱者";
                clslist[4] = "方";
                clslist[5] = "医嘱内容";
                clslist[6] = "用法";
                clslist[7] = "频率";
                clslist[8] = "说明";
                clslist[9] = "停嘱时间";
                clslist[10] = "停嘱者";
                clslist[11] = "过嘱者2";
                clslist[12] = "补次";
                clslist[13] = "医嘱状态";
                clslist[14] = "自备药";
                clslist[15] = "医保分类";
                clslist[16] = "数量";
                clslist[17] = "总量";
                clslist[18] = "执行时间";
                clslist[19] = "执行发送时间";
                clslist[20] = "执行人";
                clslist[21] = "作废时间";
                clslist[22] = "作废人";
                clslist[23] = "类别";
                clslist[24] = "方法";
                clslist[25] = "序号";
                clslist[26] = "医生名称";
                clslist[27] = "录入时间";
                clslist[28]="修改人";
                clslist[29]="修改时间";
                clslist[30] = "退回人";
                // The loop bound matches the array size, so all 31 slots are written as positions
                // 0 to 30.
                for (int i = 0; i < 31; i++)
                {
                    dcl.m_lngSaveList(i, clslist[i], m_objViewer.m_strOrderUIType);
                }
                dcl = null;
                // Reloads so the list box shows the default order just saved.
                m_mthLoadList();
            }
            else if (m_objViewer.m_strOrderUIType == "2")
            {
                clsDcl_ListSetting dcl = new clsDcl_ListSetting();
                string[] clslist = new string[37];
                clslist[0] = "记账核对(隐藏列)";
                clslist[1] = "类型";
                clslist[2] = "下嘱时间";
                clslist[3] = "开嘱者";
                clslist[4] = "核对时间";
                clslist[5] = "核对过嘱者";
                clslist[6] = "方";
                clslist[7] = "医嘱内容";
                clslist[8] = "用量(隐藏列)";
                clslist[9] = "用法(隐藏列)";
                clslist[10] = "频率(隐藏列)";
                clslist[11] = "说明";
                clslist[12] = "停嘱时间";
                clslist[13] = "停嘱核对状态(隐藏列)";
                clslist[14] = "停嘱者";
                clslist[15] = "停止过嘱者";
                clslist[16] = "补次";
                clslist[17] = "医嘱状态";
                clslist[18] = "自备药";
                clslist[19] = "医嘱分类";
                clslist[20] = "数量";
                clslist[21] = "总量";
                clslist[22] = "执行时间";
                clslist[23] = "执行人";
                clslist[24] = "作废时间";
                clslist[25] = "作废人";
                clslist[26] = "类别";
                clslist[27] = "序号";

                clslist[28] = "方法";
                clslist[29] = "天数(隐藏列)";
                clslist[30] = "开单科室(隐藏列)";
                clslist[31] = "医生姓名(隐藏列)";
                clslist[32] = "签名(隐藏列)";
                clslist[33]="录入时间";
                clslist[34]="修改人";
                clslist[35] = "修改时间";
                clslist[36]="开始时间(隐藏列)";
                // Writes positions 0 to 36, one per entry of the 37-name array. Entries marked as
                // hidden columns are stored like the rest.
                for (int i = 0; i < 37; i++)
                {
                     dcl.m_lngSaveList(i, clslist[i], m_objViewer.m_strOrderUIType);
                }
                dcl = null;
                m_mthLoadList();
            }
        }
        #endregion
    }
}
