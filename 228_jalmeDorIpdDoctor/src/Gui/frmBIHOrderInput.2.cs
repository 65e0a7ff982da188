/*
 * Part of the order-entry form. It shows the current order in the status label, builds order
 * objects from the detail control and the current patient, and checks drug orders before they are
 * added. A drug add-on order takes the executing department from the grid rows of its recipe
 * group, and is refused if that group already holds the same drug item. The storage check picks a
 * drug storage ID from the order category, usage route, patient department and long or temporary
 * type. It then flags a long order placed against a temporary-only storage.
 */
#region 
using System;
using System.Text;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Valrilor;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Doctor.Gui.Control;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.Patient.Gui;

#endregion 
namespace jalmeDor.Ipd.Doctor.Gui
{	
	/// <summary>
	/// 医嘱录入界面。
	/// </summary>
	public partial class frmBIHOrderInput: jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        #region 事件处理
        /// <summary>
        /// 显示医嘱
        /// </summary>
        /// <param name="objOrder"></param>
        internal void m_mthShowCurrentOrder(clsBIHOrder objOrder)
        {
            // The detail control gets the order first, even when it is null.
            this.m_ctlOrderDetail.m_mthSetOrder(objOrder);

            // Only orders with status 7 get the tooltip with return reason, nurse and time; Tag
            // keeps the order on the label for other handlers.
            if (objOrder != null && objOrder.m_intStatus == 7)
            {
                this.m_lblOrderStatus.Tag = objOrder;

                // Null fields become empty text, so the tooltip always has all three lines.
                string strTmp = "退回原因：" + (objOrder.m_strBACKREASON == null ? "" : objOrder.m_strBACKREASON.Trim() );
                strTmp += "\r\n退回护士：" + (objOrder.m_strSENDBACKER_CHR == null ? "" : objOrder.m_strSENDBACKER_CHR.Trim() );
                strTmp += "\r\n退回时间：" + (objOrder.m_strSENDBACK_DAT == null ? "" : objOrder.m_strSENDBACK_DAT.Trim() );
                this.toolTip1.SetToolTip( this.m_lblOrderStatus, strTmp);
            }
            else
            {
                this.m_lblOrderStatus.Tag = null;
                // Any exception from setting the default tooltip is swallowed.
                try
                {
                    this.toolTip1.SetToolTip(this.m_lblOrderStatus, "医嘱状态");
                }
                catch
                {
                }
            }

            // The label text is set from the domain for every order, null included.
            m_lblOrderStatus.Text = m_objDomain.m_strGetOrderMessage(objOrder);


        }

  
        /// <summary>
        /// 把界面录入内容转换到实体，填充实体非界面输入项。
        /// </summary>
        /// <param name="objOrder">医嘱对象，如果不为空，在原对象基础上赋值；
        /// 反之，新创建。</param>
        /// <returns></returns>
        internal clsBIHOrder m_objGetOrder(clsBIHOrder objOrder)
        {
            // Without a patient nothing is built and the detail control is not called.
            if( this.m_ctlPatient.m_objPatient == null)return null;

            return this.m_ctlOrderDetail.m_objGetOrder(this.m_ctlPatient.m_objPatient, objOrder);
        }


        //药品特殊处理传递执行科室id
        internal clsBIHOrder m_objGetSubOrder(clsBIHOrder objOrder)
        {
            if (m_ctlPatient.m_objPatient == null) return null;
            int n = this.m_dtvOrder.RowCount;
            string Execdept = "";
            #region 药品附加项目 
            //查执行科室
            int intRecipenNo = Convert.ToInt32(this.m_ctlOrderDetail.m_txtRecipeNo.Text.Trim());
            // Scanning from the bottom, the first row whose recipe number matches supplies the
            // executing department; if none matches, it stays empty.
            for (int i = n - 1; i >= 0; i--)
            {
                clsBIHOrder vo = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                if (vo.m_intRecipenNo == intRecipenNo)
                {
                    Execdept = vo.m_strExecDeptID;//找到执行科室
                    break;
                }
            }
            //屏蔽同一组的药品相同
            string strItemID = clsConverter.ToString(this.m_ctlOrderDetail.m_txtOrderName2.Tag);
            // Walks up from the last row only while rows share the recipe number and stops at the
            // first row of another group. With rows of recipes 3, 5, 5 and item X in a 5 row,
            // adding X to group 5 is refused. If the last row is recipe 3, nothing is checked.
            for (int i = n - 1; i >= 0; i--)
            {
                clsBIHOrder vo = (clsBIHOrder)m_dtvOrder.Rows[i].Tag;
                if (vo.m_intRecipenNo == intRecipenNo)
                {
                    if (vo.m_strOrderDicID == strItemID)
                    {
                        // Returning null after the warning leaves the caller with no order to add.
                        MessageBox.Show("该组药品已开具同一药品", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return null;

                    }
                }
                else
                {
                    break;
                }
            }
            #endregion
            // The department found above is handed to the detail control with the patient.
            return this.m_ctlOrderDetail.m_objGetSubOrder(m_ctlPatient.m_objPatient, objOrder,Execdept);
        }
        #endregion

		

		//所有医嘱录入前的确认
		//All Verification Before Input Order
		#region verify Order
		/// <summary>
		/// 验证各个药库设置
		/// </summary>
		/// <param name="m_strCateID">医嘱类型</param>
		/// <param name="m_intExecType">药品类型：长嘱或临嘱</param>
		/// <param name="m_strDosetypeID">给药途径</param>
		/// <param name="m_strOKFlag">是否已经验证完正确</param>
		/// <returns>返回药库ID</returns>
		internal string m_strVerifyMedStore(string m_strCateID,int m_intExecType,string m_strDosetypeID,out string m_strOKFlag)
		{
			string strStorageID = "";
			// An empty flag means the storage passed the check.
			m_strOKFlag = "";
			//中药处方
			if (m_strCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR || (!string.IsNullOrEmpty(m_objSpecateVo.m_strORDERCATEID_CMH) &&
				m_strCateID == m_objSpecateVo.m_strORDERCATEID_CMH))
			{
				// Usages in m_lstUseageID always route to the Ivd storage; other usages for this
				// category use the CM storage.
				if (this.m_lstUseageID.Contains(m_strDosetypeID))
				{
					strStorageID = this.m_strIvdStorageID;
				}
				else
				{
					strStorageID = this.m_strCMStorageID;
				}
			}

				//西药处方
			else if (m_strCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
			{
				// Checks run in order: the usage list, then the patient's department (WM storage),
				// then long (1) or temporary (2) usage lists for Ivd, and WM otherwise.
				if (this.m_lstUseageID.Contains(m_strDosetypeID))
				{
					strStorageID = this.m_strIvdStorageID;
				}
				else if (m_lstDeptID.Contains(m_ctlPatient.m_objPatient.m_strDeptID))
				{
					strStorageID = this.m_strWMStorageID;
				}
				else
				{
					if(m_intExecType == 1 && m_glsLongUsage.Contains(m_strDosetypeID))
					{
						strStorageID = this.m_strIvdStorageID;
					}
					else if(m_glsTempUsage.Contains(m_strDosetypeID) && m_intExecType == 2)
					{
						strStorageID = this.m_strIvdStorageID;
					}
					else
					{
						strStorageID = this.m_strWMStorageID;
					}
				}
			}

			// Other categories leave the ID empty and skip the storage-type check.
			if (string.IsNullOrEmpty(strStorageID.Trim())) return strStorageID;

			//验证些药库的类型,验证临时药库只能开临嘱类型
			if (this.m_dtnStorageDefTypes.ContainsKey(strStorageID))
			{
				// The flag is set only for a defined, temporary-only storage with a long order (1)
				// in the western category, and the storage ID is still returned.
				if (this.m_lstTempOnly.Contains(strStorageID))
				{
					if(m_intExecType == 1)
					{
						if (m_strCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
						{
							m_strOKFlag = "当前设置的药房，只能开临嘱。";
						}
					}
				}
			}
			return strStorageID;
		}

		#region 药品设置类
		/// <summary>
		/// 显示药房设置提示内容
		/// </summary>
		public string m_StrToolTipText
		{
			get
			{
				StringBuilder strResult = new StringBuilder();
				// Each line appears only when its ID is set and its settings list has a selection,
				// and it uses the first selected item's text.
				if (!string.IsNullOrEmpty(this.m_strWMStorageID) && this.m_frmStorageSetting.m_lsvWMList.SelectedItems.Count > 0)
				{
					strResult.Append("西药：");
					strResult.Append(this.m_frmStorageSetting.m_lsvWMList.SelectedItems[0].Text);
					strResult.Append("\r\n");
				}
				if (!string.IsNullOrEmpty(this.m_strCMStorageID) && this.m_frmStorageSetting.m_lsvCMList.SelectedItems.Count > 0)
				{
					strResult.Append("中药：");
					strResult.Append(this.m_frmStorageSetting.m_lsvCMList.SelectedItems[0].Text);
					strResult.Append("\r\n");
				}
				if (!string.IsNullOrEmpty(this.m_strIvdStorageID) && this.m_frmStorageSetting.m_lsvIvdList.SelectedItems.Count > 0)
				{
					strResult.Append("静配：");
					strResult.Append(this.m_frmStorageSetting.m_lsvIvdList.SelectedItems[0].Text);
					strResult.Append("\r\n");
				}
				// Reading the property also updates the storage tooltip.
				m_ttpStorageSetting.SetToolTip(lblStorageSetting, strResult.ToString());
				return strResult.ToString();
			}
		}
		#endregion
		#region 护士权限
		//检查护士权限
		public bool m_blnNursesOptionClik()
		{
			//判断执行医嘱组权限
			if (m_intNursesView == 1)
			{
				// When m_intNursesView is 1, a selected order of type 1 is blocked and true is
				// returned. A selected row must exist.
				if (((clsBIHOrder)m_dtvOrder.SelectedRows[0].Tag).m_intOrderType == 1)
				{
					MessageBox.Show("护士没权限操作此医嘱", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return true ;
				}
			}
			return false;
		}
		#endregion

		#endregion

    }

}
