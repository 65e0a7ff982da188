/*
 * Controller for the order description screen: it reads description records through
 * clsDclOrderDesc into the viewer's m_dgvOrderDesc grid and deletes the selected one.
 * Set_GUI_Apperance must run before either operation, because it is what sets m_objViewer. Each
 * grid row keeps its clsOrderdescVO in Tag, and that is how deletion finds the record's ID.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    /// <summary>
    /// 医嘱描述控制层类
    /// </summary>
    public class clsCtlOrderDesc:clsController_Base
    {
        /// <summary>
        /// Null until Set_GUI_Apperance casts the form in; that cast throws if the form is not a
        /// frmOrderDesc.
        /// </summary>
        private frmOrderDesc m_objViewer;
        private clsDclOrderDesc m_objDomain;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtlOrderDesc()
        {
            this.m_objDomain = new clsDclOrderDesc();
        }


        /// <summary>
        /// 真实值赋值给虚拟值
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmOrderDesc)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 获得所有的描述
        /// </summary>
        public void GetAllOrderDesc()
        {
            // Cleared first, so a failed or empty fetch leaves an empty grid rather than stale
            // rows.
            this.m_objViewer.m_dgvOrderDesc.Rows.Clear();

            clsOrderdescVO[] objOrderdescVOArr = null;
            long lngRes = this.m_objDomain.GetAllOrderdesc(out objOrderdescVOArr);
            // Rows are added only when the result is positive and the array has entries.
            if (lngRes>0&&objOrderdescVOArr.Length>0)
            {
                for (int i = 0; i < objOrderdescVOArr.Length; i++)
                {
                    // Seven cell values go in column order; the last is null, which leaves the
                    // seventh column empty.
                    int intRowsIndex = this.m_objViewer.m_dgvOrderDesc.Rows.Add(objOrderdescVOArr[i].strDesc,
                        objOrderdescVOArr[i].strUserCode,objOrderdescVOArr[i].strWbCode,
                        objOrderdescVOArr[i].strPyCode,objOrderdescVOArr[i].strEmpName,
                        objOrderdescVOArr[i].strCreateDate, null);
                    // Keeping the VO on the row lets DeleteOrderDesc read strDescID back without
                    // another lookup.
                    this.m_objViewer.m_dgvOrderDesc.Rows[intRowsIndex].Tag = objOrderdescVOArr[i];
                }
            }
        }

        /// <summary>
        /// 删除一个描述
        /// </summary>
        public void DeleteOrderDesc()
        {
            // With nothing selected, the method returns without any message.
            if (this.m_objViewer.m_dgvOrderDesc.SelectedRows.Count<=0)
            {
                return;
            }
            clsOrderdescVO objOrderdescVO = (clsOrderdescVO)this.m_objViewer.
                m_dgvOrderDesc.SelectedRows[0].Tag;
            // Only the first selected row is deleted, even if several are selected, and the
            // logged-in employee's ID is sent with it.
            long lngRes = this.m_objDomain.DeleteDesc(this.m_objViewer.LoginInfo.m_strEmpID,
                objOrderdescVO.strDescID);
            if (lngRes>0)
            {
                MessageBox.Show("删除成功！", "成功");
                int intIndex = this.m_objViewer.m_dgvOrderDesc.SelectedRows[0].Index;
                // Only that grid row is removed, with no reload; after a failed delete the row
                // stays in the grid.
                this.m_objViewer.m_dgvOrderDesc.Rows.RemoveAt(intIndex);
            }
            else
            {
                MessageBox.Show("删除失败！", "失败");
                return;
            }

        }

    }
}
