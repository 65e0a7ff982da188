/*
 * Edits one clsPACUBed record: its ID, name, machine identifier, identifier type, and at most one
 * monitor and one ventilator. On load it fetches all devices for the current global ID. It splits
 * them by type code into two lists that stay index-aligned with the two device combo boxes, then
 * preselects the bed's current devices. On OK it rebuilds a bed from the controls and calls add or
 * update, depending on which constructor built the form. A non-positive service result shows an
 * error and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ana.Dict.Gui
{
    public class frmPACUBedInfo : jalmeDor.Ana.Control.Docking.DockContent
    {
        #region Fields

        private System.Windows.Forms.ComboBox m_cboVentilator;
        private System.Windows.Forms.ComboBox m_cboMonitor;
        private PinkieControls.ButtonXP m_cmdCancel;
        private PinkieControls.ButtonXP m_cmdOK;
        private System.Windows.Forms.TextBox m_txtRoomName;
        private System.Windows.Forms.Label m_lblSerNum;
        private System.Windows.Forms.Label m_lblModel;
        private System.Windows.Forms.Label m_lblType;
        private System.Windows.Forms.TextBox m_txtRoomID;
        private System.Windows.Forms.Label m_lblSeqID;
        private System.Windows.Forms.TextBox m_txtMachineID;
        private System.Windows.Forms.Label m_lblMachineID;
        private System.Windows.Forms.Label m_lblIDFlag;
        private System.Windows.Forms.ComboBox m_cboIDFlag;
        /// <summary>
        /// Bed passed to the edit constructor, or null in new mode. Load reads it only to preselect
        /// devices.
        /// </summary>
        private clsPACUBed m_objBed = null;
        /// <summary>
        /// Set only by the parameterless constructor. The OK handler reads it to choose add versus
        /// update.
        /// </summary>
        private bool m_blnIsNew = false;
        /// <summary>
        /// Entry i matches item i of m_cboMonitor because the same loop fills both.
        /// m_objGetContentFromGUI depends on this to turn a SelectedIndex into a device ID.
        /// </summary>
        private List<clsDevice> m_lstMonitor = new List<clsDevice>();
        private List<clsDevice> m_lstVentilator = new List<clsDevice>();
        private System.ComponentModel.IContainer components = null;
        #endregion

        public frmPACUBedInfo()
        {
            InitializeComponent();
            m_blnIsNew = true;
        }

        /// <summary>
        /// m_intIDFlag must be -1, 0, 1 or 2 to match the three m_cboIDFlag items. Any other value
        /// makes the SelectedIndex assignment throw.
        /// </summary>
        public frmPACUBedInfo(clsPACUBed p_objBed)
        {
            InitializeComponent();
            this.m_txtRoomID.Text = p_objBed.m_strBedID;
            this.m_txtRoomName.Text = p_objBed.m_strBedName;
            m_objBed = p_objBed;
            m_cboIDFlag.SelectedIndex = p_objBed.m_intIDFlag;
            m_txtMachineID.Text = p_objBed.m_strMachineID;
        }

        private void frmPACUBedInfo_Load(object sender, EventArgs e)
        {
            clsDevice[] l_objDevices = null;
            DataTable l_dtbTarget = new DataTable();

            Inf_clsEquipmentQuerySvc l_objEqQuery = clsServiceProxyFactory
                .Create<Inf_clsEquipmentQuerySvc>();

            long l_lngRes = l_objEqQuery.m_lngGetAllDevices(ref l_dtbTarget, out l_objDevices,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            this.m_txtRoomID.Enabled = false;
            // With no device array, both device combos stay empty and no preselection happens.
            if (l_objDevices == null)
            {
                return;
            }
            // Type code "0001" goes to the monitor list and "0002" to the ventilator list. Other
            // codes are dropped, and each combo shows the device number.
            foreach (clsDevice l_objDev in l_objDevices)
            {
                if (l_objDev.m_strTypeID == "0001")//监护仪
                {
                    m_lstMonitor.Add(l_objDev);
                    this.m_cboMonitor.Items.Add(l_objDev.m_strNumber);
                }
                else if (l_objDev.m_strTypeID == "0002")//呼吸机
                {
                    m_lstVentilator.Add(l_objDev);
                    this.m_cboVentilator.Items.Add(l_objDev.m_strNumber);
                }
            }

            // Preselects by Text. With DropDownList style, a number missing from the items leaves
            // nothing selected. If the bed holds two devices of one type, the last one wins.
            if (m_objBed != null)
            {
                foreach (clsDevice l_dev in m_objBed.m_lstDevice)
                {
                    if (l_dev.m_strTypeID == "0001")//监护仪
                    {
                        this.m_cboMonitor.Text = l_dev.m_strNumber;
                    }
                    else if (l_dev.m_strTypeID == "0002")//呼吸机
                    {
                        this.m_cboVentilator.Text = l_dev.m_strNumber;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new bed rather than m_objBed. Each attached device carries only its ID and
        /// type code, and a combo at SelectedIndex -1 adds no device.
        /// </summary>
        private clsPACUBed m_objGetContentFromGUI()
        {
            clsPACUBed l_objBed = new clsPACUBed();
            l_objBed.m_strBedID = this.m_txtRoomID.Text;
            l_objBed.m_strBedName = this.m_txtRoomName.Text;
            l_objBed.m_strMachineID = this.m_txtMachineID.Text;
            l_objBed.m_intIDFlag = this.m_cboIDFlag.SelectedIndex;

            if (this.m_cboMonitor.SelectedIndex > -1)
            {
                clsDevice l_objDev = new clsDevice();
                // Relies on m_lstMonitor being index-aligned with m_cboMonitor items. For example,
                // SelectedIndex 2 picks the third monitor loaded.
                l_objDev.m_strDeviceID = m_lstMonitor[this.m_cboMonitor.SelectedIndex].m_strDeviceID;
                l_objDev.m_strTypeID = "0001";
                l_objBed.m_lstDevice.Add(l_objDev);
            }
            if (this.m_cboVentilator.SelectedIndex > -1)
            {
                clsDevice l_objDev = new clsDevice();
                l_objDev.m_strDeviceID = m_lstVentilator[this.m_cboVentilator.SelectedIndex].m_strDeviceID;
                l_objDev.m_strTypeID = "0002";
                l_objBed.m_lstDevice.Add(l_objDev);
            }

            return l_objBed;
        }

        /// <summary>
        /// m_cmdOK has DialogResult.OK, so the form closes after this handler unless the handler
        /// resets DialogResult.
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            Inf_clsPACUBedModifySvc l_objModifyPACUBedSvc = clsServiceProxyFactory.Create<Inf_clsPACUBedModifySvc>();
            clsPACUBed l_objBed = this.m_objGetContentFromGUI();
            long l_lngRes=0;
            if (m_blnIsNew)
            {
                l_lngRes = l_objModifyPACUBedSvc.m_lngAddNewBed( l_objBed,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else
            {
                l_lngRes = l_objModifyPACUBedSvc.m_lngUpdateBed(l_objBed,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            if (l_lngRes <= 0)
            {
                MessageBox.Show(this, "保存失败", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting to None cancels the close that the button's DialogResult would
                // trigger, so the user can correct the input and retry.
                this.DialogResult = DialogResult.None;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The m_cboIDFlag items are in the order IP address, machine name, MAC address. Their
        /// index is stored as m_intIDFlag, so reordering them changes the meaning of saved values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPACUBedInfo));
            this.m_cboVentilator = new System.Windows.Forms.ComboBox();
            this.m_cboMonitor = new System.Windows.Forms.ComboBox();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.m_txtRoomName = new System.Windows.Forms.TextBox();
            this.m_lblSerNum = new System.Windows.Forms.Label();
            this.m_lblModel = new System.Windows.Forms.Label();
            this.m_lblType = new System.Windows.Forms.Label();
            this.m_txtRoomID = new System.Windows.Forms.TextBox();
            this.m_lblSeqID = new System.Windows.Forms.Label();
            this.m_txtMachineID = new System.Windows.Forms.TextBox();
            this.m_lblMachineID = new System.Windows.Forms.Label();
            this.m_lblIDFlag = new System.Windows.Forms.Label();
            this.m_cboIDFlag = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // m_cboVentilator
            // 
            this.m_cboVentilator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboVentilator.FormattingEnabled = true;
            this.m_cboVentilator.Location = new System.Drawing.Point(110, 106);
            this.m_cboVentilator.Name = "m_cboVentilator";
            this.m_cboVentilator.Size = new System.Drawing.Size(136, 22);
            this.m_cboVentilator.TabIndex = 23;
            // 
            // m_cboMonitor
            // 
            this.m_cboMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboMonitor.FormattingEnabled = true;
            this.m_cboMonitor.Location = new System.Drawing.Point(110, 78);
            this.m_cboMonitor.Name = "m_cboMonitor";
            this.m_cboMonitor.Size = new System.Drawing.Size(136, 22);
            this.m_cboMonitor.TabIndex = 22;
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(159, 210);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(87, 27);
            this.m_cmdCancel.TabIndex = 21;
            this.m_cmdCancel.Text = "取消";
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(27, 210);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(87, 27);
            this.m_cmdOK.TabIndex = 20;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // m_txtRoomName
            // 
            this.m_txtRoomName.Location = new System.Drawing.Point(110, 49);
            this.m_txtRoomName.Name = "m_txtRoomName";
            this.m_txtRoomName.Size = new System.Drawing.Size(136, 23);
            this.m_txtRoomName.TabIndex = 19;
            // 
            // m_lblSerNum
            // 
            this.m_lblSerNum.AutoSize = true;
            this.m_lblSerNum.Location = new System.Drawing.Point(24, 52);
            this.m_lblSerNum.Name = "m_lblSerNum";
            this.m_lblSerNum.Size = new System.Drawing.Size(77, 14);
            this.m_lblSerNum.TabIndex = 18;
            this.m_lblSerNum.Text = "床位名称：";
            // 
            // m_lblModel
            // 
            this.m_lblModel.AutoSize = true;
            this.m_lblModel.Location = new System.Drawing.Point(24, 109);
            this.m_lblModel.Name = "m_lblModel";
            this.m_lblModel.Size = new System.Drawing.Size(63, 14);
            this.m_lblModel.TabIndex = 17;
            this.m_lblModel.Text = "呼吸机：";
            // 
            // m_lblType
            // 
            this.m_lblType.AutoSize = true;
            this.m_lblType.Location = new System.Drawing.Point(24, 81);
            this.m_lblType.Name = "m_lblType";
            this.m_lblType.Size = new System.Drawing.Size(63, 14);
            this.m_lblType.TabIndex = 16;
            this.m_lblType.Text = "监护仪：";
            // 
            // m_txtRoomID
            // 
            this.m_txtRoomID.Location = new System.Drawing.Point(110, 20);
            this.m_txtRoomID.Name = "m_txtRoomID";
            this.m_txtRoomID.Size = new System.Drawing.Size(136, 23);
            this.m_txtRoomID.TabIndex = 15;
            // 
            // m_lblSeqID
            // 
            this.m_lblSeqID.AutoSize = true;
            this.m_lblSeqID.Location = new System.Drawing.Point(24, 23);
            this.m_lblSeqID.Name = "m_lblSeqID";
            this.m_lblSeqID.Size = new System.Drawing.Size(49, 14);
            this.m_lblSeqID.TabIndex = 14;
            this.m_lblSeqID.Text = "编号：";
            // 
            // m_txtMachineID
            // 
            this.m_txtMachineID.Location = new System.Drawing.Point(110, 134);
            this.m_txtMachineID.Name = "m_txtMachineID";
            this.m_txtMachineID.Size = new System.Drawing.Size(136, 23);
            this.m_txtMachineID.TabIndex = 25;
            // 
            // m_lblMachineID
            // 
            this.m_lblMachineID.AutoSize = true;
            this.m_lblMachineID.Location = new System.Drawing.Point(24, 137);
            this.m_lblMachineID.Name = "m_lblMachineID";
            this.m_lblMachineID.Size = new System.Drawing.Size(77, 14);
            this.m_lblMachineID.TabIndex = 24;
            this.m_lblMachineID.Text = "机器标识：";
            // 
            // m_lblIDFlag
            // 
            this.m_lblIDFlag.AutoSize = true;
            this.m_lblIDFlag.Location = new System.Drawing.Point(24, 166);
            this.m_lblIDFlag.Name = "m_lblIDFlag";
            this.m_lblIDFlag.Size = new System.Drawing.Size(77, 14);
            this.m_lblIDFlag.TabIndex = 26;
            this.m_lblIDFlag.Text = "标识类型：";
            // 
            // m_cboIDFlag
            // 
            this.m_cboIDFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboIDFlag.FormattingEnabled = true;
            this.m_cboIDFlag.Items.AddRange(new object[] {
            "机器IP地址",
            "机器名称",
            "MAC地址"});
            this.m_cboIDFlag.Location = new System.Drawing.Point(110, 163);
            this.m_cboIDFlag.Name = "m_cboIDFlag";
            this.m_cboIDFlag.Size = new System.Drawing.Size(136, 22);
            this.m_cboIDFlag.TabIndex = 27;
            // 
            // frmPACUBedInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 249);
            this.Controls.Add(this.m_cboIDFlag);
            this.Controls.Add(this.m_lblIDFlag);
            this.Controls.Add(this.m_txtMachineID);
            this.Controls.Add(this.m_lblMachineID);
            this.Controls.Add(this.m_cboVentilator);
            this.Controls.Add(this.m_cboMonitor);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_txtRoomName);
            this.Controls.Add(this.m_lblSerNum);
            this.Controls.Add(this.m_lblModel);
            this.Controls.Add(this.m_lblType);
            this.Controls.Add(this.m_txtRoomID);
            this.Controls.Add(this.m_lblSeqID);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPACUBedInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "恢复室床位信息";
            this.Load += new System.EventHandler(this.frmPACUBedInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
