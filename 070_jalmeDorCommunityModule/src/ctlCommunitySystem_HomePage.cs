/*
 * Shows the home-page statistics for community health records as a user control that the host
 * drives through its work-item methods. The constructor builds the designer layout, then hands
 * this control to its controller. The first call to Activate has the controller fetch three totals
 * in turn: resident records, family records and checkup records. A flag stops later calls from
 * fetching them again. Exit detaches the control from its form and disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    public partial class ctlCommunitySystem_HomePage : jalmeDor.CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        private jalmeDor.CommunitySystem.clsCtl_CommunitySystem_HomePage m_objController;

        /// <summary>
        /// Becomes true only after the first Activate has run all three controller fetches.
        /// </summary>
        private bool m_blnIsInit = false;
        private bool[] m_blnTabPagesInit;

        public ctlCommunitySystem_HomePage()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the designer's controls already exist when the
            // controller receives this control.
            this.m_objController = new jalmeDor.CommunitySystem.clsCtl_CommunitySystem_HomePage(this);
        }

        /// <summary>
        /// 显示统计信息
        /// </summary>
        public void Activate()
        {
            if (!this.m_blnIsInit)
            {
                this.m_objController.m_mthGetStatisticsInhabitantRecord();
                this.m_objController.m_mthGetStatisticsFamilyRecord();
                this.m_objController.m_mthGetStatisticsCheckupRecord();
                this.m_blnIsInit = true;
            }
        }

        public void Clear()
        {
        }

        public void Delete()
        {
        }

        public void Exit()
        {
            Form objForm = this.FindForm();

            objForm.Controls.Remove(this);

            this.Dispose();
        }

        public string ItemName
        {
            get { return "ctlCommunitySystem_HomePage"; }
        }

        public void Print()
        {
            throw new Exception("The method or operation is no implemented");
        }

        public void Save()
        {
            throw new Exception("The method or operation is no implemented");
        }

        public string Title
        {
            // Comes from AccessibleDescription, which the designer sets, so changing that property
            // changes the title.
            get { return this.AccessibleDescription; }
        }

        public void onKeyDown(KeyEventArgs e)
        {
            throw new Exception("The method or operation is no implemented");
        }

        private void m_lblHealthRecod_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void m_lblFamilyRecord_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        private void m_lblHealthCheck_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }
    }
}
