/*
 * Lets the user pick an entry from the list returned by m_objGetCaseName, and a patient when the
 * form is built without arguments, then opens frmEditor on that choice. Each constructor fills
 * cboCaseList from the domain and keeps the matching ids in _caseid. The parameterless one also
 * fills and reveals the patient picker and reads the hjalriria id from the global value. The
 * selection handlers copy ids into fields by combo index, and btnOpen_Click hands those fields to
 * frmEditor.m_mthShow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace Emr.EditorModule
{
    public class frmOpenForm : Form
    {
        /// <summary>
        /// Each name list and the id list after it are parallel, so position i in one matches
        /// position i in the other.
        /// </summary>
        private List<string> _patientid;
        private List<string> _names;
        private List<string> _caseid;
        private List<string> _casenames;
        private string _strSpecialInfoId;
        private string _strFormName;
        private string _strHjalririaID;
        private string _strPatientID;
        private clsGlobalPatientBaseInfo_VO _PatientVO;
        /// <summary>
        /// Stays null until a case is selected, which keeps btnOpen_Click from opening anything.
        /// </summary>
        private string _id;
        private Label label1;
        private ComboBox cboCaseList;
        private Button btnOpen;
        private ComboBox cboPatient;
        private Label label2;
        private IContainer components = null;

        /// <summary>
        /// The caller supplies the patient here, so the patient picker keeps the hidden state set
        /// in InitializeComponent.
        /// </summary>
        public frmOpenForm(string p_strSpecialInfoId, string p_strHjalririaID,string p_strPatientID,clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            InitializeComponent();
            #region 病历查看第一个界目前的处理注释方式
            _strSpecialInfoId=p_strSpecialInfoId;
            _strHjalririaID=p_strHjalririaID;
            _strPatientID=p_strPatientID;
            _PatientVO=obj_PatientVO;
            clsEditorModuleDomain _domain=new clsEditorModuleDomain();
        
            _domain.m_objGetCaseName(out _casenames,out _caseid);//获取病例
            
            if (_casenames!=null)
            for (int i=0;i<_casenames.Count;i++)
            {   
                this.cboCaseList.Items.Add(_casenames[i]);
            }
            #endregion
        }

        /// <summary>
        /// The user picks the patient here. No patient info object is set, so the editor receives
        /// null for it. The hjalriria id comes from the global hjalriria.
        /// </summary>
        public frmOpenForm()
        {
            InitializeComponent();
            label2.Visible=true;
            cboPatient.Visible=true;
            clsEditorModuleDomain _domain=new clsEditorModuleDomain();
           
         
            //获取病例
            _domain.m_objGetCaseName(out _casenames,out _caseid);
            
            if (_casenames!=null)
                for (int i=0;i<_casenames.Count;i++)
                {   
                    this.cboCaseList.Items.Add(_casenames[i]);
                }
            //调用方法获取病人信息
            _domain.m_objGetPaitents(out _names,out _patientid);
            if (_names!=null)
            {
                for (int i=0;i<_names.Count;i++)
                {
                    this.cboPatient.Items.Add(_names[i]);
                }
            }
            _strHjalririaID=clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
        }
        /// <summary>
        /// 选择表单的名称
        /// </summary>
        private void cboCaseList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items were added in _casenames order, so combo index i maps to _caseid[i]; for
            // example, picking the third entry takes _caseid[2]. An index of -1 (nothing selected)
            // is ignored.
            if (this.cboCaseList.SelectedIndex>-1&&_caseid.Count>0)
                _id=_caseid[this.cboCaseList.SelectedIndex];
        }
        //打开窗体相应表单信息
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // If any of these checks fails, the click does nothing and shows no message.
            if (_caseid!=null)
                if (_caseid.Count>0)
                    if (_id!=null)
                        if ((_strPatientID)!=null)
                        {
            frmEditor _frm=new frmEditor();//编辑界面
            this.Hide();
            Close();
            _frm.m_mthShow(_strSpecialInfoId,_strFormName,_id,_strHjalririaID,_strPatientID,_PatientVO);
                        }
        }

        private void cboPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPatient.SelectedIndex>-1 && _patientid.Count>0)
            {
                _strPatientID=_patientid[cboPatient.SelectedIndex];
                // On this path the special info id and the patient id both get the selected
                // patient's id.
                _strSpecialInfoId=_patientid[cboPatient.SelectedIndex];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1=new Label();
            this.cboCaseList=new ComboBox();
            this.btnOpen=new Button();
            this.cboPatient=new ComboBox();
            this.label2=new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize=true;
            this.label1.Location=new Point(31,30);
            this.label1.Name="label1";
            this.label1.Size=new Size(53,12);
            this.label1.TabIndex=0;
            this.label1.Text="表单名称";
            // 
            // cboCaseList
            // 
            this.cboCaseList.FormattingEnabled=true;
            this.cboCaseList.Location=new Point(90,27);
            this.cboCaseList.Name="cboCaseList";
            this.cboCaseList.Size=new Size(121,20);
            this.cboCaseList.TabIndex=1;
            this.cboCaseList.SelectedIndexChanged+=new EventHandler(this.cboCaseList_SelectedIndexChanged);
            // 
            // btnOpen
            // 
            this.btnOpen.Location=new Point(102,85);
            this.btnOpen.Name="btnOpen";
            this.btnOpen.Size=new Size(75,23);
            this.btnOpen.TabIndex=2;
            this.btnOpen.Text="打开";
            this.btnOpen.UseVisualStyleBackColor=true;
            this.btnOpen.Click+=new EventHandler(this.btnOpen_Click);
            // 
            // cboPatient
            // 
            this.cboPatient.FormattingEnabled=true;
            this.cboPatient.Location=new Point(90,53);
            this.cboPatient.Name="cboPatient";
            this.cboPatient.Size=new Size(121,20);
            this.cboPatient.TabIndex=4;
            this.cboPatient.Visible=false;
            this.cboPatient.SelectedIndexChanged+=new EventHandler(this.cboPatient_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize=true;
            this.label2.Location=new Point(31,56);
            this.label2.Name="label2";
            this.label2.Size=new Size(29,12);
            this.label2.TabIndex=3;
            this.label2.Text="病人";
            this.label2.Visible=false;
            // 
            // frmOpenForm
            // 
            this.AutoScaleDimensions=new SizeF(6F,12F);
            this.AutoScaleMode=AutoScaleMode.Font;
            this.ClientSize=new Size(276,120);
            this.Controls.Add(this.cboPatient);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.cboCaseList);
            this.Controls.Add(this.label1);
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="frmOpenForm";
            this.ShowIcon=false;
            this.ShowInTaskbar=false;
            this.StartPosition=FormStartPosition.CenterScreen;
            this.Text="打开通用表单";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
