using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.Integration;
using jalmeDor.Base.Gui;
using System.Windows;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using System.Windows.Controls;
using System.Windows.Media;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Controls;

namespace Emr.EditorModule
{
    partial class frmEditor
    {
        ElementHost ctlElement1;
        #region 打开病历的两种方式

        //病历中心点击病人后打开编辑器
        public bool bln_frmCaseRetrieve = false;
        public string str_frmCaseRetrieveRID = "";

        //打开病程统计（管理）页
        public bool bln_frmReviewCaseListNo = false;

        #endregion

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 显示电子病历新空白病历
        /// </summary>
        public void m_mthShow()
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;
            objEditorWpf.m_mthShow();

            this.Show();
        }

        public void m_mthShow(string p_strSpecialInfoId, string p_strFormName, string p_strCaseId, string p_strHjalririaID,
            string p_strPatientID, clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;
            objEditorWpf.m_mthShow();
            objEditorWpf.OpenForm(p_strSpecialInfoId, p_strFormName, p_strCaseId, p_strHjalririaID, p_strPatientID, obj_PatientVO);         
            this.Show();
        }

        public void m_mthCreateCaseInBackground(string p_strSpecialInfoId, string p_strFormName, string p_strCaseId,
            string p_strHjalririaID, string p_strPatientID, clsGlobalPatientBaseInfo_VO obj_PatientVO)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;            
            objEditorWpf.m_mthShow();
            objEditorWpf.CreateDefaultCase(p_strSpecialInfoId, p_strFormName, p_strCaseId, p_strHjalririaID, p_strPatientID, obj_PatientVO);          
        }

        public void m_mthOpenForm(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;

            #region 打开病历的两种方式

            //病历中心点击病人后打开编辑器
            if (bln_frmReviewCaseListNo) objEditorWpf.bln_frmReviewCaseListNo = true;

            objEditorWpf.bln_frmCaseRetrieve = true;
            objEditorWpf.str_frmCaseRetrieveRID = p_strRegisterId;
            objEditorWpf.m_mthOpenForm(p_strCaseID, p_strRegisterId, true);          
                      
            this.Show();
        }

        /// <summary>
        /// 显示电子病历编辑器(对话框)- 编辑病历
        /// 现在只做查看病历使用
        /// </summary>
        /// <param name="p_strCaseID"></param>
        /// <param name="p_strRegisterId"></param>
        public void m_mthShowDialog(string p_strCaseID, string p_strRegisterId, string p_strCaseType)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;
            objEditorWpf.m_mthShowDialog(p_strCaseID, p_strRegisterId, "");           
            this.Show();
        }

        public bool m_mthOpenFormDiaglog(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;

            return objEditorWpf.m_mthOpenFormDiaglog(p_strCaseID, p_strRegisterId, bLoadDeptBed);
        }

        /// <summary>
        /// 根据病历RID显示病历(查看病历)
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        public void m_mthShowReg(string p_strRegisterId, bool bLoadDeptBed)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;
            objEditorWpf.m_mthShowReg(p_strRegisterId, bLoadDeptBed);
            this.Show();
        }

        public void m_mthShowCase(string p_strCaseID)
        {
            frmEditorWpf objEditorWpf = new frmEditorWpf();
            this.ctlElement1.Child = objEditorWpf;
            objEditorWpf.m_mthShowCase(p_strCaseID);
            this.Show();
        }
        #region Windows 窗体设计器生成的代码


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlElement1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlElement1
            // 
            this.ctlElement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlElement1.Location = new System.Drawing.Point(0, 0);
            this.ctlElement1.Name = "ctlElement1";
            this.ctlElement1.Size = new System.Drawing.Size(292, 266);
            this.ctlElement1.TabIndex = 0;
            this.ctlElement1.Child = null;
            // 
            // frmEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.ctlElement1);
            this.Name = "frmEditor";
            this.Text = "电子病历录入器";
            this.ResumeLayout(false);

        }
        #endregion

        #endregion 

        #endregion

    }
}
