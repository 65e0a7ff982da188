/*
 * Shows one anesthesia-record entry (an event, a goods use, a pressure, a parameter value or the
 * start time) in a dialog and lets the user edit or delete it through the parent form. The
 * constructor stores the parent and the record type, casts the record into the matching field,
 * reveals that one group box and fills it through m_mthShowRecord. The update and delete handlers
 * read the text boxes back, parse them and call the parent, then close the dialog. The record type
 * fixed in the constructor is the shared state that every later switch depends on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// windows Form。
    /// </summary>
    public class frmAnaModifyPanel : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the one record field that matches m_enmRecordType is set for a given instance; the
        /// others stay null and are never read.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsGoodsArg m_objGoodsArg;
        private jalmeDor.Ana.ValueObject.clsEventArg m_objEventArg;
        private jalmeDor.Ana.ValueObject.clsVeinPressArg m_objPressArg;
        private jalmeDor.Ana.ValueObject.clsParamValueArg m_objParamValueArg;
        private jalmeDor.Ana.ValueObject.clsDateTimeArg m_objDateTimeArg;
        /// <summary>
        /// The form that receives update and delete calls; if it is null, neither button does
        /// anything, and the dialog does not even close.
        /// </summary>
        private Form m_frmPartent;
        private enmRecordType m_enmRecordType;
        /// <summary>
        /// All five group boxes sit at nearly the same spot and overlap, and all start hidden, so
        /// the visibility set in the constructor alone decides which record layout the user sees.
        /// </summary>
        private System.Windows.Forms.GroupBox m_grbGoods;
        private System.Windows.Forms.Label lblGoodsName;
        private System.Windows.Forms.Label m_lblGoodsSpec;
        private System.Windows.Forms.Label lblGoodsSpec;
        private System.Windows.Forms.Label m_lblGoodsName;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblOperateTime;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label m_lblGoodsUnit;
        /// <summary>
        /// Update is the form's AcceptButton, so pressing Enter runs m_cmdUpdate_Click. Cancel is
        /// the CancelButton with DialogResult.Cancel, so it closes the dialog without any call to
        /// the parent.
        /// </summary>
        private PinkieControls.ButtonXP m_cmdUpdate;
        private PinkieControls.ButtonXP m_cmDelete;
        private PinkieControls.ButtonXP m_cmdCancel;
        private System.Windows.Forms.GroupBox m_grbEvent;
        private System.Windows.Forms.Label lblEventOperateTime;
        private System.Windows.Forms.Label m_lblEventName;
        private System.Windows.Forms.Label lblEventName;
        private System.Windows.Forms.GroupBox m_grbPress;
        private System.Windows.Forms.Label lblPressValue;
        private System.Windows.Forms.Label lblOperateTime3;
        private System.Windows.Forms.Label m_lblPressName;
        private System.Windows.Forms.Label lblPressName;
        private System.Windows.Forms.GroupBox m_grbParameter;
        private System.Windows.Forms.Label lblParameterValue;
        private System.Windows.Forms.Label lblParameterOperateTime;
        private System.Windows.Forms.Label m_txtParameterName;
        private System.Windows.Forms.Label lblParameterName;
        private System.Windows.Forms.TextBox m_txtParameterValue;
        private System.Windows.Forms.TextBox m_txtParameterOperateTime;
        private System.Windows.Forms.TextBox m_txtEvemtOperateTime;
        private System.Windows.Forms.TextBox m_txtPressValue;
        private System.Windows.Forms.TextBox m_txtQuantity;
        private System.Windows.Forms.TextBox m_txtOperateTime;
        private System.Windows.Forms.TextBox m_txtPressOperateTime;
        private System.Windows.Forms.GroupBox m_grbStartDateTime;
        private System.Windows.Forms.TextBox m_txtStartDateTime;
        private System.Windows.Forms.Label lblStartDateTime;
        private System.Windows.Forms.Label lblGoodsType;
        private System.Windows.Forms.Label m_lblGoodsType;
        
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
                
        /// <summary>
        /// Builds the controls only, with no record and no parent, so no group box is shown and
        /// both buttons return at once.
        /// </summary>
        private frmAnaModifyPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置构造函数。
        /// </summary>
        /// <param name="frmPartent">父窗体</param>
        /// <param name="p_objRecord">记录</param>
        /// <param name="p_enmRecordType">记录类型</param>
        public frmAnaModifyPanel(Form frmPartent, object p_objRecord, enmRecordType p_enmRecordType)
        {
            // Controls must exist before the switch sets their visibility and before
            // m_mthShowRecord writes into them.
            InitializeComponent();
            m_frmPartent=frmPartent;
            m_enmRecordType=p_enmRecordType;
            // An enum value with no case leaves every group hidden and every record field null. A
            // record whose runtime type does not match the enum value throws InvalidCastException
            // here.
            switch(p_enmRecordType)
            {
                case enmRecordType.clsEventArg:
                    m_objEventArg = (clsEventArg)p_objRecord;
                    m_grbEvent.Visible=true;
                    break;
                case enmRecordType.clsGoodsArg:
                    m_objGoodsArg = (clsGoodsArg)p_objRecord;
                    m_grbGoods.Visible=true;
                    break;
                case enmRecordType.clsVeinPressArg :
                    m_objPressArg =(jalmeDor.Ana.ValueObject.clsVeinPressArg)p_objRecord;
                    m_grbPress.Visible=true;
                    break;
                case enmRecordType.clsParamValueArg:
                    m_objParamValueArg = (jalmeDor.Ana.ValueObject.clsParamValueArg)p_objRecord;
                    m_grbParameter.Visible=true;
                    break;
                case enmRecordType.clsDateTimeArg:
                    m_objDateTimeArg = (jalmeDor.Ana.ValueObject.clsDateTimeArg)p_objRecord;
                    m_grbStartDateTime.Visible = true;
                    // A start-time record can only be edited, so its delete button is hidden.
                    m_cmDelete.Visible = false;
                    break;
            }
            m_mthShowRecord();
        }

        private void frmAnaModifyPanel_Load(object sender, System.EventArgs e)
        {

        }

        private void m_grbGoods_Enter(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Copies the stored record into the visible group's controls. Times use a 24-hour format,
        /// so 2:05:09 PM shows as 14:05:09, and the update handler parses that text back with
        /// DateTime.Parse.
        /// </summary>
        private void m_mthShowRecord()
        {
            switch(m_enmRecordType)
            {
                case jalmeDor.Ana.ValueObject.enmRecordType.clsEventArg :
                    m_lblEventName.Text =   m_objEventArg.m_strEventDesc;
                    m_txtEvemtOperateTime.Text= m_objEventArg.m_dtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case jalmeDor.Ana.ValueObject.enmRecordType.clsGoodsArg  :
                    m_lblGoodsName.Text  =   m_objGoodsArg.m_strGoodsDesc;
                    m_lblGoodsSpec.Text   = m_objGoodsArg.m_strTypeDesc;
                    // No default case: a use-thing value outside these four leaves the label
                    // showing its designer text "是".
                    switch(m_objGoodsArg.m_enmUseThing)
                    {
                        case jalmeDor.Ana.ValueObject.enmOperateUseThing.ContinuousDrug:
                            m_lblGoodsType.Text = "连续药品";
                            break;
                        case jalmeDor.Ana.ValueObject.enmOperateUseThing.NotContinuousDrug:
                            m_lblGoodsType.Text = " 非连续药品";
                            break;
                        case jalmeDor.Ana.ValueObject.enmOperateUseThing.Blood:
                            m_lblGoodsType.Text = "血液";
                            break;
                        case jalmeDor.Ana.ValueObject.enmOperateUseThing.Liquid:
                            m_lblGoodsType.Text = "液体";
                            break;
                    } 
                    // The unit label is always cleared, which replaces its designer text "Unit".
                    m_lblGoodsUnit.Text =   "";
                    // Converted with the current culture, which float.Parse in the update handler
                    // also uses, so unedited text parses back to the same kind of value.
                    m_txtQuantity.Text= m_objGoodsArg.m_fltValue.ToString();
                    m_txtOperateTime.Text =  m_objGoodsArg.m_dtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case jalmeDor.Ana.ValueObject.enmRecordType.clsVeinPressArg:
                    m_lblPressName.Text=m_objPressArg.m_strDesc ;
                    m_txtPressValue.Text=m_objPressArg.m_strValue ;
                    m_txtPressOperateTime.Text= m_objPressArg.m_dtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case jalmeDor.Ana.ValueObject.enmRecordType.clsParamValueArg:
                    m_txtParameterName.Text=m_objParamValueArg.m_strParamString;
                    m_txtParameterValue.Text=m_objParamValueArg.m_fltValue .ToString();
                    m_txtParameterOperateTime.Text=m_objParamValueArg.m_dtmOperateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case jalmeDor.Ana.ValueObject.enmRecordType.clsDateTimeArg:
                    m_txtStartDateTime.Text=m_objDateTimeArg.m_dtmStartTime.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
            }
        }

        /// <summary>
        /// Parsing happens before the parent is called. If the text is malformed, DateTime.Parse or
        /// float.Parse throws, the parent receives nothing and Close is not reached.
        /// </summary>
        private void m_cmdUpdate_Click(object sender, System.EventArgs e)
        {
            if(m_frmPartent==null) return;
            // Compares the exact runtime type name. A parent of any other type, including a class
            // derived from frmAnaesthesiaRecord, gets no call, yet the dialog still closes.
            if(m_frmPartent.GetType().Name=="frmAnaesthesiaRecord")
            {
                // Pressure records have no case here (the record form has no update for them), so
                // pressing update for them sends nothing and only closes the dialog.
                switch (m_enmRecordType )
                {
                    // The record's stored time and the edited time are both passed, together with
                    // the record object itself.
                    case enmRecordType.clsEventArg:
                        ((frmAnaesthesiaRecord)m_frmPartent).UpdateEventInfo(m_objEventArg.m_dtmOperateTime,DateTime.Parse(m_txtEvemtOperateTime.Text),m_objEventArg );
                        break;
                    case enmRecordType.clsGoodsArg :
                        ((frmAnaesthesiaRecord)m_frmPartent).UpdateMedicineInfo(m_objGoodsArg.m_dtmOperateTime,DateTime.Parse(m_txtOperateTime.Text),float.Parse(m_txtQuantity.Text),m_objGoodsArg);
                        break;
                    case enmRecordType.clsDateTimeArg:
                        ((frmAnaesthesiaRecord)m_frmPartent).UpdateStartDateTime(DateTime.Parse(m_txtStartDateTime.Text));
                        break;
                    case enmRecordType.clsParamValueArg:
                        ((frmAnaesthesiaRecord)m_frmPartent).UpdateParamValue(m_objParamValueArg.m_objParamID,m_objParamValueArg.m_dtmOperateTime,DateTime.Parse(m_txtParameterOperateTime.Text),m_objParamValueArg.m_dtmParamTime,DateTime.Parse(m_txtParameterOperateTime.Text),m_objParamValueArg.m_fltValue,float.Parse(m_txtParameterValue.Text),true);
                        break;
                }
            }
            this.Close();
        }

        /// <summary>
        /// Deletes using only the values stored in the record and ignores any edits in the text
        /// boxes. A pressure record has no case here, so pressing delete for it sends nothing and
        /// just closes the dialog.
        /// </summary>
        private void m_cmDelete_Click(object sender, System.EventArgs e)
        {
            if(m_frmPartent==null) return;
            if(m_frmPartent.GetType().Name=="frmAnaesthesiaRecord")
            {
                switch (m_enmRecordType )
                {
                    case enmRecordType.clsEventArg:
                        ((frmAnaesthesiaRecord)m_frmPartent).DeleteEventInfo(m_objEventArg.m_dtmOperateTime ,m_objEventArg.m_strEventDesc );
                        break;
                    case enmRecordType.clsGoodsArg :
                        ((frmAnaesthesiaRecord)m_frmPartent).DeleteMedicineInfo(m_objGoodsArg.m_dtmOperateTime,m_objGoodsArg);
                        break;
                    case enmRecordType.clsParamValueArg:
                        ((frmAnaesthesiaRecord)m_frmPartent).DeleteParamValue(m_objParamValueArg.m_objParamID,m_objParamValueArg.m_dtmOperateTime,m_objParamValueArg.m_fltValue);
                        break;
                }
            }
            this.Close();
        }

        private void m_txtParameterOperateTime_TextChanged(object sender, System.EventArgs e)
        {
            object b=new object(); 
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // When disposing is true, the designer components container is released first.
            // base.Dispose then releases the form and the controls it owns.
            if( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnaModifyPanel));
			this.m_grbGoods = new System.Windows.Forms.GroupBox();
			this.m_txtOperateTime = new System.Windows.Forms.TextBox();
			this.m_txtQuantity = new System.Windows.Forms.TextBox();
			this.m_lblGoodsUnit = new System.Windows.Forms.Label();
			this.lblGoodsType = new System.Windows.Forms.Label();
			this.lblQuantity = new System.Windows.Forms.Label();
			this.lblOperateTime = new System.Windows.Forms.Label();
			this.lblUnit = new System.Windows.Forms.Label();
			this.m_lblGoodsName = new System.Windows.Forms.Label();
			this.m_lblGoodsType = new System.Windows.Forms.Label();
			this.lblGoodsSpec = new System.Windows.Forms.Label();
			this.m_lblGoodsSpec = new System.Windows.Forms.Label();
			this.lblGoodsName = new System.Windows.Forms.Label();
			this.m_cmdUpdate = new PinkieControls.ButtonXP();
			this.m_cmDelete = new PinkieControls.ButtonXP();
			this.m_cmdCancel = new PinkieControls.ButtonXP();
			this.m_grbEvent = new System.Windows.Forms.GroupBox();
			this.m_txtEvemtOperateTime = new System.Windows.Forms.TextBox();
			this.lblEventOperateTime = new System.Windows.Forms.Label();
			this.m_lblEventName = new System.Windows.Forms.Label();
			this.lblEventName = new System.Windows.Forms.Label();
			this.m_grbPress = new System.Windows.Forms.GroupBox();
			this.m_txtPressOperateTime = new System.Windows.Forms.TextBox();
			this.m_txtPressValue = new System.Windows.Forms.TextBox();
			this.lblPressValue = new System.Windows.Forms.Label();
			this.lblOperateTime3 = new System.Windows.Forms.Label();
			this.m_lblPressName = new System.Windows.Forms.Label();
			this.lblPressName = new System.Windows.Forms.Label();
			this.m_grbParameter = new System.Windows.Forms.GroupBox();
			this.m_txtParameterOperateTime = new System.Windows.Forms.TextBox();
			this.m_txtParameterValue = new System.Windows.Forms.TextBox();
			this.lblParameterValue = new System.Windows.Forms.Label();
			this.lblParameterOperateTime = new System.Windows.Forms.Label();
			this.m_txtParameterName = new System.Windows.Forms.Label();
			this.lblParameterName = new System.Windows.Forms.Label();
			this.m_grbStartDateTime = new System.Windows.Forms.GroupBox();
			this.m_txtStartDateTime = new System.Windows.Forms.TextBox();
			this.lblStartDateTime = new System.Windows.Forms.Label();
			this.m_grbGoods.SuspendLayout();
			this.m_grbEvent.SuspendLayout();
			this.m_grbPress.SuspendLayout();
			this.m_grbParameter.SuspendLayout();
			this.m_grbStartDateTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grbGoods
			// 
			this.m_grbGoods.Controls.Add(this.m_txtOperateTime);
			this.m_grbGoods.Controls.Add(this.m_txtQuantity);
			this.m_grbGoods.Controls.Add(this.m_lblGoodsUnit);
			this.m_grbGoods.Controls.Add(this.lblGoodsType);
			this.m_grbGoods.Controls.Add(this.lblQuantity);
			this.m_grbGoods.Controls.Add(this.lblOperateTime);
			this.m_grbGoods.Controls.Add(this.lblUnit);
			this.m_grbGoods.Controls.Add(this.m_lblGoodsName);
			this.m_grbGoods.Controls.Add(this.m_lblGoodsType);
			this.m_grbGoods.Controls.Add(this.lblGoodsSpec);
			this.m_grbGoods.Controls.Add(this.m_lblGoodsSpec);
			this.m_grbGoods.Controls.Add(this.lblGoodsName);
			this.m_grbGoods.Location = new System.Drawing.Point(-8, -16);
			this.m_grbGoods.Name = "m_grbGoods";
			this.m_grbGoods.Size = new System.Drawing.Size(496, 216);
			this.m_grbGoods.TabIndex = 0;
			this.m_grbGoods.TabStop = false;
			this.m_grbGoods.Visible = false;
			this.m_grbGoods.Enter += new System.EventHandler(this.m_grbGoods_Enter);
			// 
			// m_txtOperateTime
			// 
			this.m_txtOperateTime.BackColor = System.Drawing.SystemColors.Window;
			this.m_txtOperateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtOperateTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtOperateTime.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_txtOperateTime.Location = new System.Drawing.Point(112, 168);
			this.m_txtOperateTime.Name = "m_txtOperateTime";
			this.m_txtOperateTime.Size = new System.Drawing.Size(160, 23);
			this.m_txtOperateTime.TabIndex = 29231;
			// 
			// m_txtQuantity
			// 
			this.m_txtQuantity.BackColor = System.Drawing.SystemColors.Window;
			this.m_txtQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtQuantity.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_txtQuantity.Location = new System.Drawing.Point(112, 120);
			this.m_txtQuantity.Name = "m_txtQuantity";
			this.m_txtQuantity.Size = new System.Drawing.Size(160, 23);
			this.m_txtQuantity.TabIndex = 29230;
			// 
			// m_lblGoodsUnit
			// 
			this.m_lblGoodsUnit.AutoSize = true;
			this.m_lblGoodsUnit.Location = new System.Drawing.Point(376, 72);
			this.m_lblGoodsUnit.Name = "m_lblGoodsUnit";
			this.m_lblGoodsUnit.Size = new System.Drawing.Size(35, 14);
			this.m_lblGoodsUnit.TabIndex = 9;
			this.m_lblGoodsUnit.Text = "Unit";
			// 
			// lblGoodsType
			// 
			this.lblGoodsType.AutoSize = true;
			this.lblGoodsType.Location = new System.Drawing.Point(272, 24);
			this.lblGoodsType.Name = "lblGoodsType";
			this.lblGoodsType.Size = new System.Drawing.Size(70, 14);
			this.lblGoodsType.TabIndex = 8;
			this.lblGoodsType.Text = "物资类型:";
			// 
			// lblQuantity
			// 
			this.lblQuantity.AutoSize = true;
			this.lblQuantity.Location = new System.Drawing.Point(16, 120);
			this.lblQuantity.Name = "lblQuantity";
			this.lblQuantity.Size = new System.Drawing.Size(70, 14);
			this.lblQuantity.TabIndex = 7;
			this.lblQuantity.Text = "用品用量:";
			// 
			// lblOperateTime
			// 
			this.lblOperateTime.AutoSize = true;
			this.lblOperateTime.Location = new System.Drawing.Point(16, 168);
			this.lblOperateTime.Name = "lblOperateTime";
			this.lblOperateTime.Size = new System.Drawing.Size(70, 14);
			this.lblOperateTime.TabIndex = 6;
			this.lblOperateTime.Text = "操作时间:";
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(272, 72);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(77, 14);
			this.lblUnit.TabIndex = 5;
			this.lblUnit.Text = "用品单位：";
			// 
			// m_lblGoodsName
			// 
			this.m_lblGoodsName.AutoSize = true;
			this.m_lblGoodsName.Location = new System.Drawing.Point(112, 24);
			this.m_lblGoodsName.Name = "m_lblGoodsName";
			this.m_lblGoodsName.Size = new System.Drawing.Size(35, 14);
			this.m_lblGoodsName.TabIndex = 4;
			this.m_lblGoodsName.Text = "Name";
			// 
			// m_lblGoodsType
			// 
			this.m_lblGoodsType.AutoSize = true;
			this.m_lblGoodsType.Location = new System.Drawing.Point(376, 24);
			this.m_lblGoodsType.Name = "m_lblGoodsType";
			this.m_lblGoodsType.Size = new System.Drawing.Size(21, 14);
			this.m_lblGoodsType.TabIndex = 3;
			this.m_lblGoodsType.Text = "是";
			// 
			// lblGoodsSpec
			// 
			this.lblGoodsSpec.AutoSize = true;
			this.lblGoodsSpec.Location = new System.Drawing.Point(16, 72);
			this.lblGoodsSpec.Name = "lblGoodsSpec";
			this.lblGoodsSpec.Size = new System.Drawing.Size(70, 14);
			this.lblGoodsSpec.TabIndex = 2;
			this.lblGoodsSpec.Text = "用品规格:";
			// 
			// m_lblGoodsSpec
			// 
			this.m_lblGoodsSpec.AutoSize = true;
			this.m_lblGoodsSpec.Location = new System.Drawing.Point(112, 72);
			this.m_lblGoodsSpec.Name = "m_lblGoodsSpec";
			this.m_lblGoodsSpec.Size = new System.Drawing.Size(35, 14);
			this.m_lblGoodsSpec.TabIndex = 1;
			this.m_lblGoodsSpec.Text = "Spec";
			// 
			// lblGoodsName
			// 
			this.lblGoodsName.AutoSize = true;
			this.lblGoodsName.Location = new System.Drawing.Point(16, 24);
			this.lblGoodsName.Name = "lblGoodsName";
			this.lblGoodsName.Size = new System.Drawing.Size(70, 14);
			this.lblGoodsName.TabIndex = 0;
			this.lblGoodsName.Text = "用品名称:";
			// 
			// m_cmdUpdate
			// 
			this.m_cmdUpdate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdUpdate.DefaultScheme = true;
			this.m_cmdUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmdUpdate.Hint = "";
			this.m_cmdUpdate.Location = new System.Drawing.Point(19, 228);
			this.m_cmdUpdate.Name = "m_cmdUpdate";
			this.m_cmdUpdate.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdUpdate.Size = new System.Drawing.Size(75, 28);
			this.m_cmdUpdate.TabIndex = 1;
			this.m_cmdUpdate.Text = "修改";
			this.m_cmdUpdate.Click += new System.EventHandler(this.m_cmdUpdate_Click);
			// 
			// m_cmDelete
			// 
			this.m_cmDelete.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmDelete.DefaultScheme = true;
			this.m_cmDelete.DialogResult = System.Windows.Forms.DialogResult.None;
			this.m_cmDelete.Hint = "";
			this.m_cmDelete.Location = new System.Drawing.Point(203, 228);
			this.m_cmDelete.Name = "m_cmDelete";
			this.m_cmDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmDelete.Size = new System.Drawing.Size(75, 28);
			this.m_cmDelete.TabIndex = 2;
			this.m_cmDelete.Text = "删除";
			this.m_cmDelete.Click += new System.EventHandler(this.m_cmDelete_Click);
			// 
			// m_cmdCancel
			// 
			this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.m_cmdCancel.DefaultScheme = true;
			this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cmdCancel.Hint = "";
			this.m_cmdCancel.Location = new System.Drawing.Point(387, 228);
			this.m_cmdCancel.Name = "m_cmdCancel";
			this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
			this.m_cmdCancel.Size = new System.Drawing.Size(75, 28);
			this.m_cmdCancel.TabIndex = 3;
			this.m_cmdCancel.Text = "取消";
			// 
			// m_grbEvent
			// 
			this.m_grbEvent.Controls.Add(this.m_txtEvemtOperateTime);
			this.m_grbEvent.Controls.Add(this.lblEventOperateTime);
			this.m_grbEvent.Controls.Add(this.m_lblEventName);
			this.m_grbEvent.Controls.Add(this.lblEventName);
			this.m_grbEvent.Location = new System.Drawing.Point(-8, -16);
			this.m_grbEvent.Name = "m_grbEvent";
			this.m_grbEvent.Size = new System.Drawing.Size(496, 224);
			this.m_grbEvent.TabIndex = 4;
			this.m_grbEvent.TabStop = false;
			this.m_grbEvent.Visible = false;
			// 
			// m_txtEvemtOperateTime
			// 
			this.m_txtEvemtOperateTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtEvemtOperateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtEvemtOperateTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtEvemtOperateTime.ForeColor = System.Drawing.Color.White;
			this.m_txtEvemtOperateTime.Location = new System.Drawing.Point(120, 168);
			this.m_txtEvemtOperateTime.Name = "m_txtEvemtOperateTime";
			this.m_txtEvemtOperateTime.Size = new System.Drawing.Size(160, 26);
			this.m_txtEvemtOperateTime.TabIndex = 29230;
			// 
			// lblEventOperateTime
			// 
			this.lblEventOperateTime.AutoSize = true;
			this.lblEventOperateTime.Location = new System.Drawing.Point(24, 171);
			this.lblEventOperateTime.Name = "lblEventOperateTime";
			this.lblEventOperateTime.Size = new System.Drawing.Size(70, 14);
			this.lblEventOperateTime.TabIndex = 19;
			this.lblEventOperateTime.Text = "操作时间:";
			// 
			// m_lblEventName
			// 
			this.m_lblEventName.AutoSize = true;
			this.m_lblEventName.Location = new System.Drawing.Point(120, 27);
			this.m_lblEventName.Name = "m_lblEventName";
			this.m_lblEventName.Size = new System.Drawing.Size(35, 14);
			this.m_lblEventName.TabIndex = 17;
			this.m_lblEventName.Text = "Name";
			// 
			// lblEventName
			// 
			this.lblEventName.AutoSize = true;
			this.lblEventName.Location = new System.Drawing.Point(24, 27);
			this.lblEventName.Name = "lblEventName";
			this.lblEventName.Size = new System.Drawing.Size(70, 14);
			this.lblEventName.TabIndex = 13;
			this.lblEventName.Text = "事件名称:";
			// 
			// m_grbPress
			// 
			this.m_grbPress.Controls.Add(this.m_txtPressOperateTime);
			this.m_grbPress.Controls.Add(this.m_txtPressValue);
			this.m_grbPress.Controls.Add(this.lblPressValue);
			this.m_grbPress.Controls.Add(this.lblOperateTime3);
			this.m_grbPress.Controls.Add(this.m_lblPressName);
			this.m_grbPress.Controls.Add(this.lblPressName);
			this.m_grbPress.Location = new System.Drawing.Point(-8, -16);
			this.m_grbPress.Name = "m_grbPress";
			this.m_grbPress.Size = new System.Drawing.Size(496, 224);
			this.m_grbPress.TabIndex = 5;
			this.m_grbPress.TabStop = false;
			this.m_grbPress.Visible = false;
			// 
			// m_txtPressOperateTime
			// 
			this.m_txtPressOperateTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtPressOperateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtPressOperateTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtPressOperateTime.ForeColor = System.Drawing.Color.White;
			this.m_txtPressOperateTime.Location = new System.Drawing.Point(112, 160);
			this.m_txtPressOperateTime.Name = "m_txtPressOperateTime";
			this.m_txtPressOperateTime.Size = new System.Drawing.Size(160, 26);
			this.m_txtPressOperateTime.TabIndex = 29231;
			// 
			// m_txtPressValue
			// 
			this.m_txtPressValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtPressValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtPressValue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtPressValue.ForeColor = System.Drawing.Color.White;
			this.m_txtPressValue.Location = new System.Drawing.Point(112, 96);
			this.m_txtPressValue.Name = "m_txtPressValue";
			this.m_txtPressValue.Size = new System.Drawing.Size(160, 26);
			this.m_txtPressValue.TabIndex = 29230;
			// 
			// lblPressValue
			// 
			this.lblPressValue.AutoSize = true;
			this.lblPressValue.Location = new System.Drawing.Point(16, 96);
			this.lblPressValue.Name = "lblPressValue";
			this.lblPressValue.Size = new System.Drawing.Size(70, 14);
			this.lblPressValue.TabIndex = 20;
			this.lblPressValue.Text = "压力值量:";
			// 
			// lblOperateTime3
			// 
			this.lblOperateTime3.AutoSize = true;
			this.lblOperateTime3.Location = new System.Drawing.Point(16, 168);
			this.lblOperateTime3.Name = "lblOperateTime3";
			this.lblOperateTime3.Size = new System.Drawing.Size(70, 14);
			this.lblOperateTime3.TabIndex = 19;
			this.lblOperateTime3.Text = "操作时间:";
			// 
			// m_lblPressName
			// 
			this.m_lblPressName.AutoSize = true;
			this.m_lblPressName.Location = new System.Drawing.Point(112, 24);
			this.m_lblPressName.Name = "m_lblPressName";
			this.m_lblPressName.Size = new System.Drawing.Size(35, 14);
			this.m_lblPressName.TabIndex = 17;
			this.m_lblPressName.Text = "Name";
			// 
			// lblPressName
			// 
			this.lblPressName.AutoSize = true;
			this.lblPressName.Location = new System.Drawing.Point(16, 24);
			this.lblPressName.Name = "lblPressName";
			this.lblPressName.Size = new System.Drawing.Size(70, 14);
			this.lblPressName.TabIndex = 13;
			this.lblPressName.Text = "压力名称:";
			// 
			// m_grbParameter
			// 
			this.m_grbParameter.Controls.Add(this.m_txtParameterOperateTime);
			this.m_grbParameter.Controls.Add(this.m_txtParameterValue);
			this.m_grbParameter.Controls.Add(this.lblParameterValue);
			this.m_grbParameter.Controls.Add(this.lblParameterOperateTime);
			this.m_grbParameter.Controls.Add(this.m_txtParameterName);
			this.m_grbParameter.Controls.Add(this.lblParameterName);
			this.m_grbParameter.Location = new System.Drawing.Point(-8, -16);
			this.m_grbParameter.Name = "m_grbParameter";
			this.m_grbParameter.Size = new System.Drawing.Size(488, 224);
			this.m_grbParameter.TabIndex = 6;
			this.m_grbParameter.TabStop = false;
			this.m_grbParameter.Visible = false;
			// 
			// m_txtParameterOperateTime
			// 
			this.m_txtParameterOperateTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtParameterOperateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtParameterOperateTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtParameterOperateTime.ForeColor = System.Drawing.Color.White;
			this.m_txtParameterOperateTime.Location = new System.Drawing.Point(112, 168);
			this.m_txtParameterOperateTime.Name = "m_txtParameterOperateTime";
			this.m_txtParameterOperateTime.Size = new System.Drawing.Size(160, 26);
			this.m_txtParameterOperateTime.TabIndex = 29229;
			// 
			// m_txtParameterValue
			// 
			this.m_txtParameterValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtParameterValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtParameterValue.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtParameterValue.ForeColor = System.Drawing.Color.White;
			this.m_txtParameterValue.Location = new System.Drawing.Point(112, 99);
			this.m_txtParameterValue.Name = "m_txtParameterValue";
			this.m_txtParameterValue.Size = new System.Drawing.Size(112, 26);
			this.m_txtParameterValue.TabIndex = 29228;
			// 
			// lblParameterValue
			// 
			this.lblParameterValue.AutoSize = true;
			this.lblParameterValue.Location = new System.Drawing.Point(16, 96);
			this.lblParameterValue.Name = "lblParameterValue";
			this.lblParameterValue.Size = new System.Drawing.Size(70, 14);
			this.lblParameterValue.TabIndex = 20;
			this.lblParameterValue.Text = "参数值量:";
			// 
			// lblParameterOperateTime
			// 
			this.lblParameterOperateTime.AutoSize = true;
			this.lblParameterOperateTime.Location = new System.Drawing.Point(16, 168);
			this.lblParameterOperateTime.Name = "lblParameterOperateTime";
			this.lblParameterOperateTime.Size = new System.Drawing.Size(70, 14);
			this.lblParameterOperateTime.TabIndex = 19;
			this.lblParameterOperateTime.Text = "操作时间:";
			// 
			// m_txtParameterName
			// 
			this.m_txtParameterName.AutoSize = true;
			this.m_txtParameterName.Location = new System.Drawing.Point(112, 24);
			this.m_txtParameterName.Name = "m_txtParameterName";
			this.m_txtParameterName.Size = new System.Drawing.Size(35, 14);
			this.m_txtParameterName.TabIndex = 17;
			this.m_txtParameterName.Text = "Name";
			// 
			// lblParameterName
			// 
			this.lblParameterName.AutoSize = true;
			this.lblParameterName.Location = new System.Drawing.Point(16, 24);
			this.lblParameterName.Name = "lblParameterName";
			this.lblParameterName.Size = new System.Drawing.Size(70, 14);
			this.lblParameterName.TabIndex = 13;
			this.lblParameterName.Text = "参数名称:";
			// 
			// m_grbStartDateTime
			// 
			this.m_grbStartDateTime.Controls.Add(this.m_txtStartDateTime);
			this.m_grbStartDateTime.Controls.Add(this.lblStartDateTime);
			this.m_grbStartDateTime.Location = new System.Drawing.Point(-4, -16);
			this.m_grbStartDateTime.Name = "m_grbStartDateTime";
			this.m_grbStartDateTime.Size = new System.Drawing.Size(496, 224);
			this.m_grbStartDateTime.TabIndex = 7;
			this.m_grbStartDateTime.TabStop = false;
			this.m_grbStartDateTime.Visible = false;
			// 
			// m_txtStartDateTime
			// 
			this.m_txtStartDateTime.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(52)), ((System.Byte)(113)), ((System.Byte)(152)));
			this.m_txtStartDateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_txtStartDateTime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.m_txtStartDateTime.ForeColor = System.Drawing.Color.White;
			this.m_txtStartDateTime.Location = new System.Drawing.Point(112, 88);
			this.m_txtStartDateTime.Name = "m_txtStartDateTime";
			this.m_txtStartDateTime.Size = new System.Drawing.Size(160, 26);
			this.m_txtStartDateTime.TabIndex = 29231;
			// 
			// lblStartDateTime
			// 
			this.lblStartDateTime.AutoSize = true;
			this.lblStartDateTime.Location = new System.Drawing.Point(16, 96);
			this.lblStartDateTime.Name = "lblStartDateTime";
			this.lblStartDateTime.Size = new System.Drawing.Size(70, 14);
			this.lblStartDateTime.TabIndex = 19;
			this.lblStartDateTime.Text = "开始时间:";
			// 
			// frmAnaModifyPanel
			// 
			this.AcceptButton = this.m_cmdUpdate;
			this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.m_cmdCancel;
			this.ClientSize = new System.Drawing.Size(488, 265);
			this.Controls.Add(this.m_grbGoods);
			this.Controls.Add(this.m_grbStartDateTime);
			this.Controls.Add(this.m_grbPress);
			this.Controls.Add(this.m_grbEvent);
			this.Controls.Add(this.m_grbParameter);
			this.Controls.Add(this.m_cmdCancel);
			this.Controls.Add(this.m_cmDelete);
			this.Controls.Add(this.m_cmdUpdate);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmAnaModifyPanel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "修改和删除";
			this.Load += new System.EventHandler(this.frmAnaModifyPanel_Load);
			this.m_grbGoods.ResumeLayout(false);
			this.m_grbGoods.PerformLayout();
			this.m_grbEvent.ResumeLayout(false);
			this.m_grbEvent.PerformLayout();
			this.m_grbPress.ResumeLayout(false);
			this.m_grbPress.PerformLayout();
			this.m_grbParameter.ResumeLayout(false);
			this.m_grbParameter.PerformLayout();
			this.m_grbStartDateTime.ResumeLayout(false);
			this.m_grbStartDateTime.PerformLayout();
			this.ResumeLayout(false);

        }
        #endregion

    }
}
