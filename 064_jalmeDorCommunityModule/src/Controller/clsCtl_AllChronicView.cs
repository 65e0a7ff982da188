/*
 * Backs a form that lists chronic-disease patients. m_mthInitView loads one of two patient lists
 * through the domain class and hands the table to the form. m_mthQuery narrows the shown rows by
 * building a DataView row filter from the checked name, date and recorder conditions, and
 * m_mthExportToExecl writes the grid to an .xls file. m_mthViewChronicBaseInfo looks up a
 * patient's chronic base info and, if none exists, offers to create a resident record and builds
 * the info from it. Set_GUI_Apperance must run before any method that touches the form, since
 * those read m_objView.
 */
using System;
using System.Text;
using System.Data;
using System.Transactions;
using jalmeDor.CommunityModule.Viewer;
using jalmeDor.CommunityModule.Domain;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule.Controller
{
   internal class clsCtl_AllChronicView:jalmeDor.Base.Gui.clsController_Base
    {
        #region variable
        /// <summary>
        /// Set only by Set_GUI_Apperance; null until then.
        /// </summary>
        private frmAllChronicView m_objView;
        private clsDcl_AllChronicView m_objDomain;
        internal DataTable m_dtEmployee;
        internal DataTable m_dtbEmployeeTable;
        internal DataTable m_dtbDictTable;
        /// <summary>
        /// Result of m_mthViewChronicBaseInfo; stays null when the lookup fails, when no record
        /// exists and the user declines, or when record creation is cancelled.
        /// </summary>
        internal clsChrInBasInfo _m_objChrBseInfo;
        internal string[] m_strRecordInfo;
        clsCtl_Public m_clsPublic;
        #endregion

        #region Set_GUI_Apperance
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the form passed in is not a
            // frmAllChronicView.
            m_objView = (frmAllChronicView)frmMDI_Child_Base_in;
        }
        #endregion

        #region 构造函数
        public clsCtl_AllChronicView()
        {
            m_objDomain = new clsDcl_AllChronicView();
            m_dtEmployee = null;
        }
        #endregion

        #region 初始化窗体
       internal void m_mthInitView(int p_intViewTpye)
        {
          DataTable dt=null;
           // 1 selects the first list and any other value selects the second; the dictionary code
           // string is passed unchanged to the domain call.
           if (p_intViewTpye == 1)
           {
               m_objView.Text = "高血压患者列表";
               //获取高血压病患者列表
               m_objDomain.m_lngGetAllChronic(out dt, "1641");
           }
           else
           {
               m_objView.Text = "糖尿病患者列表";
               //获取糖尿病病患者列表
               m_objDomain.m_lngGetAllChronic(out dt, "5837");
           }
            // The domain call's return code is not checked, so whatever table came back is handed
            // to the form.
            m_objView.m_dtbChronicReport =dt;
        }
        #endregion

        #region 符合有各种条件查询
        /// <summary>
        ///符合有各种条件查询
        /// </summary>
        internal void m_mthQuery()
        {
            // Each checked condition is appended, joined with " and ", to form a single DataColumn
            // expression.
            StringBuilder s_bldFilter = new StringBuilder(string.Empty);
            if (m_objView.m_chkName.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtName.Text.Trim()))
                {
                    m_objView.m_txtName.Focus();
                    MessageBox.Show("请输入患者姓名！", "信息提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    // Returning here leaves the previous RowFilter in place, so the grid keeps its
                    // last filtering until the input is completed.
                    return;
                }
                s_bldFilter.Append("lastname_vchr like '%" + m_strEscapeLikeValue(m_objView.m_txtName.Text.Trim()) + "%'");
            }
            if (m_objView.m_chkDate.Checked)
            {
                // A date picker whose text still equals this unfilled mask counts as no date
                // chosen.
                if (m_objView.m_dtpStartDate.Text == "    年  月  日")
                {
                    m_objView.m_dtpStartDate.Focus();
                    MessageBox.Show("请选择开始时间！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (m_objView.m_dtpEndDate.Text == "    年  月  日")
                {
                    m_objView.m_dtpEndDate.Focus();
                    MessageBox.Show("请选择结束时间！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                DateTime dtTime1 = DateTime.MinValue, dtTime2 = DateTime.MinValue;
                clsCtl_Public.m_mthConvert(m_objView.m_dtpStartDate.Text, ref dtTime1);
                clsCtl_Public.m_mthConvert(m_objView.m_dtpEndDate.Text, ref dtTime2);
                if (s_bldFilter.Length > 0)
                {
                    s_bldFilter.Append(" and ");
                }
                // Both bounds are exclusive: rows created exactly at the start or end moment are
                // dropped. The DateTime values are formatted with the current culture.
                s_bldFilter.AppendFormat("   createdate_dat> '{0} '   and   createdate_dat < '{1} ' ", dtTime1, dtTime2);
            }
            if (m_objView.m_chkDoctor.Checked)
            {
                if (string.IsNullOrEmpty(m_objView.m_txtListRecorder.Text.Trim()))
                {
                    m_objView.m_txtListRecorder.Focus();
                    MessageBox.Show("请输入建档人姓名！", "信息提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    return;
                }
                if (s_bldFilter.Length > 0)
                {
                    s_bldFilter.Append(" and ");
                }
                s_bldFilter.Append("createdoctorname_vchr like '%" + m_strEscapeLikeValue(m_objView.m_txtListRecorder.Text.Trim()) + "%'");
            }
            // Filtering happens on the already loaded table with no new server call; when no box
            // is checked the filter is empty and every row shows.
            m_objView._m_dtbChronicReport.DefaultView.RowFilter = s_bldFilter.ToString();
        }

        /// <summary>
        /// 转义过滤条件中的特殊字符
        /// </summary>
        private static string m_strEscapeLikeValue(string p_strValue)
        {
            // Escapes for a LIKE pattern in a DataColumn expression: a quote is doubled and [, ],
            // * and % are wrapped in brackets so they match literally. Example: O'Ne%l becomes
            // O''Ne[%]l.
            StringBuilder s_bldValue = new StringBuilder();
            foreach (char c in p_strValue)
            {
                if (c == '\'')
                    s_bldValue.Append("''");
                else if (c == '[' || c == ']' || c == '*' || c == '%')
                    s_bldValue.Append('[').Append(c).Append(']');
                else
                    s_bldValue.Append(c);
            }
            return s_bldValue.ToString();
        }
        #endregion

        #region 导出Excel
        /// <summary>
        /// 导出Excel
        /// </summary>
        public void m_mthExportToExecl()
        {
            SaveFileDialog p_fdlSFD = new SaveFileDialog();
            p_fdlSFD.DefaultExt = "xls";
            p_fdlSFD.Filter = "Excel文件(*.xls)|*.xls";
            // Cancelling the dialog writes nothing; each export creates a fresh clsCtl_Public and
            // stores it in m_clsPublic.
            if (p_fdlSFD.ShowDialog() == DialogResult.OK)
            {
                m_clsPublic = new clsCtl_Public();
                m_clsPublic.m_mthDGViewExport(m_objView.m_dgvAllChronic,p_fdlSFD.FileName);
            }
        }
        #endregion

        #region 慢病基本信息视图
        /// <summary>
        /// 慢病基本信息视图
        /// </summary>
        internal void m_mthViewChronicBaseInfo(clsInhabitantRecord_VO p_objRecord)
        {
            _m_objChrBseInfo = null;
            // A result of zero or less means the call failed, which differs from a successful call
            // that finds no record, handled below.
            if (m_objDomain.m_lngGetInhBaseInfoById(p_objRecord.m_strPATIENTID_CHR, out _m_objChrBseInfo) <= 0)
            {
                MessageBox.Show("获取慢病基本信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // A successful lookup with a null result means the patient has no resident record yet.
            if (_m_objChrBseInfo == null)
            {
              string p_strMsg="没有找到相应的居民档案信息，是否【现在建立档案信息】？"+Environment.NewLine
                 +"【是】立即建档，【否】返回";

               DialogResult p_dlgRes= MessageBox.Show(p_strMsg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
               switch (p_dlgRes)
               {
                   case DialogResult.Yes:
                       clsInhabitantBaseInfo_VO p_objInfo = null;
                       frmCreateMember p_fmCreateMember = new frmCreateMember(p_objRecord);
                       p_fmCreateMember.ShowDialog();
                       p_objInfo = p_fmCreateMember.m_objRecord;
                       p_fmCreateMember.Dispose();
                       // A cancelled or incomplete creation leaves no usable ID, so
                       // _m_objChrBseInfo stays null.
                       if (p_objInfo != null && !string.IsNullOrEmpty(p_objInfo.m_strInhabitantID))
                       {
                           _m_objChrBseInfo = new clsChrInBasInfo();
                           _m_objChrBseInfo.m_strInhabitantID = p_objInfo.m_strInhabitantID;
                           _m_objChrBseInfo.m_strInhabitantName = p_objInfo.m_strInhabitantName;
                           _m_objChrBseInfo.m_strFamilyCode = p_objInfo.m_strFamilyCode;
                           _m_objChrBseInfo.m_strSex = p_objInfo.m_strSex;
                           _m_objChrBseInfo.m_strBirthday = p_objInfo.m_strBirthday;
                           _m_objChrBseInfo.m_strPhoneNum = p_objInfo.m_strPhoneNum;
                           _m_objChrBseInfo.m_strAddress = p_objInfo.m_strLinkAddress;

                           // These four values come from the patient record passed in, not from
                           // the newly created resident info.
                           _m_objChrBseInfo.m_strPatientCard = p_objRecord.m_strPATIENTCARDID_CHR;
                           _m_objChrBseInfo.m_strPatientId = p_objRecord.m_strPATIENTID_CHR;
                           _m_objChrBseInfo.m_strCulture = p_objRecord.m_strCULTURE_VCHR;
                           _m_objChrBseInfo.m_strOccupation = p_objRecord.m_strCAREER_VCHR;

                       }
                       break;
                   // Choosing No leaves no base info, so callers see null.
                   case DialogResult.No:
                       _m_objChrBseInfo = null;
                       break;
               }

            }
        }
        #endregion

        #region 
        /// <summary>
        /// 获取社区员工信息,数据字典
        /// </summary>
        public void m_mthGetDict()
        {
            //获取相关信息
            Int32[] p_intKindArr = new Int32[] 
             {  (int)jalmeDorConstance.STR_JALMEDOR_TABLE_ID_DISTRICT_INFORMATION.等级分类 //13
             };
            // A failed dictionary load only shows a warning; the employee load below still runs,
            // and each table keeps whatever the domain returned.
            long lngRes = m_objDomain.m_lngGetDictInfo(p_intKindArr, out m_dtbDictTable);
            if (!(lngRes > 0))
                MessageBox.Show("数据字典获取失败", "社区高血压患者列表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            //员工
            lngRes = m_objDomain.m_lngGetEmployee(out m_dtbEmployeeTable);
            if (!(lngRes > 0))
                MessageBox.Show("员工信息获取失败", "社区高血压患者列表", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

    }
}
