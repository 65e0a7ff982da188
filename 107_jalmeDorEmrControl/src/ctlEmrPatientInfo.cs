/*
 * A WinForms user control that shows an in-bed patient's details as a grid of titled fields.
 * Loading a bed clears the fields, fetches the full patient record by the occupant's register id,
 * copies the session info and age onto that record, fills every field, and keeps the record as
 * CurrentEmrPatient. Clearing goes through the panel's child items. The boolean properties show or
 * hide single fields, and InitializeComponent lays the fields out in three fixed rows inside one
 * docked panel.
 */
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Control
{
    public class ctlEmrPatientInfo : UserControl
    {
        private ctlPatientInfoLable m_lblAddress;
        private ctlPatientInfoLable m_lblRelationPhone;
        private ctlPatientInfoLable m_lblRelation;
        private ctlPatientInfoLable m_lblOcupy;
        private ctlPatientInfoLable m_lblOffice;
        private ctlPatientInfoLable m_lblMarriage;
        private ctlPatientInfoLable m_lblHomePlace;
        private ctlPatientInfoLable m_lblNation;
        private ctlPatientInfoLable m_lblAge;
        private ctlPatientInfoLable m_lblSex;
        private ctlPatientInfoTextBox m_txtPatientName;
        private ctlPatientInfoLayoutPanel m_ctlPatientInfo;
        private ctlPatientInfoLable m_lblJiguan;
        /// <summary>
        /// Holds the record from the last successful load. Every load resets it to null first, so a
        /// failed lookup never leaves the previous patient here.
        /// </summary>
        private jalmeDor.Emr.ValueObject.clsEmrPatient_VO m_objCurrentPatient = null;
        private System.ComponentModel.IContainer components = null;

        public ctlEmrPatientInfo()
        {
            InitializeComponent();
        }

        [System.ComponentModel.Browsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public clsEmrPatient_VO CurrentEmrPatient
        {
            // Null when no bed was loaded, the bed had no occupant, or the detail lookup returned
            // nothing.
            get { return m_objCurrentPatient; }
        }
   

        public void m_mthSetPatientBaseInfo(clsEmrBed_VO p_objEmrBed)
        {
            // The reset happens before the guard, so an empty or null bed still blanks the control
            // and drops the old patient.
            m_objCurrentPatient = null;
            m_mthClearText();

            if (p_objEmrBed == null || p_objEmrBed.m_objInbedPatient == null)
                return;
            // The detail record is looked up by the occupant's register id. A null result leaves
            // the control blank and CurrentEmrPatient null.
            clsPatientSelectedBaseInfoDomain objPatientBaseInfoService = new clsPatientSelectedBaseInfoDomain();
            clsEmrPatient_VO objPatientDetail = objPatientBaseInfoService.m_objGetDetailPatientInfo(
               p_objEmrBed.m_objInbedPatient.m_strREGISTERID_CHR);
            if (objPatientDetail != null)
            {
                // Session info is not part of the lookup result, so it is taken over from the
                // bed's occupant.
                objPatientDetail.m_arlSessionInfo = p_objEmrBed.m_objInbedPatient.m_arlSessionInfo;
                m_objCurrentPatient = objPatientDetail;
                m_txtPatientName.Text = objPatientDetail.m_strLASTNAME_VCHR;
                m_lblAddress.Text = objPatientDetail.m_strHOMEADDRESS_VCHR;

                // The age is computed only when the occupant has no short age string yet. The
                // result is written back onto the bed's occupant object, so a later load of the
                // same bed reuses it instead of recomputing.
                if (string.IsNullOrEmpty(p_objEmrBed.m_objInbedPatient.m_strAGESHORT_CHR))
                {
                    int intAge = 0;
                    // The age text is derived from the birth date and the in-hospital date under a
                    // global setting. The numeric age comes back through the out parameter.
                    string strAge = Pub.Utility.clsCalculateAge.s_strCalAge(p_objEmrBed.m_objInbedPatient.m_strBIRTH_DAT,p_objEmrBed.m_objInbedPatient.m_dtmHISInDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out intAge);
                    p_objEmrBed.m_objInbedPatient.m_strAGESHORT_CHR = strAge;
                    p_objEmrBed.m_objInbedPatient.m_strAGELONG_CHR = strAge;
                    p_objEmrBed.m_objInbedPatient.m_intAge = intAge;
                }
                // Both the long and the short age on the record get the occupant's short age
                // string. When the string was computed just above, it is the same value for both.
                m_objCurrentPatient.m_strAGELONG_CHR = p_objEmrBed.m_objInbedPatient.m_strAGESHORT_CHR;
                m_objCurrentPatient.m_strAGESHORT_CHR = p_objEmrBed.m_objInbedPatient.m_strAGESHORT_CHR;

                m_lblAge.Text = p_objEmrBed.m_objInbedPatient.m_strAGESHORT_CHR;
                m_lblJiguan.Text = objPatientDetail.m_strNATIVEPLACE_VCHR;
                m_lblHomePlace.Text = objPatientDetail.m_strBIRTHPLACE_VCHR;
                m_lblMarriage.Text = objPatientDetail.m_strMARRIED_CHR;
                m_lblNation.Text = objPatientDetail.m_strRACE_VCHR;
                m_lblOcupy.Text = objPatientDetail.m_strOCCUPATION_VCHR;
                m_lblOffice.Text = objPatientDetail.m_strEMPLOYER_VCHR;
                m_lblRelation.Text = objPatientDetail.m_strCONTACTPERSONFIRSTNAME_VCHR;
                m_lblRelationPhone.Text = objPatientDetail.m_strCONTACTPERSONPHONE_VCHR;
                m_lblSex.Text = objPatientDetail.m_strSEX_CHR;
                objPatientDetail = null;
            }
        }

        public void m_mthClearText()
        {
            // The foreach casts each child of the panel to ctlPatientInfoItem, so every control
            // added to that panel must be of that type or an InvalidCastException is thrown.
            foreach (ctlPatientInfoItem item in m_ctlPatientInfo.Controls)
                item.m_mthClearText();
        }


        #region 属性
        /// <summary>
        /// Each property below reads or writes only the Visible flag of one field. Hiding a field
        /// keeps its text, and a later load still fills it.
        /// </summary>
        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示姓名")]
        public bool m_BlnIsShowPatientName { get { return m_txtPatientName.Visible; } set { m_txtPatientName.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
      System.ComponentModel.Description("是否显示地址")]
        public bool m_BlnIsShowAddres { get { return m_lblAddress.Visible; } set { m_lblAddress.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示年龄")]
        public bool m_BlnIsShowPatientAge { get { return m_lblAge.Visible; } set { m_lblAge.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示出生地")]
        public bool m_BlnIsShowHomePlace { get { return m_lblHomePlace.Visible; } set { m_lblHomePlace.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示籍贯")]
        public bool m_BlnIsShowJIguang { get { return m_lblJiguan.Visible; } set { m_lblJiguan.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示婚否")]
        public bool m_BlnIsShowMarriage { get { return m_lblMarriage.Visible; } set { m_lblMarriage.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示民族")]
        public bool m_BlnIsShowRace { get { return m_lblNation.Visible; } set { m_lblNation.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示职业")]
        public bool m_BlnIsShowOccupy { get { return m_lblOcupy.Visible; } set { m_lblOcupy.Visible = value; } }


        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示工作单位")]
        public bool m_BlnIsShowOffice { get { return m_lblOffice.Visible; } set { m_lblOffice.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示联系人名字")]
        public bool m_BlnIsShowRelationName { get { return m_lblRelation.Visible; } set { m_lblRelation.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示联系人电话")]
        public bool m_BlnIsShowRelationPhone { get { return m_lblRelationPhone.Visible; } set { m_lblRelationPhone.Visible = value; } }

        [System.ComponentModel.Category("Custom"),
        System.ComponentModel.Description("是否显示联系人性别")]
        public bool m_BlnIsShowSex { get { return m_lblSex.Visible; } set { m_lblSex.Visible = value; } }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The base Dispose disposes the child
            // controls held in Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// The fields sit in three rows at y = 2, 29 and 56, each 26 pixels high, and the panel
        /// fills the 715 × 87 control. With AutoScaleMode set to None, these pixel sizes are not
        /// scaled to the font or DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctlPatientInfo = new ctlPatientInfoLayoutPanel();
            this.m_txtPatientName = new ctlPatientInfoTextBox();
            this.m_lblSex = new ctlPatientInfoLable();
            this.m_lblAge = new ctlPatientInfoLable();
            this.m_lblNation = new ctlPatientInfoLable();
            this.m_lblHomePlace = new ctlPatientInfoLable();
            this.m_lblMarriage = new ctlPatientInfoLable();
            this.m_lblOffice = new ctlPatientInfoLable();
            this.m_lblOcupy = new ctlPatientInfoLable();
            this.m_lblRelation = new ctlPatientInfoLable();
            this.m_lblRelationPhone = new ctlPatientInfoLable();
            this.m_lblJiguan = new ctlPatientInfoLable();
            this.m_lblAddress = new ctlPatientInfoLable();
            this.m_ctlPatientInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlPatientInfo
            // 
            this.m_ctlPatientInfo.Controls.Add(this.m_txtPatientName);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblSex);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblAge);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblNation);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblHomePlace);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblMarriage);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblOffice);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblOcupy);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblRelation);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblRelationPhone);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblJiguan);
            this.m_ctlPatientInfo.Controls.Add(this.m_lblAddress);
            this.m_ctlPatientInfo.Dock = DockStyle.Fill;
            this.m_ctlPatientInfo.Location = new Point(0, 0);
            this.m_ctlPatientInfo.m_ClrEnd = Color.FromArgb(242, 242, 242);
            this.m_ctlPatientInfo.m_ClrStart = Color.FromArgb(242, 242, 242);
            this.m_ctlPatientInfo.Name = "m_ctlPatientInfo";
            this.m_ctlPatientInfo.Padding = new Padding(2, 2, 2, 0);
            this.m_ctlPatientInfo.Size = new Size(715, 87);
            this.m_ctlPatientInfo.TabIndex = 3;
            // 
            // m_txtPatientName
            // 
            this.m_txtPatientName.AccessibleName = "NoDefault";
            this.m_txtPatientName.BackColor = Color.Transparent;
            this.m_txtPatientName.Font = new Font("宋体", 10.5F);
            this.m_txtPatientName.Location = new Point(3, 2);
            this.m_txtPatientName.Margin = new Padding(1, 0, 1, 1);
            this.m_txtPatientName.Name = "m_txtPatientName";
            this.m_txtPatientName.ReadOnly = false;
            this.m_txtPatientName.Size = new Size(148, 26);
            this.m_txtPatientName.TabIndex = 0;
            this.m_txtPatientName.Title = "姓名:";
            // 
            // m_lblSex
            // 
            this.m_lblSex.BackColor = Color.Transparent;
            this.m_lblSex.Font = new Font("宋体", 10.5F);
            this.m_lblSex.Location = new Point(153, 2);
            this.m_lblSex.Margin = new Padding(1, 0, 1, 1);
            this.m_lblSex.Name = "m_lblSex";
            this.m_lblSex.Size = new Size(76, 26);
            this.m_lblSex.TabIndex = 1;
            this.m_lblSex.TabStop = false;
            this.m_lblSex.Title = "性别:";
            // 
            // m_lblAge
            // 
            this.m_lblAge.BackColor = Color.Transparent;
            this.m_lblAge.Font = new Font("宋体", 10.5F);
            this.m_lblAge.Location = new Point(231, 2);
            this.m_lblAge.Margin = new Padding(1, 0, 1, 1);
            this.m_lblAge.Name = "m_lblAge";
            this.m_lblAge.Size = new Size(110, 26);
            this.m_lblAge.TabIndex = 2;
            this.m_lblAge.TabStop = false;
            this.m_lblAge.Title = "年龄:";
            // 
            // m_lblNation
            // 
            this.m_lblNation.BackColor = Color.Transparent;
            this.m_lblNation.Font = new Font("宋体", 10.5F);
            this.m_lblNation.Location = new Point(343, 2);
            this.m_lblNation.Margin = new Padding(1, 0, 1, 1);
            this.m_lblNation.Name = "m_lblNation";
            this.m_lblNation.Size = new Size(138, 26);
            this.m_lblNation.TabIndex = 3;
            this.m_lblNation.TabStop = false;
            this.m_lblNation.Title = "民族:";
            // 
            // m_lblHomePlace
            // 
            this.m_lblHomePlace.BackColor = Color.Transparent;
            this.m_lblHomePlace.Font = new Font("宋体", 10.5F);
            this.m_lblHomePlace.Location = new Point(483, 2);
            this.m_lblHomePlace.Margin = new Padding(1, 0, 1, 1);
            this.m_lblHomePlace.Name = "m_lblHomePlace";
            this.m_lblHomePlace.Size = new Size(179, 26);
            this.m_lblHomePlace.TabIndex = 4;
            this.m_lblHomePlace.TabStop = false;
            this.m_lblHomePlace.Title = "出生地:";
            // 
            // m_lblMarriage
            // 
            this.m_lblMarriage.BackColor = Color.Transparent;
            this.m_lblMarriage.Font = new Font("宋体", 10.5F);
            this.m_lblMarriage.Location = new Point(3, 29);
            this.m_lblMarriage.Margin = new Padding(1, 0, 1, 1);
            this.m_lblMarriage.Name = "m_lblMarriage";
            this.m_lblMarriage.Size = new Size(90, 26);
            this.m_lblMarriage.TabIndex = 5;
            this.m_lblMarriage.TabStop = false;
            this.m_lblMarriage.Title = "婚否:";
            // 
            // m_lblOffice
            // 
            this.m_lblOffice.BackColor = Color.Transparent;
            this.m_lblOffice.Font = new Font("宋体", 10.5F);
            this.m_lblOffice.Location = new Point(95, 29);
            this.m_lblOffice.Margin = new Padding(1, 0, 1, 1);
            this.m_lblOffice.Name = "m_lblOffice";
            this.m_lblOffice.Size = new Size(255, 26);
            this.m_lblOffice.TabIndex = 6;
            this.m_lblOffice.TabStop = false;
            this.m_lblOffice.Title = "工作单位:";
            // 
            // m_lblOcupy
            // 
            this.m_lblOcupy.BackColor = Color.Transparent;
            this.m_lblOcupy.Font = new Font("宋体", 10.5F);
            this.m_lblOcupy.Location = new Point(352, 29);
            this.m_lblOcupy.Margin = new Padding(1, 0, 1, 1);
            this.m_lblOcupy.Name = "m_lblOcupy";
            this.m_lblOcupy.Size = new Size(139, 26);
            this.m_lblOcupy.TabIndex = 7;
            this.m_lblOcupy.TabStop = false;
            this.m_lblOcupy.Title = "职业:";
            // 
            // m_lblRelation
            // 
            this.m_lblRelation.BackColor = Color.Transparent;
            this.m_lblRelation.Font = new Font("宋体", 10.5F);
            this.m_lblRelation.Location = new Point(493, 29);
            this.m_lblRelation.Margin = new Padding(1, 0, 1, 1);
            this.m_lblRelation.Name = "m_lblRelation";
            this.m_lblRelation.Size = new Size(139, 26);
            this.m_lblRelation.TabIndex = 8;
            this.m_lblRelation.TabStop = false;
            this.m_lblRelation.Title = "联系人:";
            // 
            // m_lblRelationPhone
            // 
            this.m_lblRelationPhone.BackColor = Color.Transparent;
            this.m_lblRelationPhone.Font = new Font("宋体", 10.5F);
            this.m_lblRelationPhone.Location = new Point(3, 56);
            this.m_lblRelationPhone.Margin = new Padding(1, 0, 1, 1);
            this.m_lblRelationPhone.Name = "m_lblRelationPhone";
            this.m_lblRelationPhone.Size = new Size(194, 26);
            this.m_lblRelationPhone.TabIndex = 9;
            this.m_lblRelationPhone.TabStop = false;
            this.m_lblRelationPhone.Title = "联系人电话:";
            // 
            // m_lblJiguan
            // 
            this.m_lblJiguan.BackColor = Color.Transparent;
            this.m_lblJiguan.Font = new Font("宋体", 10.5F);
            this.m_lblJiguan.Location = new Point(199, 56);
            this.m_lblJiguan.Margin = new Padding(1, 0, 1, 1);
            this.m_lblJiguan.Name = "m_lblJiguan";
            this.m_lblJiguan.Size = new Size(139, 26);
            this.m_lblJiguan.TabIndex = 11;
            this.m_lblJiguan.TabStop = false;
            this.m_lblJiguan.Title = "籍贯:";
            // 
            // m_lblAddress
            // 
            this.m_lblAddress.BackColor = Color.Transparent;
            this.m_lblAddress.Font = new Font("宋体", 10.5F);
            this.m_lblAddress.Location = new Point(340, 56);
            this.m_lblAddress.Margin = new Padding(1, 0, 1, 1);
            this.m_lblAddress.Name = "m_lblAddress";
            this.m_lblAddress.Size = new Size(341, 26);
            this.m_lblAddress.TabIndex = 10;
            this.m_lblAddress.TabStop = false;
            this.m_lblAddress.Title = "地址:";
            // 
            // ctlEmrPatientInfo
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_ctlPatientInfo);
            this.Font = new Font("宋体", 10.5F);
            this.Name = "ctlEmrPatientInfo";
            this.Size = new Size(715, 87);
            this.m_ctlPatientInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
