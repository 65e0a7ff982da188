/*
 * Dialog that files a cross-department cooperation request for one inpatient. The constructor
 * shows the patient's bed number, name, sex and inpatient number, and fills the cooperation-type
 * and department combo boxes from the domain layer. btnOK_Click validates the form and asks the
 * domain whether a matching request already exists. If none exists it inserts a new one, and it
 * sets DialogResult to true only after a successful insert, which closes the dialog and tells the
 * caller to reload its list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using jalmeDor.Pub.Utility;
using EmrControl;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using System.Data;
using Emr.EditorToolValueObject;

namespace Emr.Editor
{
    /// <summary>
    /// frmCrossDeptApply.xaml 的交互逻辑
    /// </summary>
    public partial class frmCrossDeptApply : WpfWinBase
    {
        /// <summary>
        /// Patient whose request is being built. btnOK_Click reads its in-bed record for the
        /// applying department, register ID and case doctor, so it must not be null when OK is
        /// pressed.
        /// </summary>
        public clsEmrBedModule objPatientBed { get; set; }

        public frmCrossDeptApply(clsEmrBedModule obj)
        {
            InitializeComponent();
            this.objPatientBed = obj;
            this.BindingPatientBedInfo(obj);

        }

        /// <summary>
        /// 绑定病人基本信息
        /// </summary>
        /// <param name="obj"></param>
        private void BindingPatientBedInfo(clsEmrBedModule obj)
        {
            this.lblBedNo.Content = obj.m_strCODE_CHR;
            this.lblName.Content = obj.m_strLASTNAME_VCHR;
            this.lblSex.Content = obj.m_strSEX_CHR;
            this.lblInNo.Content = obj.m_strHISInPatientID;

            // Types are loaded before departments. Each loader returns early and leaves its combo
            // box empty if the domain returns nothing.
            this.loadKKXZLX();
            this.loadDepts();
            this.bingdingCbxDept();
        }

        /// <summary>
        /// 加载科室
        /// </summary>
        private void loadDepts()
        {
            cls_DclCasePermissionDomain objDomain = new cls_DclCasePermissionDomain();
            Emr.EditorToolValueObject.clsDeptMini_VO[] oDept = null;
            objDomain.m_lngGetAllDept(out oDept);
            if (oDept == null) return;
            this.cbxDept.ItemsSource = oDept;
            this.cbxDept.SelectedValuePath = "m_strDeptId";
            this.cbxDept.DisplayMemberPath = "m_strDeptName";
        }
        /// <summary>
        /// 加载科室协作类型
        /// </summary>
        private void loadKKXZLX()
        {
            DataTable oTables = new DataTable();
            clsEditorDomain objDomain = new clsEditorDomain();
            objDomain.m_lngGetCrossDeptType(out oTables);
            if (oTables == null || oTables.Rows.Count == 0) return;
            // One clsCrossDeptType is built per row, in row order, with dictdefinecode_vchr as the
            // selected value and Dictname_vchr as the shown text.
            Emr.EditorToolValueObject.clsCrossDeptType[] oCType = new Emr.EditorToolValueObject.clsCrossDeptType[oTables.Rows.Count];
            for (int i = 0; i < oTables.Rows.Count; i++)
            {
                DataRow oRow = oTables.Rows[i];
                Emr.EditorToolValueObject.clsCrossDeptType oCrossDeptType = new Emr.EditorToolValueObject.clsCrossDeptType();
                oCrossDeptType.TypeID = oRow["dictdefinecode_vchr"] == null ? "" : oRow["dictdefinecode_vchr"].ToString();
                oCrossDeptType.TypeName = oRow["Dictname_vchr"] == null ? "" : oRow["Dictname_vchr"].ToString();
                oCType[i] = oCrossDeptType;
            }
            this.cbxType.ItemsSource = oCType;
            this.cbxType.SelectedValuePath = "TypeID";
            this.cbxType.DisplayMemberPath = "TypeName";
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {

            // Checks run in order and stop at the first failure, showing one message each: type,
            // department, same department, illness text, reason, then the two length limits.
            if (this.cbxType.SelectedValue == null)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("请选择协作类型！");
                return;
            }
            if (this.cbxDept.SelectedValue == null)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("请选择协作科室！");
                return;
            }

            // The selected department is compared with the patient's current department ID as
            // plain strings, so a request to the patient's own department is refused.
            if (this.cbxDept.SelectedValue.ToString() == this.objPatientBed.m_objInbedPatient.m_strDEPTID_CHR)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("病人所在科室与协作科室一致，不符合规则！");
                return;
            }

            if (this.rtbIll.Text.Trim().Length == 0)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("请填写病人病情！");
                return;
            }
            // A reason is required only when the signed-in employee is not the patient's case
            // doctor; the case doctor may leave it blank.
            if(objPatientBed.m_objInbedPatient.m_strCaseDoctorId!= clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR)
            {
                if (this.rtbRemaks.Text.Trim().Length==0)
                {
                    jalmeDor.Pub.Utility.clsMessageBox.Show("请填写申请原因！");
                    return;
                }

            }
            // Limits count characters after trimming, so 200 passes and 201 is refused. The
            // remarks limit applies even when remarks were optional.
            if (this.rtbIll.Text.Trim().Length > 200)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("病人病情字数过多，请控制在200个字！");
                return;
            }
            if (this.rtbRemaks.Text.Trim().Length >200)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("备注字数过多，请控制在200个字！");
                return;
            }
            Emr.EditorToolValueObject.clsCrossDeptApply obj = new Emr.EditorToolValueObject.clsCrossDeptApply();
            obj.Applydeptid_vcar = this.objPatientBed.m_objInbedPatient.m_strDEPTID_CHR;//申请科室ID
            obj.Cooperationdeptid_chr=this.cbxDept.SelectedValue.ToString();//协作科室ID
            obj.Cooperationtype_vcar=this.cbxType.SelectedValue.ToString();//协作类型
            obj.Illness_vcar=this.rtbIll.Text.Trim();//病人病情
            obj.Registerid_chr = this.objPatientBed.m_objInbedPatient.m_strREGISTERID_CHR;//病人唯一标识
            obj.Remarks_vcar=this.rtbRemaks.Text.Trim();//备注
            clsEditorDomain objDomain = new clsEditorDomain();
            DataTable dt = new DataTable();
            // Any row returned for the built request counts as a duplicate, and nothing is
            // inserted.
            objDomain.m_lngGetCrossDeptApplyCount(obj, out dt);
            if (dt.Rows.Count > 0)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("跨科申请单已经存在，请勿重复提交！");
                return;
            }
            // Any positive result counts as success. Zero or a negative result leaves the dialog
            // open so the user can retry.
            long ll = objDomain.m_lngInsertCrossDeptApply(obj);
            if (ll > 0)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("跨科申请提交成功！");
                // Setting DialogResult on a window opened with ShowDialog closes it, and the true
                // value makes the caller reload its application list.
                this.DialogResult = true;
            }
            else
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show("跨科申请提交失败！");
            }
        }
        /// <summary>
        /// 协作科室绑定
        /// </summary>
        private void bingdingCbxDept()
        {
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, so ShowDialog returns false and the caller does
            // not reload.
            this.Close();
        }
    }
}
