/*
 * Shows a checkable list of monitoring parameters for an operation room, saves the chosen ones
 * through a controller object on OK, and exposes them in public fields. The caller must pass the
 * room and the current record through m_mthSetParentForm before the form loads, because Load hands
 * the room to the controller. OK, Cancel and Escape all close the form; only OK with at least one
 * checked item updates m_strMonitorParam and m_objEquipment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Base.Common.Gui
{
    public class frmMonitorInOperationRoom : System.Windows.Forms.Form
    {

        #region Fields
        /// <summary>
        /// Created in the constructor after InitializeComponent, so the controls already exist when
        /// the controller receives this form.
        /// </summary>
        clsCtl_MonitorInOperationRoom m_objDomain;
        private Form m_objParentForm;
        clsOperationRoom m_objAnaOperationRoom;
        clsRecordContentBase m_objCurrentRecordContent;
        /// <summary>
        /// Keeps its previous value, null by default, when OK is clicked with no list item checked;
        /// the caller reads it after the form closes.
        /// </summary>
        public string m_strMonitorParam;
        public clsEquipmentParameter[] m_objEquipment;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.ComponentModel.Container components = null;
        private PinkieControls.ButtonXP m_cmdOK;
        private PinkieControls.ButtonXP cmdCancel;
        internal System.Windows.Forms.ListView m_lsvMonitorList;
        #endregion


        public frmMonitorInOperationRoom()
        {
            InitializeComponent();
            m_objDomain = new clsCtl_MonitorInOperationRoom(this);
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="p_objParentForm"></param>
        public void m_mthSetParentForm(Form p_objParentForm, clsOperationRoom p_objAnaOperationRoom,
            clsRecordContentBase p_objCurrentRecordContent)
        {
            this.m_objParentForm = p_objParentForm;
            this.m_objAnaOperationRoom = p_objAnaOperationRoom;
            this.m_objCurrentRecordContent = p_objCurrentRecordContent;
        }


        /// <summary>
        /// 生成窗体时，加载监护参数列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMonitorInOperationRoom_Load(object sender, EventArgs e)
        {
            m_objDomain.m_mthSetMonitorInOperationRoomLoad(m_objAnaOperationRoom);
        }
        /// <summary>
        /// 保存新增的监护参数，并记录在消息栏中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // The controller produces the parameter array and its text form, then the save call
            // takes both by ref and may replace them before they are published below.
            clsEquipmentParameter[] p_objEquipment;
            string p_streMonitorEquipment;
            m_objDomain.m_mthSetInitMonitorParam(out p_objEquipment, out p_streMonitorEquipment);

            m_objDomain.m_mthSaveMonitorParam(this.m_objAnaOperationRoom,
                m_objCurrentRecordContent, ref p_streMonitorEquipment, ref p_objEquipment);

            // Saving still runs when nothing is checked; only the copy into the public fields is
            // skipped.
            if (m_lsvMonitorList.CheckedItems.Count > 0)
            {
                m_strMonitorParam = p_streMonitorEquipment;
                m_objEquipment = p_objEquipment;
            }
            this.Close();
        }


       

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void frmMonitorInOperationRoom_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is turned on in the designer, so Escape reaches this handler even while
            // the list view has focus.
            Keys kc = e.KeyCode;
            switch (kc)
            {
                case (Keys.Escape):
                    this.Close();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// The list view shows check boxes in a three-column details view, and the OK and Cancel
        /// buttons also set DialogResult OK and Cancel for a modal caller.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonitorInOperationRoom));
            this.m_lsvMonitorList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.cmdCancel = new PinkieControls.ButtonXP();
            this.SuspendLayout();
            // 
            // m_lsvMonitorList
            // 
            this.m_lsvMonitorList.AllowDrop = true;
            this.m_lsvMonitorList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_lsvMonitorList.BackColor = System.Drawing.SystemColors.Info;
            this.m_lsvMonitorList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lsvMonitorList.CheckBoxes = true;
            this.m_lsvMonitorList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.m_lsvMonitorList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvMonitorList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_lsvMonitorList.FullRowSelect = true;
            this.m_lsvMonitorList.GridLines = true;
            this.m_lsvMonitorList.HideSelection = false;
            this.m_lsvMonitorList.HoverSelection = true;
            this.m_lsvMonitorList.Location = new System.Drawing.Point(12, 12);
            this.m_lsvMonitorList.MultiSelect = false;
            this.m_lsvMonitorList.Name = "m_lsvMonitorList";
            this.m_lsvMonitorList.Size = new System.Drawing.Size(312, 307);
            this.m_lsvMonitorList.TabIndex = 479;
            this.m_lsvMonitorList.UseCompatibleStateImageBehavior = false;
            this.m_lsvMonitorList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "编号";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "参   数";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "英文参数";
            this.columnHeader2.Width = 80;
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(62, 325);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(56, 28);
            this.m_cmdOK.TabIndex = 480;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.cmdCancel.DefaultScheme = true;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmdCancel.Hint = "";
            this.cmdCancel.Location = new System.Drawing.Point(186, 325);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.cmdCancel.Size = new System.Drawing.Size(56, 28);
            this.cmdCancel.TabIndex = 481;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmMonitorInOperationRoom
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(336, 365);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.m_lsvMonitorList);
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMonitorInOperationRoom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "监护参数列表";
            this.Load += new System.EventHandler(this.frmMonitorInOperationRoom_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMonitorInOperationRoom_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
