/*
 * Controller for the inhabitant query window. Its constructor creates the clsDcl_InhabitantQuery
 * domain object, and it receives its frmInhabitantQuery view through Set_GUI_Apperance.
 * m_mthGetInhabitantInfo sends a condition and value to the domain, keeps the returned records in
 * m_objInhabitantArr and lists them in the view, or shows a message box when the call fails or
 * finds nothing. Because the query writes to the view, Set_GUI_Apperance must run first.
 */
#region System


#endregion

#region jalmeDor


#endregion

#region 自定义usings


using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;

#endregion

namespace jalmeDor.CommunityModule
{
	/// <summary>
	/// 居民信息查询Controller类

	/// </summary>	
	internal class clsCtl_InhabitantQuery : clsController_Base
	{
		#region Module-level Variable Declaration
		private frmInhabitantQuery m_objView = null;
		private clsDcl_InhabitantQuery m_objDomain = null;
		
		internal clsInhabitantRecord_VO[] m_objInhabitantArr = null;
		#endregion

		#region Public Methods
		/// <summary>
		/// 设置窗口外观
		/// </summary>
		/// <param name="frmMDI_Child_Base_in">框体：frmMDI_Child_Base</param>
		public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance (frmMDI_Child_Base_in);
			// The cast throws InvalidCastException if the form passed in is not a
			// frmInhabitantQuery.
			m_objView=(frmInhabitantQuery)frmMDI_Child_Base_in;
		}
		#endregion

		#region Construction and Destruction
		/// <summary>
		/// 构造参数
		/// </summary>
		public clsCtl_InhabitantQuery()
		{
			this.m_objDomain = new clsDcl_InhabitantQuery();
		}
		#endregion

		#region Internal Functions
		internal void m_mthGetInhabitantInfo(string p_strCondition, string p_strValue)
		{
			// A return of zero or less counts as failure. The out argument writes straight into
			// the shared field, so the field is replaced even when the call fails.
			if(m_objDomain.m_lngGetInhabitantRecordArr(p_strCondition, p_strValue, out m_objInhabitantArr)<=0)
			{
				System.Windows.Forms.MessageBox.Show("获取居民信息失败！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			// A successful call with a null array means nothing matched, so focus and selection go
			// back to the search box for a new value.
			if(m_objInhabitantArr==null)
			{
				System.Windows.Forms.MessageBox.Show("没有找到相关记录！","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
				m_objView.m_txtFindText.Focus();
				m_objView.m_txtFindText.SelectAll();
				return;
			}
			//将返回的内容填入ListView控件中
			m_objView.m_lvResult.Items.Clear();
			System.Windows.Forms.ListViewItem[] aviArr=new System.Windows.Forms.ListViewItem[m_objInhabitantArr.Length];
			for(int i=0;i<m_objInhabitantArr.Length;i++)
			{
				// The columns are, in order: code, name, sex, birth date as yyyy-MM-dd, ID card,
				// patient card, phone and address.
				aviArr[i]=new System.Windows.Forms.ListViewItem(new string[]{m_objInhabitantArr[i].m_strINHABITANTCODE_CHR,
																	m_objInhabitantArr[i].m_strINHABITANTNAME_VCHR,
																	m_objInhabitantArr[i].m_strSEX_VCHR,
																	m_objInhabitantArr[i].m_dtmBIRTHDATE_DAT.ToString("yyyy-MM-dd"),
																	m_objInhabitantArr[i].m_strIDCARD_VCHR,
																	m_objInhabitantArr[i].m_strPATIENTCARDID_CHR,
																	m_objInhabitantArr[i].m_strPHONENUMBER_VCHR,
																	m_objInhabitantArr[i].m_strHOMEADDRESS_VCHR});
				// The record object is kept in Tag so a selected row leads back to its full
				// record.
				aviArr[i].Tag=m_objInhabitantArr[i];
			}
			m_objView.m_lvResult.Items.AddRange(aviArr);
			m_objView.m_lvResult.Focus();
			m_objView.m_lvResult.Items[0].Selected=true;
		}

        /// <summary>
        /// 获取常住人口号码
        /// </summary>
        /// <param name="p_strNoResidents"></param>
        internal void m_lngGetNoResidents(out string p_strNoResidents)
        {
            m_objDomain.m_lngGetNoResidents(out p_strNoResidents);
        }
		#endregion
	}
}
