/*
 * Hosts a WPF clinical care view inside a Windows Forms window and cleans up its open case tabs
 * when the window closes. Show creates the WPF view and puts it in the element host. Closing reads
 * that same view back from the host to reach its tab control. For each open case tab it checks the
 * case lock, releases a lock the logged-in employee holds, asks at most once whether to save, and
 * saves or skips each tab by that one answer. It then drops the tab's key from the view's
 * loaded-menu dictionary and stops the tab's timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;
using System.Windows;
using EmrControl.TabControl;

namespace Emr.Editor
{
    public class frmClinicalCare : Form
    {
        public frmClinicalCare()
        {
            InitializeComponent();                     
        }
        /// <summary>
        /// This hides Form.Show rather than overriding it, so the WPF view is created only when the
        /// call goes through a frmClinicalCare reference; a call through a Form reference shows an
        /// empty host.
        /// </summary>
        public void Show()
        {
            FrmClinicalCareWpf frmCase = new FrmClinicalCareWpf();
            ctlEleHost.Child = frmCase;
            base.Show();
        }
        protected override void OnClosing(CancelEventArgs e)
        {
            // Runs the tab cleanup before the base class raises the Closing event; this code never
            // sets e.Cancel.
            frmClinicalCare_FormClosing();
            base.OnClosing(e);
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
        #region 临床医师护理窗体关闭处理
        //临床医师护理窗体关闭处理
        private void frmClinicalCare_FormClosing()
        {
           
            // The child is null if the form closes without Show having been called, and the
            // cleanup is then skipped.
            FrmClinicalCareWpf frmClinicalCaseWpf = this.ctlEleHost.Child as FrmClinicalCareWpf;
            if (frmClinicalCaseWpf == null)
                return;
            //病例190627判断是否登录权限自动解锁病例
            EmrControl.TabControl.TabControl hostTabControl = frmClinicalCaseWpf.docTab;
            // Set once the user answers Yes, so later changed tabs are saved without a prompt.
            var isSaveOnFormClose = false;   //病例190627判断是否是关闭窗体时的保存
            // Keeps the save prompt to at most one per close, even with several changed tabs.
            var isLastDialog = false;   //病例190627判断是否需要弹出保存框
          
            foreach (var item in hostTabControl.Items)
            {             
                var tabItem = item as TabItem;
                if (tabItem == null)
                    continue;
            
                var casePage = tabItem.Content as frmEditCase;

                if (casePage == null)
                    continue;
                try
                {
                    // Only tabs bound to a case sequence ID are checked against the lock table.
                    if (casePage.m_strCaseSeqID != null)
                    {
                        clsEditorDomain objEditorDomain = new clsEditorDomain();
                        DataTable dtbIsLock;
                        // The first row of the returned table holds the lock flag and the locking
                        // employee; a missing row throws and is caught below.
                        long lngRes = objEditorDomain.m_lngGetLockToEditTool(((jalmeDor.EmrEditor.Core.BaseEditor)casePage.editor).m_strCrRegister, casePage.m_strCaseSeqID, out dtbIsLock);                    
                        // A tab is handled if it opened without error, or if it is not in
                        // read-only mode and the case is either unlocked or locked by the current
                        // employee.
                        if (casePage.editor.openExceptionFlag == false || ((casePage.lblEditorMode.Content.ToString() != "只读") && ((dtbIsLock.Rows[0]["CASEISLOCK_BOOL"].ToString() == "0" || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == dtbIsLock.Rows[0]["LOCKDOCTOR_VCHR"].ToString()))))
                        {//打开病例前面件判断该病例是为被锁定还是病例锁定者是本人或是解锁病例
                            //病例190627 开启自动解锁之前如果存在对该病例解锁就让对外解锁
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID == dtbIsLock.Rows[0]["LOCKDOCTOR_VCHR"].ToString())//判断是否正常解锁的病例
                            {                                                                                                 // 病例190627 自动解锁病例 
                                // Passing 0 clears the lock that the current employee holds on
                                // this case.
                                long lngRes2 = objEditorDomain.m_updateLockCase(((jalmeDor.EmrEditor.Core.BaseEditor)casePage.editor).m_strCrRegister, casePage.m_strCaseSeqID, 0, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

                            }
                            //病例190627弹出保存的检查
                            if (isLastDialog == false && casePage.editor.m_blnCruTalTextChanged())
                            {
                                isLastDialog = true;

                                // Example with three changed tabs: the first tab prompts. On Yes
                                // it is saved and the next two are saved silently. On No none is
                                // saved and each is only removed from the menu dictionary.
                                MessageBoxResult Result= System.Windows.MessageBox.Show("是否保存", "保存弹出框", MessageBoxButton.YesNo, MessageBoxImage.Warning);

                                if (Result == MessageBoxResult.Yes)
                                {
                                    casePage.IAutoSave2(casePage.m_strEditorMode);   //病例保存
                                    isSaveOnFormClose = true;
                                    casePage.editor.m_mthSaveCaseInfo();//保存诊疗数据
                                    // A tab with no Tag returns from the whole method, so later
                                    // tabs are neither saved nor unlocked and this tab's timer
                                    // keeps running.
                                    if (tabItem.Tag == null) return;
                                    frmClinicalCaseWpf.dicLoadMenus.Remove(tabItem.Tag.ToString());
                                }
                                else if (Result == MessageBoxResult.No)
                                {
                                    if (tabItem.Tag == null) return;
                                    frmClinicalCaseWpf.dicLoadMenus.Remove(tabItem.Tag.ToString());
                                }
                               
                                
                            }
                            else
                            {  //200325 添加子界面没有用关闭窗体时保存后出现又出现保存提示框的bug（根本的原因是保存后tab上有战士*这个标记，导致保存提示）
                                if (isSaveOnFormClose)
                                { 
                                    // Suppresses the save message box so the silent save of later
                                    // tabs shows no dialog.
                                    casePage.ShowMessageBoxAtSave = false;
                                    casePage.IAutoSave2(casePage.m_strEditorMode);   //病例保存
                                    casePage.editor.m_mthSaveCaseInfo();
                                    if (tabItem.Tag == null) return;
                                    frmClinicalCaseWpf.dicLoadMenus.Remove(tabItem.Tag.ToString());
                                }else if(isSaveOnFormClose == false)
                                {
                                    if (tabItem.Tag == null) return;
                                    frmClinicalCaseWpf.dicLoadMenus.Remove(tabItem.Tag.ToString());
                                }
                              
                            }
                            //清除定时器
                            if (tabItem.Content is frmEditCase)
                               casePage.timer1.Stop();
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged for each tab and the loop goes on to the next tab.
                    clsLogText objLogText = new clsLogText();
                    bool rs = objLogText.LogError(ex);
                }

            }
            
        }
        #endregion
        #region  //前台状态处理==
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The host fills the form and starts with no child until Show supplies one; the form opens
        /// maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ctlEleHost
            // 
            this.ctlEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlEleHost.Location = new System.Drawing.Point(0, 0);
            this.ctlEleHost.Name = "ctlEleHost";
            this.ctlEleHost.Size = new System.Drawing.Size(1084, 661);
            this.ctlEleHost.TabIndex = 3;
            this.ctlEleHost.Child = null;
            // 
            // frmClinicalCare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 661);
            this.Controls.Add(this.ctlEleHost);
            this.Name = "frmClinicalCare";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "临床医疗业务";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the WPF view; the close handler reads its Child to find the tab control.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost ctlEleHost;

        #endregion
    }
}
