/*
 * Controller for the urgent bed application dialog. It loads department and doctor lookup lists
 * into the form, fills the fields from an existing application when one is given, and then either
 * saves a new application or deletes the given one. Set_GUI_ApperanceEx must run first because it
 * stores the form that every other method uses. EditApplyInfo must run before Init, because Init
 * reads the delete flag and the application info when it sets up the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;

namespace jalmeDor.Ipd.Bed.Gui
{
    /// <summary>
    /// 门诊床位申请
    /// </summary>
    public class clsCtl_BedUrgenApply : clsController_Base
    {
        #region Member Variables

        /// <summary>
        /// Assigned only in Set_GUI_ApperanceEx; until then it is null and Init, Save and
        /// IDCardCheck would throw on first use.
        /// </summary>
        private frmBedUrgentApply m_objViewer;
        private clsDcl_BedAppointment m_objSvc;
        #endregion

        #region Constructors
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_BedUrgenApply()
        {

            m_objSvc = new clsDcl_BedAppointment();

        }

        #endregion

        #region 必须实现的方法

        /// <summary>
        /// Existing application used to prefill the form and, in delete mode, to supply the id to
        /// delete; null means a new entry.
        /// </summary>
        public ValueObject.clsBedApplyInfo_VO ApplyInfo { get; set; }
        /// <summary>
        /// <para>功能描述：设置窗体 Viewer</para>
        /// <para>返 回 值：无</para>
        /// <para>参    数：frmMDI_Child_Base_in：窗体 Viewer</para>
        /// </summary>
        ///  
        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            //调用父类的初始化界面。
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmBedUrgentApply)(object)frmMDI_Child_Base_in;
        }
        #endregion

        #region Function Member(Private)

        public void Init()
        { 
            // Index 0 is the same entry IDCardCheck selects for sex code "1".
            m_objViewer.cboSex.SelectedIndex = 0;
            // Clearing first keeps a repeated Init from appending the filter columns a second
            // time.
            m_objViewer.txtOpDoctor.Columns.Clear();
            m_objViewer.txtInDept.Columns.Clear();

            DataTable tbDept;
            m_objSvc.m_lngGetDept(out tbDept);
            if (tbDept != null)
            {
                // The id column gets width 0, while code, name and pinyin code are shown for
                // filtering.
                m_objViewer.txtInDept.Columns.AddRange(new TextBoxFilterColumn[] { new TextBoxFilterColumn("deptid_chr", "部门id", 0), 
            new TextBoxFilterColumn("code_vchr", "编号", 50), 
            new TextBoxFilterColumn("deptname_vchr", "部门", 130), 
            new TextBoxFilterColumn("pycode_chr", "拼音码", 60)});
                // SelectedValue then yields deptid_chr, which Save sends as the department id, and
                // Text shows deptname_vchr, which Save sends as the department name.
                m_objViewer.txtInDept.ValueMember = "deptid_chr";
                m_objViewer.txtInDept.DisplayMember = "deptname_vchr";
                m_objViewer.txtInDept.DataSource = tbDept;
                //设置文本框下拉菜单查询框可见， 之后才能动态查询。
                m_objViewer.txtInDept.IsEnterShow = true;
            }

            DataTable tbDoctors;
            m_objSvc.m_lngGetAllDoctorList(out tbDoctors);
            if (tbDoctors != null)
            {
                m_objViewer.txtOpDoctor.Columns.AddRange(new TextBoxFilterColumn[] { 
            new TextBoxFilterColumn("empid_chr", "医生ID", 0), 
            new TextBoxFilterColumn("empno_chr", "工号", 50), 
            new TextBoxFilterColumn("pycode_chr", "拼音码", 60), 
            new TextBoxFilterColumn("doctorname", "姓名", 80)});
                m_objViewer.txtOpDoctor.ValueMember = "empid_chr";
                m_objViewer.txtOpDoctor.DisplayMember = "doctorname";
                m_objViewer.txtOpDoctor.DataSource = tbDoctors;
                //设置文本框下拉菜单查询框可见， 之后才能动态查询。
                m_objViewer.txtOpDoctor.IsEnterShow = true;
            }

            // Delete mode is signalled to Save only through this button caption, so the string
            // here must match the one Save compares against.
            if (IsDelete)
            {
                m_objViewer.btnSave.Text = "删除";
            }

            if (ApplyInfo != null)
            {
                m_objViewer.txtIDCard.Text = ApplyInfo.m_strIdCard;
                m_objViewer.txtName.Text = ApplyInfo.m_strName;
                // Selected values are set after the DataSource is bound, so they are set against
                // the loaded lookup tables.
                m_objViewer.txtInDept.SelectedValue = ApplyInfo.m_strDeptId;
                m_objViewer.txtOpDoctor.SelectedValue = ApplyInfo.m_strDoctorId;
                m_objViewer.txtTel.Text = ApplyInfo.m_strTel;
                m_objViewer.cboSex.Text = ApplyInfo.m_strSex;
                // Blank birth strings are skipped; a non-blank string that Convert.ToDateTime
                // cannot parse throws FormatException.
                if (!string.IsNullOrWhiteSpace(ApplyInfo.m_strBirth))
                {
                    m_objViewer.dtpBirth.Value = Convert.ToDateTime(ApplyInfo.m_strBirth);
                }

            }
        }

        public bool IsDelete = false;
        /// <summary>
        /// Only stores the mode and data; the form reflects them when Init runs afterwards.
        /// </summary>
        internal void EditApplyInfo(clsBedApplyInfo_VO info, bool isDelete)
        {
            IsDelete = isDelete;
            ApplyInfo = info;
        }
        
        /// <summary>
        /// 保存申请信息
        /// </summary>
        internal void Save()
        {
            // Branches on the caption set by Init rather than on IsDelete.
            if (m_objViewer.btnSave.Text=="删除")
            {
                // With no ApplyInfo in delete mode nothing is deleted and no message is shown.
                if (ApplyInfo!=null)
                {
                    long res = m_objSvc.m_lngDeleteApply(ApplyInfo.m_strApplyId);
                    if (res > 0)
                    {
                        clsMessageBox.Show("删除成功");
                        // Setting DialogResult on a modal form closes it and returns OK to the
                        // caller.
                        m_objViewer.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        clsMessageBox.Show("删除失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                string strName = m_objViewer.txtName.Text.Trim();
                string strSex = m_objViewer.cboSex.Text;
                string strIdCard = m_objViewer.txtIDCard.Text.Trim();
                string strTel = m_objViewer.txtTel.Text.Trim();
                // The picker always holds a date, so the birth date is always sent, for example
                // "1985-03-07".
                string strBirth = m_objViewer.dtpBirth.Value.ToString("yyyy-MM-dd");
                string strDoctorId = m_objViewer.txtOpDoctor.SelectedValue;
                string strDoctorName = m_objViewer.txtOpDoctor.Text;
                string strDeptId = m_objViewer.txtInDept.SelectedValue;
                string strDeptName = m_objViewer.txtInDept.Text;
                long lngRes = 0;
                // Only name and department are required; sex, ID card, phone, birth and doctor may
                // be passed as they are, including empty values.
                if (string.IsNullOrEmpty(strName))
                {
                    clsMessageBox.Show("姓名不能为空"); return;
                }
                if (string.IsNullOrEmpty(strDeptId))
                {
                    clsMessageBox.Show("入住科室不能为空"); return;
                }
                lngRes = m_objSvc.m_lngAddBedUrgentApply(strName, strSex, strIdCard, strTel, strBirth, strDeptId, strDeptName, strDoctorId, strDoctorName);
                if (lngRes > 0)
                {
                    clsMessageBox.Show("保存成功");
                    m_objViewer.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    clsMessageBox.Show("保存失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
         
        }

        /// <summary>
        /// 根据身份证号获取出生日期和性别
        /// </summary>
        internal void IDCardCheck()
        {
            IDCardHelper.BirthdayAgeSex baInfo = IDCardHelper.GetBirthdayAgeSex(m_objViewer.txtIDCard.Text.Trim());
            if (baInfo != null)
            {
                //性别
                if (baInfo.Sex == "1") { m_objViewer.cboSex.SelectedIndex = 0; }

                else if (baInfo.Sex == "2") { m_objViewer.cboSex.SelectedIndex = 1; }
                else { m_objViewer.cboSex.SelectedIndex = 2; }
                //出生日期
                m_objViewer.dtpBirth.Value = Convert.ToDateTime(baInfo.Birthday);
            }
            else
            {
                // A null result from IDCardHelper means the ID number could not be parsed, so sex
                // and birth date are left unchanged.
                jalmeDor.Pub.Utility.clsMessageBox.Show("身份证号不正确，请检查！");
            }

         
        }
        #endregion 
    }
}
