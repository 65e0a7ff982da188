/*
 * Pre-operation examination form for one inpatient stay and operation date. It loads a saved
 * record through a query service, shows it across six tabs, and saves it back through a save
 * service. InitObject wraps the designer controls in clsCheckListValue and clsTextLabelCollection
 * objects, and each section travels as one string through their GetValue and SetValue calls. The
 * four radio groups are packed into one semicolon-separated string by m_strGetOtherValue and
 * unpacked by m_mthSetOtherValue. The constructor must run InitializeComponent, InitObject and
 * Open in that order, and ToShowDialog snapshots the current values so Cancel can put them back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
	/// <summary>
	/// frmExamineBeforeOperation 的摘要说明。
	/// </summary>
	public class frmExamineBeforeOperation : System.Windows.Forms.Form
	{
		#region -----成员------
        /// <summary>
        ///  心血管选择框架
        /// </summary>
        private clsCheckListValue m_objHeart;
        /// <summary>
        ///  呼吸与气道选择框架
        /// </summary>
        private clsCheckListValue m_objBreath;
        /// <summary>
        ///  内脏与血液选择框架
        /// </summary>
        private clsCheckListValue m_objEntrails;
        /// <summary>
        /// 内分泌选择框架
        /// </summary>
        private clsCheckListValue m_objIncretion;
        /// <summary>
        ///  神经系统选择框架
        /// </summary>
        private clsCheckListValue m_objNerve;
        /// <summary>
        /// 生化检查 1
        /// </summary>
        private string[] m_strBiochemistry1 = new string[]
            {
                "WBC",
                "RBC", 
                "HGB", 
                "HCT", 
                "PLT", 
                "GPT", 
                "GPT", 
                "TP", 
                "ALB", 
                "GLD",
                "BLN", 
                "CRE"
            };
        /// <summary>
        /// 生化检查 2
        /// </summary>
        private string[] m_strBiochemistry2 = new string[]
            {
                "CO2-CP", 
                "GLU", 
                "K+", 
                "Na+", 
                "CI-", 
                "CA++", 
                "HbsAg", 
                "HbeAg", 
                "尿比重", 
                "尿蛋白", 
                "尿糖"
            };
        /// <summary>
        /// 生化检查 3
        /// </summary>
        private string[] m_strBiochemistry_New = new string[]
            {
                "生化检查"
            };
        /// <summary>
        /// 生化检查选择框架 1
        /// </summary>
        private clsTextLabelCollection m_objBiochemistry1;
        /// <summary>
        /// 生化检查选择框架 2
        /// </summary>
        private clsTextLabelCollection m_objBiochemistry2;
        /// <summary>
        /// 生化检查选择框架 3
        /// </summary>
        private clsTextLabelCollection m_objBiochemistry_New;
        /// <summary>
        /// 血气 1
        /// </summary>
        private string[] m_strVigour = new string[]
            {
                "PH",
                "HCO3-", 
                "PCO2", 
                "BE", 
                "PO2", 
                "SaO2"
            };
        /// <summary>
        /// 血气 2
        /// </summary>
        private string[] m_strVigour_New = new string[]
            {
                "血气"
            };
        /// <summary>
        /// 血气选择框架
        /// </summary>
        private clsTextLabelCollection m_objVigour;
        /// <summary>
        /// 血气选择框架2
        /// </summary>
        private clsTextLabelCollection m_objVigour_New;
        /// <summary>
        /// 概况框架
        /// </summary>
        private clsTextLabelCollection m_objGeneral;
        /// <summary>
        /// 物理检查框架
        /// </summary>
        private clsTextLabelCollection m_objPhysics;
        /// <summary>
        /// 住院ID
        /// </summary>
        private string m_strInpatientID;
        /// <summary>
        /// 入院日期
        /// </summary>
        private DateTime m_dtInPatientDate;
        /// <summary>
        /// 手术日期
        /// </summary>
        private DateTime m_dtOpenDate;
        #endregion

		/// <summary>
		/// Fills the whole client area and holds the six section pages. The SetChildIndex calls at
		/// the end of InitializeComponent place the four buttons in front of it.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Gates the drinking-degree radios m_rdo021 to m_rdo023. m_evtCheckedChanged enables them
		/// only while this box is checked, and m_strGetOtherValue writes 0 for that slot while it
		/// is unchecked.
		/// </summary>
		private System.Windows.Forms.CheckBox m_chk020;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Placed at almost the same spot as m_cmdOk, and m_cmdClose likewise shares a spot with
		/// m_cmdCancel.
		/// </summary>
		private PinkieControls.ButtonXP m_cmdSave;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Read and written only through m_objEntrails. The same holds for m_clbNerve,
		/// m_clbIncretion, m_clbHeart and m_clbBreath and their clsCheckListValue wrappers, all
		/// built in InitObject.
		/// </summary>
		private System.Windows.Forms.CheckedListBox m_clbEntrails;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.CheckedListBox m_clbNerve;
		private System.Windows.Forms.CheckedListBox m_clbIncretion;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckedListBox m_clbHeart;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckedListBox m_clbBreath;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// The nutrition group. Its array order in m_strGetOtherValue and m_mthSetOtherValue (011,
		/// 012, 013) gives the stored codes 1, 2 and 3.
		/// </summary>
		private System.Windows.Forms.RadioButton m_rdo013;
		private System.Windows.Forms.RadioButton m_rdo012;
		private System.Windows.Forms.RadioButton m_rdo011;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton m_rdo003;
		private System.Windows.Forms.RadioButton m_rdo002;
		/// <summary>
		/// The consciousness group, coded 1 to 3 in the order 001, 002, 003 in the second slot of
		/// the packed string's arrays.
		/// </summary>
		private System.Windows.Forms.RadioButton m_rdo001;
		private System.Windows.Forms.RadioButton m_rdo022;
		private System.Windows.Forms.RadioButton m_rdo021;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label m_lbl002;
		private System.Windows.Forms.Label m_lbl003;
		private System.Windows.Forms.Label m_lbl004;
		private System.Windows.Forms.Label m_lbl001;
		private System.Windows.Forms.Label m_lbl013;
		private System.Windows.Forms.Label m_lbl014;
		private System.Windows.Forms.Label m_lbl015;
		private System.Windows.Forms.Label m_lbl016;
		private System.Windows.Forms.Label m_lbl017;
		private System.Windows.Forms.Label m_lbl018;
		private System.Windows.Forms.Label m_lbl019;
		private System.Windows.Forms.Label m_lbl012;
		private System.Windows.Forms.Label m_lbl011;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.Label m_lbl021;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Gates the smoking-degree radios m_rdo031 to m_rdo033, in the same way m_chk020 gates the
        /// drinking group.
        /// </summary>
        private System.Windows.Forms.CheckBox m_chk030;
        private System.Windows.Forms.RadioButton m_rdo023;
        private System.Windows.Forms.RadioButton m_rdo032;
        private System.Windows.Forms.RadioButton m_rdo031;
        /// <summary>
        /// Stays null unless a component registers with it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.RadioButton m_rdo033;
        /// <summary>
        /// m_txt001 to m_txt004 and m_txt021 make up m_objGeneral, in that array order, so the
        /// general-section string spans two tabs.
        /// </summary>
        private jalmeDor.Base.Control.ctlRichTextBox m_txt001;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt002;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt003;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt004;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt021;
        /// <summary>
        /// m_objPhysics pairs these boxes in the order 011 to 018 and then 019, not in their
        /// declaration order.
        /// </summary>
        private jalmeDor.Base.Control.ctlRichTextBox m_txt011;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt012;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt013;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt014;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt019;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt015;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt016;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt017;
        private jalmeDor.Base.Control.ctlRichTextBox m_txt018;
        private PinkieControls.ButtonXP m_cmdClose;
        private PinkieControls.ButtonXP m_cmdOk;
        private PinkieControls.ButtonXP m_cmdCancel;
        /// <summary>
        /// Shared by two wrappers: m_objBiochemistry_New and m_objBiochemistry1 both hold it, and
        /// ctlRichTextBox2 is held by both m_objVigour_New and m_objBiochemistry2.
        /// </summary>
        private jalmeDor.Base.Control.ctlRichTextBox ctlRichTextBox1;        
        private jalmeDor.Base.Control.ctlRichTextBox ctlRichTextBox2;
        /// <summary>
        /// Read and written directly by GetValue and SetValue in Save, m_mthShowData and
        /// GetOldValue, with no wrapper object.
        /// </summary>
        private jalmeDor.Ana.Control.Gui.clsToothControl m_objTooth;
        /// <summary>
        /// Paired with ctlRichTextBox2 in m_objBiochemistry2, while label6 is paired with
        /// ctlRichTextBox1 in m_objBiochemistry1.
        /// </summary>
        private Label label11;
        private Label label6;

		#region -----构造 & 析构------
		/// <summary>
		/// The three arguments are the key of the record that Open loads and that the private Save
		/// writes back.
		/// </summary>
		public frmExamineBeforeOperation(string strInPatientID,DateTime dtInPatientDate,DateTime dtOpenDate)
		{
			// Stored before InitializeComponent because Open, called later in this constructor,
			// needs them to query the record.
			m_strInpatientID = strInPatientID;
			m_dtInPatientDate = dtInPatientDate;
			m_dtOpenDate = dtOpenDate;

			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			//初始化对象
            this.InitObject();
            // Must follow InitObject, because Open fills the controls through the wrapper objects
            // that InitObject creates.
            this.Open();

            // Called directly because CheckedChanged fires only when Checked actually changes. If
            // Open leaves a gate box unchecked, no event fires, and without this call its radios
            // would stay enabled.
            this.m_evtCheckedChanged(this.m_chk020, null);
            this.m_evtCheckedChanged(this.m_chk030, null);
		}
		#endregion

		#region -----InitObject------
        /// <summary>
        /// 初始化对象
        /// </summary>
        /// <returns></returns>
        private void InitObject()
        {
            //心血管
            this.m_objHeart = new clsCheckListValue(this.m_clbHeart);
            //呼吸与气道
            this.m_objBreath = new clsCheckListValue(this.m_clbBreath);
            //内脏与血液
            this.m_objEntrails = new clsCheckListValue(this.m_clbEntrails);
            //内分泌
            this.m_objIncretion = new clsCheckListValue(this.m_clbIncretion);
            //神经系统
            this.m_objNerve = new clsCheckListValue(this.m_clbNerve);

            //生化检查
            this.m_objBiochemistry_New = new clsTextLabelCollection(new clsTextLabel[]
																		   {
																			   new clsTextLabel(this.m_lbl001,this.ctlRichTextBox1)
																		   });
            //血气
            this.m_objVigour_New = new clsTextLabelCollection(new clsTextLabel[]
																		 {
																			 new clsTextLabel(this.m_lbl001,this.ctlRichTextBox2)
																		 });

            //概况
            this.m_objGeneral = new clsTextLabelCollection(new clsTextLabel[]
            {
                new clsTextLabel(this.m_lbl001,this.m_txt001),
                new clsTextLabel(this.m_lbl001,this.m_txt002),
                new clsTextLabel(this.m_lbl001,this.m_txt003),
                new clsTextLabel(this.m_lbl001,this.m_txt004),
                new clsTextLabel(this.m_lbl001,this.m_txt021)
            });
            //物理检查
            this.m_objPhysics = new clsTextLabelCollection(new clsTextLabel[]
			{
			    new clsTextLabel(this.m_lbl001,this.m_txt011),
			    new clsTextLabel(this.m_lbl001,this.m_txt012),
			    new clsTextLabel(this.m_lbl001,this.m_txt013),
			    new clsTextLabel(this.m_lbl001,this.m_txt014),
                new clsTextLabel(this.m_lbl001,this.m_txt015),
                new clsTextLabel(this.m_lbl001,this.m_txt016),
			    new clsTextLabel(this.m_lbl001,this.m_txt017),
			    new clsTextLabel(this.m_lbl001,this.m_txt018),
			    new clsTextLabel(this.m_lbl001,this.m_txt019)
			});

            //生化检查 1
            this.m_objBiochemistry1 = new clsTextLabelCollection(new clsTextLabel[]
																	{
																		new clsTextLabel(this.label6,this.ctlRichTextBox1)
																	});
            //生化检查 2
            this.m_objBiochemistry2 = new clsTextLabelCollection(new clsTextLabel[]
																	{
																		new clsTextLabel(this.label11,this.ctlRichTextBox2)
																	});
        }
		#endregion

		#region -----ToInt------
        /// <summary>
        /// 将strValue的值转化成int类型
        /// </summary>
        /// <returns></returns>
        private int ToInt(string strValue)
        {
            // Turns any text into a code. For null, Convert.ToInt32 returns 0, and a format or
            // overflow error is caught and also mapped to 0, so bad input clears a radio group
            // instead of throwing.
            try
            {
                return Convert.ToInt32(strValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }
		#endregion
		#region -----m_strGetSelected------
		/// <summary>
		/// 取得术后评般分级的值
		/// </summary>
		/// <returns></returns>
		private string m_strGetSelected(RadioButton[] objArr)
		{
			// A null array yields "0", the same code as "nothing selected".
			if(objArr == null)
				return "0";
			// Returns the one-based position of the first checked radio. For example, with
			// {m_rdo001, m_rdo002, m_rdo003} and only m_rdo002 checked, i is 1 and the result is
			// "2".
			for(int i = 0; i<objArr.Length; i++)
			{
				if(objArr[i].Checked == true)
					return Convert.ToString(i+1).Trim();
			}
			// No checked radio gives "0", which m_mthSetSelected turns back into all unchecked.
			return "0";
		}
		#endregion
		#region -----m_strSetSelected------
		/// <summary>
		/// The inverse of m_strGetSelected: code n checks the n-th radio and unchecks the rest.
		/// </summary>
		private void m_mthSetSelected(RadioButton[] objArr,string strValue)
		{
			// Non-numeric text becomes 0 here, so it unchecks the whole group.
			int p_intValue = ToInt(strValue);
			for(int i = 0; i<objArr.Length; i++)
			{
				// With strValue "3", only index 2 matches. With "0" or "7", no index matches, so
				// every radio ends unchecked.
				objArr[i].Checked = (i+1==p_intValue);
			}
		}
		#endregion
		#region -----m_strGetOtherValue------
		/// <summary>
		/// 取得其它栏的值
		/// </summary>
		/// <returns></returns>
		private string m_strGetOtherValue()
		{
			// Builds four semicolon-terminated codes in the order consciousness, nutrition,
			// drinking, smoking. For example, m_rdo002 and m_rdo011 checked, m_chk020 unchecked,
			// and m_chk030 checked with m_rdo033 gives "2;1;0;3;".
			string p_strValue = "";
			p_strValue += this.m_strGetSelected(new RadioButton[]{this.m_rdo001,this.m_rdo002,this.m_rdo003}) + ";";
			p_strValue += this.m_strGetSelected(new RadioButton[]{this.m_rdo011,this.m_rdo012,this.m_rdo013}) + ";";
            // An unchecked gate writes 0 whatever its radios still show, so a hidden choice is
            // never saved.
            if(this.m_chk020.Checked == false)
                p_strValue += "0;";
            else
			    p_strValue += this.m_strGetSelected(new RadioButton[]{this.m_rdo021,this.m_rdo022,this.m_rdo023}) + ";";
            if(this.m_chk030.Checked == false)
                p_strValue += "0;";
            else
			    p_strValue += this.m_strGetSelected(new RadioButton[]{this.m_rdo031,this.m_rdo032,this.m_rdo033}) + ";";
			// The trailing semicolon makes Split in m_mthSetOtherValue return five parts, and only
			// the first four are read.
			return p_strValue;
		}
		#endregion

        #region -----m_evtCheckedChanged------
        /// <summary>
        /// 改变
        /// </summary>
        /// <returns></returns>
        private void m_evtCheckedChanged(object sender, EventArgs e)
        {
            // Wired to CheckedChanged of both gate boxes in InitializeComponent. Any other sender
            // is ignored.
            if (sender == this.m_chk020)
            {
                // The three radios follow the box, enabled exactly while it is checked.
                this.m_rdo021.Enabled = this.m_chk020.Checked;
                this.m_rdo022.Enabled = this.m_chk020.Checked;
                this.m_rdo023.Enabled = this.m_chk020.Checked;
            }
            else if (sender == this.m_chk030)
            {
                this.m_rdo031.Enabled = this.m_chk030.Checked;
                this.m_rdo032.Enabled = this.m_chk030.Checked;
                this.m_rdo033.Enabled = this.m_chk030.Checked;
            }
        }
        #endregion

        #region -----m_mthClearOtherValue------
        /// <summary>
        /// 清除其它栏的值
        /// </summary>
        /// <returns></returns>
        private void m_mthClearOtherValue()
        {
            // Goes through m_mthSetOtherValue, so the gate boxes also end unchecked and their
            // radios disabled.
            this.m_mthSetOtherValue("0;0;0;0");
        }
        #endregion
        #region -----m_mthSetOtherValue------
        /// <summary>
        /// 设置其它栏的值
        /// </summary>
        /// <returns></returns>
        private void m_mthSetOtherValue(string strValue)
        {
            // For example, "2;1;0;3;" splits into "2", "1", "0", "3" and "".
            string[] arrValue = strValue.Split(new char[]{';'});
            // Fewer than four parts, as from an empty or null-free short string such as "" (one
            // part), resets every group through m_mthClearOtherValue. "0;0;0;0" always has four
            // parts, so that call ends there.
            if(arrValue == null || arrValue.Length < 4)
            {
                m_mthClearOtherValue();
                return ;
            }
            m_mthSetSelected(new RadioButton[]{this.m_rdo001,this.m_rdo002,this.m_rdo003},arrValue[0]);
            m_mthSetSelected(new RadioButton[]{this.m_rdo011,this.m_rdo012,this.m_rdo013},arrValue[1]);
            // Only the exact code "0", after trimming, unchecks the gate. Any other text checks
            // it, so "5" checks m_chk020 but selects no radio.
            if(arrValue[2].Trim() == "0")
            {
                // When this changes Checked, CheckedChanged runs m_evtCheckedChanged, so the
                // radios' enabled state follows the loaded value.
                m_chk020.Checked = false;
                m_mthSetSelected(new RadioButton[] { m_rdo021, m_rdo022, m_rdo023 }, "0");
            }
            else
            {
                m_chk020.Checked = true;
                m_mthSetSelected(new RadioButton[] { m_rdo021, m_rdo022, m_rdo023 }, arrValue[2]);
            }
            if(arrValue[3].Trim() == "0")
            {
                m_chk030.Checked = false;
                m_mthSetSelected(new RadioButton[] { m_rdo031, m_rdo032, m_rdo033 }, "0");
            }
            else
            {
                m_chk030.Checked = true;
                m_mthSetSelected(new RadioButton[] { m_rdo031, m_rdo032, m_rdo033 }, arrValue[3]);
            }
        }
        #endregion
        #region -----m_lngSaveData------
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        private long m_lngSaveData(string strInPatientID, DateTime dtInPatientDate,DateTime dtOpenDate, DateTime dtModifyDate, string strGeneral,string strHeart, string strBreath, string strEntrails, string strIncretion, string strNerve,string strPhysics, string strTooth, string strOther,string strBiochemistry_New,string strVigour_New)
        {
            // Any exception in creating the proxy or calling the service is turned into a result
            // of 0.
            try
            {
                Inf_clsExamineBeforOperationSvc p_objInf_clsExamineBeforOperationSvc =
                  clsServiceProxyFactory.Create<Inf_clsExamineBeforOperationSvc>();

                // The hjalriria ID comes from global state, not from the caller. Save and load must
                // use the same hjalriria to address the same record.
                return p_objInf_clsExamineBeforOperationSvc.m_lngSaveExamineData(strInPatientID, dtInPatientDate, dtOpenDate, dtModifyDate, strGeneral, strHeart, strBreath, strEntrails,
                                            strIncretion, strNerve, strPhysics, strTooth, strOther, strBiochemistry_New, strVigour_New, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception)
            {
                // Save treats any result that is not positive as failure, so this makes exceptions
                // show up as the failure message.
                return 0;
            }
        }
        #endregion
        #region -----m_lngGetData------
        /// <summary>
        /// 读取数据
        /// </summary>
        /// <returns></returns>
        private long m_lngGetData(string strInPatientID, DateTime dtInPatientDate,DateTime dtOpenDate, out string strGeneral, out string strHeart, out string strBreath, out string strEntrails, out string strIncretion, out string strNerve, out string strPhysics, out string strTooth, out string strOther,out string strBiochemistry_New,out string strVigour_New, out string p_strBiochemistry1, out string p_strBiochemistry2)
        {
            // Exceptions from proxy creation or the query are not caught here; they pass through
            // Open to its caller.
            Inf_clsExamineBeforOperationQuerySvc p_objInf_clsExamineBeforOperationQuerySvc =
                   clsServiceProxyFactory.Create<Inf_clsExamineBeforOperationQuerySvc>();

            // Passes the same hjalriria value as m_lngSaveData, so a load finds what a save wrote.
            // It also returns two extra strings used as fallbacks for the two rich text boxes.
            return p_objInf_clsExamineBeforOperationQuerySvc.m_lngGetExamineData(strInPatientID, dtInPatientDate,
                                        dtOpenDate,
                                        out strGeneral,
                                        out strHeart,
                                        out strBreath,
                                        out strEntrails,
                                        out strIncretion,
                                        out strNerve,
                                        out strPhysics,
                                        out strTooth,
                                        out strOther,
                                        out strBiochemistry_New,
                                        out strVigour_New,
                                        out p_strBiochemistry1,
                                        out p_strBiochemistry2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion
		#region -----Save------
		/// <summary>
		/// 保存数据
		/// </summary>
		/// <returns></returns>
		private void Save()
		{
			// A null or blank patient ID stops the save before any service call and only shows a
			// message.
			if(this.m_strInpatientID == null || this.m_strInpatientID.Trim() == "")
				MessageBox.Show("请指定病人!");
			else
				if(Save(this.m_strInpatientID,this.m_dtInPatientDate,this.m_dtOpenDate))
					MessageBox.Show("保存成功!");
				else
					MessageBox.Show("保存失败!");
		}

		/// <summary>
		/// Public, so a caller can save the current control contents under any key, not only the
		/// one given to the constructor.
		/// </summary>
		public bool Save(string strInPatientID,DateTime dtInPatientDate,DateTime dtOpenDate)
		{
			// Each section is read from its wrapper at the moment of saving, so unsaved edits in
			// all tabs are included.
			string strGeneral = this.m_objGeneral.GetValue();
			string strHeart = this.m_objHeart.GetValue();
			string strBreath = this.m_objBreath.GetValue();
			string strEntrails = this.m_objEntrails.GetValue();
			string strIncretion = this.m_objIncretion.GetValue();
			string strNerve = this.m_objNerve.GetValue();
			string strPhysics = this.m_objPhysics.GetValue();
			string strBiochemistry_New = this.m_objBiochemistry_New.GetValue();
			string strVigour_New = this.m_objVigour_New.GetValue();

			// The tooth control returns its own string, with no wrapper object.
			string strTooth = this.m_objTooth.GetValue();
            string strOther = this.m_strGetOtherValue();
            // The modify date is the local clock at save time, not any of the stored dates.
            long lngRes = this.m_lngSaveData(strInPatientID, dtInPatientDate,dtOpenDate,
                                                                DateTime.Now,
                                                                strGeneral,
                                                                strHeart,
                                                                strBreath,
                                                                strEntrails,
                                                                strIncretion,
                                                                strNerve,
                                                                strPhysics,
                                                                strTooth,
                                                                strOther,
                                                                strBiochemistry_New,
                                                                strVigour_New);
            // Only a positive service result counts as success. Zero, including the value returned
            // from a caught exception, is failure.
            if (lngRes > 0)
                return true;
            else
                return false;
		}
		#endregion
		#region -----Open------
		/// <summary>
		/// Loads the record for the constructor's key into the controls. It runs only once, from
		/// the constructor.
		/// </summary>
		private void Open()
		{
            // These are assigned only in the else branch, by the out arguments.
            string strGeneral, strHeart, strBreath, strEntrails, strIncretion, strNerve, strPhysics, strTooth, strOther, strBiochemistry_New, strVigour_New;
            string p_strBiochemistry1 = null;
            string p_strBiochemistry2 = null;
            // With no patient ID, every section is shown empty. The empty other-value string then
            // resets all radio groups to 0 through m_mthSetOtherValue.
            if (m_strInpatientID == null || m_strInpatientID.Trim() == "")
            {
                m_mthShowData("", "", "", "", "", "", "", "", "", "", "", "", "");
            }
            else
            {
                // The out strings are shown as returned; lngRes is not examined.
                long lngRes = m_lngGetData(m_strInpatientID, m_dtInPatientDate, m_dtOpenDate,
                                                                      out strGeneral,
                                                                      out strHeart,
                                                                      out strBreath,
                                                                      out strEntrails,
                                                                      out strIncretion,
                                                                      out strNerve,
                                                                      out strPhysics,
                                                                      out strTooth,
                                                                      out strOther,
                                                                      out strBiochemistry_New,
                                                                      out strVigour_New,
                                                                      out p_strBiochemistry1,
                                                                      out p_strBiochemistry2);
                // The argument order matches m_mthShowData, with tooth before other and the two
                // fallback strings last.
                m_mthShowData(strGeneral, strHeart, strBreath, strEntrails, strIncretion, strNerve, strPhysics, strTooth, strOther, strBiochemistry_New, strVigour_New, p_strBiochemistry1, p_strBiochemistry2);
            }
		}

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="strGeneral"></param>
        /// <param name="strHeart"></param>
        /// <param name="strBreath"></param>
        /// <param name="strEntrails"></param>
        /// <param name="strIncretion"></param>
        /// <param name="strNerve"></param>
        /// <param name="strPhysics"></param>
        /// <param name="strTooth"></param>
        /// <param name="strOther"></param>
        /// <param name="strBiochemistry_New"></param>
        /// <param name="strVigour_New"></param>
        private void m_mthShowData(string strGeneral,
                                   string strHeart,
                                   string strBreath,
                                   string strEntrails,
                                   string strIncretion,
                                   string strNerve,
                                   string strPhysics,
                                   string strTooth,
                                   string strOther,
                                   string strBiochemistry_New,
                                   string strVigour_New,
                                   string m_strCheckout1,
                                   string m_strCheckout2)
        {
            // Clears the first general box before m_objGeneral refills it.
            this.m_txt001.Text = "";
            // Writes each section in turn. A wrapper given null or "" gets that value as is.
            this.m_objGeneral.SetValue(strGeneral);
            this.m_objHeart.SetValue(strHeart);
            this.m_objBreath.SetValue(strBreath);
            this.m_objEntrails.SetValue(strEntrails);
            this.m_objIncretion.SetValue(strIncretion);
            this.m_objNerve.SetValue(strNerve);
            this.m_objPhysics.SetValue(strPhysics);
            this.m_objBiochemistry_New.SetValue(strBiochemistry_New);
            this.m_objVigour_New.SetValue(strVigour_New);

            // Tooth is written before the radio groups, and each section is independent of the
            // others.
            this.m_objTooth.SetValue(strTooth);
            // Also sets both gate boxes, which raises CheckedChanged and updates the radios'
            // enabled state.
            this.m_mthSetOtherValue(strOther);

            // m_objBiochemistry1 and m_objBiochemistry2 wrap the same rich text boxes as
            // m_objBiochemistry_New and m_objVigour_New. These two calls run last and only fill
            // a box whose newer value is empty.
            if (string.IsNullOrEmpty(strBiochemistry_New))
                this.m_objBiochemistry1.SetValue(m_strCheckout1);
            // IsNullOrEmpty treats null and "" alike, so a record with no newer blood-gas text
            // falls back to m_strCheckout2.
            if (string.IsNullOrEmpty(strVigour_New))
                this.m_objBiochemistry2.SetValue(m_strCheckout2);
        }

		#endregion

		#region -----事件------
		/// <summary>
		/// Saving and closing are a single step here.
		/// </summary>
		private void m_cmdSave_Click(object sender, System.EventArgs e)
		{
			// A modal message box reports the outcome first, so the form closes only after the
			// user dismisses it.
			this.Save();
            // Closes whether the save succeeded or not.
            this.Close();
		}

        /// <summary>
        /// Closes without saving and without restoring the snapshot taken by ToShowDialog.
        /// </summary>
        private void m_cmdClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passes null arguments, which m_cmdSave_Click never reads.
        /// </summary>
        private void m_cmdOk_Click(object sender, System.EventArgs e)
        {
            // Runs the Save button's path: validation, save, message, close.
            this.m_cmdSave_Click(null, null);
            this.Close();
        }

        /// <summary>
        /// Undoes edits made since ToShowDialog by writing the snapshot back into the controls.
        /// </summary>
        private void m_cmdCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
            // Runs after Close. A form shown with ShowDialog is hidden rather than disposed when
            // it closes, so its controls can still be refilled for the next showing.
            this.ResetOldValue();
        }
		#endregion

        #region -----ToShowDialog------
        /// <summary>
        /// 显示
        /// </summary>
        /// <returns></returns>
        public void ToShowDialog()
        {
            // The snapshot must be taken before ShowDialog, which blocks until the form closes, so
            // Cancel has the pre-edit values.
            GetOldValue();
            // Blocks until one of the buttons closes the form.
            this.ShowDialog();
        }
        #endregion

		#region -----GetOldValue------
		/// <summary>
		/// These hold the snapshot from GetOldValue and stay null until ToShowDialog runs. A Cancel
		/// without a snapshot would pass nulls to m_mthShowData.
		/// </summary>
		private string m_Old_strGeneral = null;
		private string m_Old_strHeart = null;
		private string m_Old_strBreath = null;
		private string m_Old_strEntrails = null;
		private string m_Old_strIncretion = null;
		private string m_Old_strNerve = null;
		private string m_Old_strPhysics = null;
        private string m_Old_strBiochemistry_New = null;
        private string m_Old_strVigour_New = null;
		private string m_Old_strTooth = null;
		private string m_Old_strOther = null;

		/// <summary>
		/// 取得当前值
		/// </summary>
		/// <returns></returns>
		private void GetOldValue()
		{
			// Reads each section in the same way Save does, so ResetOldValue can write back
			// exactly what Save would have stored.
			this.m_Old_strGeneral = this.m_objGeneral.GetValue();
			this.m_Old_strHeart = this.m_objHeart.GetValue();
			this.m_Old_strBreath = this.m_objBreath.GetValue();
			this.m_Old_strEntrails = this.m_objEntrails.GetValue();
			this.m_Old_strIncretion = this.m_objIncretion.GetValue();
			this.m_Old_strNerve = this.m_objNerve.GetValue();
			this.m_Old_strPhysics = this.m_objPhysics.GetValue();
			this.m_Old_strBiochemistry_New = this.m_objBiochemistry_New.GetValue();
			this.m_Old_strVigour_New = this.m_objVigour_New.GetValue();
			this.m_Old_strTooth = this.m_objTooth.GetValue();
			// The radio groups are stored in the same packed form that m_mthSetOtherValue reads
			// back.
			this.m_Old_strOther = this.m_strGetOtherValue();
			// m_objBiochemistry1 wraps ctlRichTextBox1, the same box read on the previous lines,
			// so both snapshots come from one control.
			this.m_strCheckout1 = this.m_objBiochemistry1.GetValue();
			this.m_strCheckout2 = this.m_objBiochemistry2.GetValue();
		}
		#endregion
		#region -----ResetOldValue------
		/// <summary>
		/// Filled by GetOldValue and used only by ResetOldValue as the fallback texts for the two
		/// shared rich text boxes.
		/// </summary>
		private string m_strCheckout1 = "";
		private string m_strCheckout2 = "";

		/// <summary>
		/// 还原
		/// </summary>
		/// <returns></returns>
		private void ResetOldValue()
		{
			// Replays the snapshot through m_mthShowData. If the snapshot of a shared box is
			// non-empty, the fallback is skipped.
			this.m_mthShowData(this.m_Old_strGeneral,this.m_Old_strHeart,this.m_Old_strBreath,this.m_Old_strEntrails,this.m_Old_strIncretion,this.m_Old_strNerve,this.m_Old_strPhysics,this.m_Old_strTooth,this.m_Old_strOther,this.m_Old_strBiochemistry_New,this.m_Old_strVigour_New,this.m_strCheckout1,this.m_strCheckout2);
		}
		#endregion

		#region -----------
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				// Guards the case where no component ever created the container.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always runs, so the base form frees its own resources on both paths.
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExamineBeforeOperation));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_rdo033 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.m_rdo032 = new System.Windows.Forms.RadioButton();
            this.m_chk030 = new System.Windows.Forms.CheckBox();
            this.m_rdo031 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.m_rdo022 = new System.Windows.Forms.RadioButton();
            this.m_rdo021 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.m_chk020 = new System.Windows.Forms.CheckBox();
            this.m_rdo023 = new System.Windows.Forms.RadioButton();
            this.m_txt001 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_rdo013 = new System.Windows.Forms.RadioButton();
            this.m_rdo012 = new System.Windows.Forms.RadioButton();
            this.m_rdo011 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_rdo003 = new System.Windows.Forms.RadioButton();
            this.m_rdo002 = new System.Windows.Forms.RadioButton();
            this.m_rdo001 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.m_lbl002 = new System.Windows.Forms.Label();
            this.m_lbl003 = new System.Windows.Forms.Label();
            this.m_lbl004 = new System.Windows.Forms.Label();
            this.m_lbl001 = new System.Windows.Forms.Label();
            this.m_txt002 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt003 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt004 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.m_clbBreath = new System.Windows.Forms.CheckedListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.m_clbHeart = new System.Windows.Forms.CheckedListBox();
            this.m_objTooth = new jalmeDor.Ana.Control.Gui.clsToothControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.m_clbNerve = new System.Windows.Forms.CheckedListBox();
            this.m_clbIncretion = new System.Windows.Forms.CheckedListBox();
            this.m_clbEntrails = new System.Windows.Forms.CheckedListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.m_txt011 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_lbl013 = new System.Windows.Forms.Label();
            this.m_lbl014 = new System.Windows.Forms.Label();
            this.m_lbl015 = new System.Windows.Forms.Label();
            this.m_lbl016 = new System.Windows.Forms.Label();
            this.m_lbl017 = new System.Windows.Forms.Label();
            this.m_lbl018 = new System.Windows.Forms.Label();
            this.m_lbl019 = new System.Windows.Forms.Label();
            this.m_lbl012 = new System.Windows.Forms.Label();
            this.m_lbl011 = new System.Windows.Forms.Label();
            this.m_txt012 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt013 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt014 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt019 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt015 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt016 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt017 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_txt018 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ctlRichTextBox2 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.ctlRichTextBox1 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.m_lbl021 = new System.Windows.Forms.Label();
            this.m_txt021 = new jalmeDor.Base.Control.ctlRichTextBox();
            this.m_cmdSave = new PinkieControls.ButtonXP();
            this.m_cmdClose = new PinkieControls.ButtonXP();
            this.m_cmdOk = new PinkieControls.ButtonXP();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_objTooth)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(772, 469);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.m_txt001);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.m_lbl002);
            this.tabPage1.Controls.Add(this.m_lbl003);
            this.tabPage1.Controls.Add(this.m_lbl004);
            this.tabPage1.Controls.Add(this.m_lbl001);
            this.tabPage1.Controls.Add(this.m_txt002);
            this.tabPage1.Controls.Add(this.m_txt003);
            this.tabPage1.Controls.Add(this.m_txt004);
            this.tabPage1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.tabPage1.ForeColor = System.Drawing.Color.Black;
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(764, 442);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "概况";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_rdo033);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.m_rdo032);
            this.groupBox4.Controls.Add(this.m_chk030);
            this.groupBox4.Controls.Add(this.m_rdo031);
            this.groupBox4.Location = new System.Drawing.Point(10, 301);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(288, 39);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            // 
            // m_rdo033
            // 
            this.m_rdo033.ForeColor = System.Drawing.Color.Black;
            this.m_rdo033.Location = new System.Drawing.Point(243, 14);
            this.m_rdo033.Name = "m_rdo033";
            this.m_rdo033.Size = new System.Drawing.Size(35, 21);
            this.m_rdo033.TabIndex = 15;
            this.m_rdo033.Text = "低";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(72, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "嗜烟程度";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_rdo032
            // 
            this.m_rdo032.ForeColor = System.Drawing.Color.Black;
            this.m_rdo032.Location = new System.Drawing.Point(190, 14);
            this.m_rdo032.Name = "m_rdo032";
            this.m_rdo032.Size = new System.Drawing.Size(35, 21);
            this.m_rdo032.TabIndex = 14;
            this.m_rdo032.Text = "中";
            // 
            // m_chk030
            // 
            this.m_chk030.ForeColor = System.Drawing.Color.Black;
            this.m_chk030.Location = new System.Drawing.Point(14, 14);
            this.m_chk030.Name = "m_chk030";
            this.m_chk030.Size = new System.Drawing.Size(48, 21);
            this.m_chk030.TabIndex = 9;
            this.m_chk030.Text = "嗜烟";
            this.m_chk030.CheckedChanged += new System.EventHandler(this.m_evtCheckedChanged);
            // 
            // m_rdo031
            // 
            this.m_rdo031.ForeColor = System.Drawing.Color.Black;
            this.m_rdo031.Location = new System.Drawing.Point(137, 14);
            this.m_rdo031.Name = "m_rdo031";
            this.m_rdo031.Size = new System.Drawing.Size(34, 21);
            this.m_rdo031.TabIndex = 13;
            this.m_rdo031.Text = "高";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.m_rdo022);
            this.groupBox3.Controls.Add(this.m_rdo021);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.m_chk020);
            this.groupBox3.Controls.Add(this.m_rdo023);
            this.groupBox3.Location = new System.Drawing.Point(10, 248);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(288, 39);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            // 
            // m_rdo022
            // 
            this.m_rdo022.ForeColor = System.Drawing.Color.Black;
            this.m_rdo022.Location = new System.Drawing.Point(190, 13);
            this.m_rdo022.Name = "m_rdo022";
            this.m_rdo022.Size = new System.Drawing.Size(35, 21);
            this.m_rdo022.TabIndex = 11;
            this.m_rdo022.Text = "中";
            // 
            // m_rdo021
            // 
            this.m_rdo021.ForeColor = System.Drawing.Color.Black;
            this.m_rdo021.Location = new System.Drawing.Point(137, 13);
            this.m_rdo021.Name = "m_rdo021";
            this.m_rdo021.Size = new System.Drawing.Size(34, 21);
            this.m_rdo021.TabIndex = 10;
            this.m_rdo021.Text = "高";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(72, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "嗜酒程度";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_chk020
            // 
            this.m_chk020.ForeColor = System.Drawing.Color.Black;
            this.m_chk020.Location = new System.Drawing.Point(14, 13);
            this.m_chk020.Name = "m_chk020";
            this.m_chk020.Size = new System.Drawing.Size(51, 21);
            this.m_chk020.TabIndex = 3;
            this.m_chk020.Text = "嗜酒";
            this.m_chk020.CheckedChanged += new System.EventHandler(this.m_evtCheckedChanged);
            // 
            // m_rdo023
            // 
            this.m_rdo023.ForeColor = System.Drawing.Color.Black;
            this.m_rdo023.Location = new System.Drawing.Point(243, 13);
            this.m_rdo023.Name = "m_rdo023";
            this.m_rdo023.Size = new System.Drawing.Size(35, 21);
            this.m_rdo023.TabIndex = 12;
            this.m_rdo023.Text = "低";
            // 
            // m_txt001
            // 
            this.m_txt001.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt001.Location = new System.Drawing.Point(10, 56);
            this.m_txt001.m_BlnIgnoreUserInfo = true;
            this.m_txt001.m_BlnPartControl = false;
            this.m_txt001.m_BlnReadOnly = false;
            this.m_txt001.m_BlnUnderLineDST = false;
            this.m_txt001.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt001.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt001.m_IntCanModifyTime = 6;
            this.m_txt001.m_IntPartControlLength = 0;
            this.m_txt001.m_IntPartControlStartIndex = 0;
            this.m_txt001.m_StrUserID = "";
            this.m_txt001.m_StrUserName = "";
            this.m_txt001.Name = "m_txt001";
            this.m_txt001.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt001.Size = new System.Drawing.Size(288, 83);
            this.m_txt001.TabIndex = 22;
            this.m_txt001.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.m_rdo013);
            this.groupBox2.Controls.Add(this.m_rdo012);
            this.groupBox2.Controls.Add(this.m_rdo011);
            this.groupBox2.Location = new System.Drawing.Point(10, 196);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(288, 38);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "营养";
            // 
            // m_rdo013
            // 
            this.m_rdo013.ForeColor = System.Drawing.Color.Black;
            this.m_rdo013.Location = new System.Drawing.Point(190, 14);
            this.m_rdo013.Name = "m_rdo013";
            this.m_rdo013.Size = new System.Drawing.Size(45, 21);
            this.m_rdo013.TabIndex = 2;
            this.m_rdo013.Text = "较差";
            // 
            // m_rdo012
            // 
            this.m_rdo012.ForeColor = System.Drawing.Color.Black;
            this.m_rdo012.Location = new System.Drawing.Point(137, 14);
            this.m_rdo012.Name = "m_rdo012";
            this.m_rdo012.Size = new System.Drawing.Size(45, 21);
            this.m_rdo012.TabIndex = 1;
            this.m_rdo012.Text = "可以 ";
            // 
            // m_rdo011
            // 
            this.m_rdo011.ForeColor = System.Drawing.Color.Black;
            this.m_rdo011.Location = new System.Drawing.Point(82, 14);
            this.m_rdo011.Name = "m_rdo011";
            this.m_rdo011.Size = new System.Drawing.Size(45, 21);
            this.m_rdo011.TabIndex = 0;
            this.m_rdo011.Text = "良好";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_rdo003);
            this.groupBox1.Controls.Add(this.m_rdo002);
            this.groupBox1.Controls.Add(this.m_rdo001);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(10, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(288, 39);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(14, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "意识";
            // 
            // m_rdo003
            // 
            this.m_rdo003.ForeColor = System.Drawing.Color.Black;
            this.m_rdo003.Location = new System.Drawing.Point(190, 14);
            this.m_rdo003.Name = "m_rdo003";
            this.m_rdo003.Size = new System.Drawing.Size(45, 21);
            this.m_rdo003.TabIndex = 5;
            this.m_rdo003.Text = "昏迷 ";
            // 
            // m_rdo002
            // 
            this.m_rdo002.ForeColor = System.Drawing.Color.Black;
            this.m_rdo002.Location = new System.Drawing.Point(137, 14);
            this.m_rdo002.Name = "m_rdo002";
            this.m_rdo002.Size = new System.Drawing.Size(45, 21);
            this.m_rdo002.TabIndex = 4;
            this.m_rdo002.Text = "朦胧";
            // 
            // m_rdo001
            // 
            this.m_rdo001.ForeColor = System.Drawing.Color.Black;
            this.m_rdo001.Location = new System.Drawing.Point(82, 14);
            this.m_rdo001.Name = "m_rdo001";
            this.m_rdo001.Size = new System.Drawing.Size(45, 21);
            this.m_rdo001.TabIndex = 3;
            this.m_rdo001.Text = "良好";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(319, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 21);
            this.label7.TabIndex = 6;
            this.label7.Text = "既往史";
            // 
            // m_lbl002
            // 
            this.m_lbl002.ForeColor = System.Drawing.Color.Black;
            this.m_lbl002.Location = new System.Drawing.Point(319, 56);
            this.m_lbl002.Name = "m_lbl002";
            this.m_lbl002.Size = new System.Drawing.Size(44, 20);
            this.m_lbl002.TabIndex = 5;
            this.m_lbl002.Text = "疾病";
            // 
            // m_lbl003
            // 
            this.m_lbl003.ForeColor = System.Drawing.Color.Black;
            this.m_lbl003.Location = new System.Drawing.Point(319, 154);
            this.m_lbl003.Name = "m_lbl003";
            this.m_lbl003.Size = new System.Drawing.Size(44, 20);
            this.m_lbl003.TabIndex = 4;
            this.m_lbl003.Text = "麻醉史";
            // 
            // m_lbl004
            // 
            this.m_lbl004.ForeColor = System.Drawing.Color.Black;
            this.m_lbl004.Location = new System.Drawing.Point(319, 259);
            this.m_lbl004.Name = "m_lbl004";
            this.m_lbl004.Size = new System.Drawing.Size(44, 20);
            this.m_lbl004.TabIndex = 3;
            this.m_lbl004.Text = "过敏史";
            // 
            // m_lbl001
            // 
            this.m_lbl001.ForeColor = System.Drawing.Color.Black;
            this.m_lbl001.Location = new System.Drawing.Point(10, 24);
            this.m_lbl001.Name = "m_lbl001";
            this.m_lbl001.Size = new System.Drawing.Size(86, 21);
            this.m_lbl001.TabIndex = 0;
            this.m_lbl001.Text = "现病史";
            // 
            // m_txt002
            // 
            this.m_txt002.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt002.Location = new System.Drawing.Point(367, 56);
            this.m_txt002.m_BlnIgnoreUserInfo = true;
            this.m_txt002.m_BlnPartControl = false;
            this.m_txt002.m_BlnReadOnly = false;
            this.m_txt002.m_BlnUnderLineDST = false;
            this.m_txt002.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt002.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt002.m_IntCanModifyTime = 6;
            this.m_txt002.m_IntPartControlLength = 0;
            this.m_txt002.m_IntPartControlStartIndex = 0;
            this.m_txt002.m_StrUserID = "";
            this.m_txt002.m_StrUserName = "";
            this.m_txt002.Name = "m_txt002";
            this.m_txt002.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt002.Size = new System.Drawing.Size(288, 83);
            this.m_txt002.TabIndex = 22;
            this.m_txt002.Text = "";
            // 
            // m_txt003
            // 
            this.m_txt003.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt003.Location = new System.Drawing.Point(367, 154);
            this.m_txt003.m_BlnIgnoreUserInfo = true;
            this.m_txt003.m_BlnPartControl = false;
            this.m_txt003.m_BlnReadOnly = false;
            this.m_txt003.m_BlnUnderLineDST = false;
            this.m_txt003.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt003.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt003.m_IntCanModifyTime = 6;
            this.m_txt003.m_IntPartControlLength = 0;
            this.m_txt003.m_IntPartControlStartIndex = 0;
            this.m_txt003.m_StrUserID = "";
            this.m_txt003.m_StrUserName = "";
            this.m_txt003.Name = "m_txt003";
            this.m_txt003.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt003.Size = new System.Drawing.Size(288, 83);
            this.m_txt003.TabIndex = 22;
            this.m_txt003.Text = "";
            // 
            // m_txt004
            // 
            this.m_txt004.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt004.Location = new System.Drawing.Point(367, 256);
            this.m_txt004.m_BlnIgnoreUserInfo = true;
            this.m_txt004.m_BlnPartControl = false;
            this.m_txt004.m_BlnReadOnly = false;
            this.m_txt004.m_BlnUnderLineDST = false;
            this.m_txt004.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt004.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt004.m_IntCanModifyTime = 6;
            this.m_txt004.m_IntPartControlLength = 0;
            this.m_txt004.m_IntPartControlStartIndex = 0;
            this.m_txt004.m_StrUserID = "";
            this.m_txt004.m_StrUserName = "";
            this.m_txt004.Name = "m_txt004";
            this.m_txt004.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt004.Size = new System.Drawing.Size(288, 83);
            this.m_txt004.TabIndex = 22;
            this.m_txt004.Text = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.m_clbBreath);
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.m_clbHeart);
            this.tabPage2.Controls.Add(this.m_objTooth);
            this.tabPage2.ForeColor = System.Drawing.Color.Black;
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(764, 442);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "心血管,呼吸道与气管";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(435, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 20);
            this.label5.TabIndex = 7;
            this.label5.Text = "牙齿情况";
            this.label5.Visible = false;
            // 
            // m_clbBreath
            // 
            this.m_clbBreath.Items.AddRange(new object[] {
            "有假牙，牙冠或牙桥",
            "不能充分张口",
            "颈强直或活动困难",
            "曾患肺炎",
            "曾患支气管炎",
            "有肺心病",
            "曾患哮喘或肺气肿",
            "曾患白喉",
            "有痰",
            "曾患下颌关节炎",
            "经常咳嗽",
            "做过肺部手术"});
            this.m_clbBreath.Location = new System.Drawing.Point(231, 52);
            this.m_clbBreath.Name = "m_clbBreath";
            this.m_clbBreath.Size = new System.Drawing.Size(202, 260);
            this.m_clbBreath.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(228, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 14);
            this.label9.TabIndex = 5;
            this.label9.Text = "呼吸与气道";
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(10, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 4;
            this.label8.Text = "心血管";
            // 
            // m_clbHeart
            // 
            this.m_clbHeart.Items.AddRange(new object[] {
            "需要锻炼与节食控制血压",
            "有非饱食消化不良",
            "近一年有昏厥现象",
            "因气短而憋醒",
            "爬楼或行走短路而气短",
            "关节肿胀",
            "有心脏杂音",
            "做过心脏手术",
            "有过心痛",
            "有过心绞痛",
            "有过抗凝药",
            "有过利尿药"});
            this.m_clbHeart.Location = new System.Drawing.Point(13, 52);
            this.m_clbHeart.Name = "m_clbHeart";
            this.m_clbHeart.Size = new System.Drawing.Size(202, 260);
            this.m_clbHeart.TabIndex = 3;
            // 
            // m_objTooth
            // 
            this.m_objTooth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_objTooth.Location = new System.Drawing.Point(438, 52);
            this.m_objTooth.Name = "m_objTooth";
            this.m_objTooth.Size = new System.Drawing.Size(272, 177);
            this.m_objTooth.TabIndex = 0;
            this.m_objTooth.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.m_clbNerve);
            this.tabPage3.Controls.Add(this.m_clbIncretion);
            this.tabPage3.Controls.Add(this.m_clbEntrails);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.ForeColor = System.Drawing.Color.Black;
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(764, 442);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "内脏血液内分泌,神经";
            // 
            // m_clbNerve
            // 
            this.m_clbNerve.ForeColor = System.Drawing.Color.Black;
            this.m_clbNerve.Items.AddRange(new object[] {
            "有过中风 ",
            "有过恶性头疼",
            "服用过抗忧郁、镇静或抗惊厥类药物",
            "诊断为震颤麻痹",
            "有过神经损伤多发性骨质硬化或其它神经损伤",
            "手臂或大脑有麻木或针刺感",
            "服用过可卡因或海洛因等"});
            this.m_clbNerve.Location = new System.Drawing.Point(343, 206);
            this.m_clbNerve.Name = "m_clbNerve";
            this.m_clbNerve.Size = new System.Drawing.Size(295, 116);
            this.m_clbNerve.TabIndex = 6;
            // 
            // m_clbIncretion
            // 
            this.m_clbIncretion.ForeColor = System.Drawing.Color.Black;
            this.m_clbIncretion.Items.AddRange(new object[] {
            "经常起夜",
            "即使不活动也脸红",
            "有糖尿病",
            "易出汗",
            "服用过淄体类激素或ACTH类药物",
            "服用过甲状腺类药物或放射形碘"});
            this.m_clbIncretion.Location = new System.Drawing.Point(343, 49);
            this.m_clbIncretion.Name = "m_clbIncretion";
            this.m_clbIncretion.Size = new System.Drawing.Size(295, 100);
            this.m_clbIncretion.TabIndex = 5;
            // 
            // m_clbEntrails
            // 
            this.m_clbEntrails.ForeColor = System.Drawing.Color.Black;
            this.m_clbEntrails.Items.AddRange(new object[] {
            "诊断为疝气",
            "曾得肝炎、黄疸、肝病或疟疾",
            "近一年有昏厥现象",
            "有胆道疾病",
            "呕血",
            "便血",
            "呕吐、恶心 ",
            "经常腹泻\t",
            "有肾脏疾病",
            "因肾脏疾病进透析治疗",
            "肾炎",
            "贫血或粒细泡缺乏",
            "有严重的出血问题",
            "凝血困难",
            "家族或嫡系亲属有出血问题"});
            this.m_clbEntrails.Location = new System.Drawing.Point(10, 49);
            this.m_clbEntrails.Name = "m_clbEntrails";
            this.m_clbEntrails.Size = new System.Drawing.Size(295, 276);
            this.m_clbEntrails.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(343, 186);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 15);
            this.label13.TabIndex = 3;
            this.label13.Text = "神经系统";
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(343, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 21);
            this.label12.TabIndex = 2;
            this.label12.Text = "内分泌";
            // 
            // label10
            // 
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 14);
            this.label10.TabIndex = 0;
            this.label10.Text = "内脏与血液";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.m_txt011);
            this.tabPage4.Controls.Add(this.m_lbl013);
            this.tabPage4.Controls.Add(this.m_lbl014);
            this.tabPage4.Controls.Add(this.m_lbl015);
            this.tabPage4.Controls.Add(this.m_lbl016);
            this.tabPage4.Controls.Add(this.m_lbl017);
            this.tabPage4.Controls.Add(this.m_lbl018);
            this.tabPage4.Controls.Add(this.m_lbl019);
            this.tabPage4.Controls.Add(this.m_lbl012);
            this.tabPage4.Controls.Add(this.m_lbl011);
            this.tabPage4.Controls.Add(this.m_txt012);
            this.tabPage4.Controls.Add(this.m_txt013);
            this.tabPage4.Controls.Add(this.m_txt014);
            this.tabPage4.Controls.Add(this.m_txt019);
            this.tabPage4.Controls.Add(this.m_txt015);
            this.tabPage4.Controls.Add(this.m_txt016);
            this.tabPage4.Controls.Add(this.m_txt017);
            this.tabPage4.Controls.Add(this.m_txt018);
            this.tabPage4.ForeColor = System.Drawing.Color.Black;
            this.tabPage4.Location = new System.Drawing.Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(764, 442);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "物理检查";
            // 
            // m_txt011
            // 
            this.m_txt011.ForeColor = System.Drawing.Color.Black;
            this.m_txt011.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt011.Location = new System.Drawing.Point(79, 32);
            this.m_txt011.m_BlnIgnoreUserInfo = true;
            this.m_txt011.m_BlnPartControl = false;
            this.m_txt011.m_BlnReadOnly = false;
            this.m_txt011.m_BlnUnderLineDST = false;
            this.m_txt011.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt011.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt011.m_IntCanModifyTime = 6;
            this.m_txt011.m_IntPartControlLength = 0;
            this.m_txt011.m_IntPartControlStartIndex = 0;
            this.m_txt011.m_StrUserID = "";
            this.m_txt011.m_StrUserName = "";
            this.m_txt011.Name = "m_txt011";
            this.m_txt011.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt011.Size = new System.Drawing.Size(247, 45);
            this.m_txt011.TabIndex = 23;
            this.m_txt011.Text = "";
            // 
            // m_lbl013
            // 
            this.m_lbl013.ForeColor = System.Drawing.Color.Black;
            this.m_lbl013.Location = new System.Drawing.Point(17, 152);
            this.m_lbl013.Name = "m_lbl013";
            this.m_lbl013.Size = new System.Drawing.Size(58, 20);
            this.m_lbl013.TabIndex = 9;
            this.m_lbl013.Text = "腹部";
            this.m_lbl013.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl014
            // 
            this.m_lbl014.ForeColor = System.Drawing.Color.Black;
            this.m_lbl014.Location = new System.Drawing.Point(17, 213);
            this.m_lbl014.Name = "m_lbl014";
            this.m_lbl014.Size = new System.Drawing.Size(58, 20);
            this.m_lbl014.TabIndex = 8;
            this.m_lbl014.Text = "四肢脊柱";
            this.m_lbl014.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl015
            // 
            this.m_lbl015.ForeColor = System.Drawing.Color.Black;
            this.m_lbl015.Location = new System.Drawing.Point(350, 32);
            this.m_lbl015.Name = "m_lbl015";
            this.m_lbl015.Size = new System.Drawing.Size(41, 20);
            this.m_lbl015.TabIndex = 7;
            this.m_lbl015.Text = "心电";
            this.m_lbl015.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl016
            // 
            this.m_lbl016.ForeColor = System.Drawing.Color.Black;
            this.m_lbl016.Location = new System.Drawing.Point(350, 92);
            this.m_lbl016.Name = "m_lbl016";
            this.m_lbl016.Size = new System.Drawing.Size(41, 20);
            this.m_lbl016.TabIndex = 6;
            this.m_lbl016.Text = "肺功";
            this.m_lbl016.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl017
            // 
            this.m_lbl017.ForeColor = System.Drawing.Color.Black;
            this.m_lbl017.Location = new System.Drawing.Point(350, 152);
            this.m_lbl017.Name = "m_lbl017";
            this.m_lbl017.Size = new System.Drawing.Size(41, 20);
            this.m_lbl017.TabIndex = 5;
            this.m_lbl017.Text = "肾功";
            this.m_lbl017.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl018
            // 
            this.m_lbl018.ForeColor = System.Drawing.Color.Black;
            this.m_lbl018.Location = new System.Drawing.Point(350, 213);
            this.m_lbl018.Name = "m_lbl018";
            this.m_lbl018.Size = new System.Drawing.Size(41, 20);
            this.m_lbl018.TabIndex = 4;
            this.m_lbl018.Text = "X线";
            this.m_lbl018.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl019
            // 
            this.m_lbl019.ForeColor = System.Drawing.Color.Black;
            this.m_lbl019.Location = new System.Drawing.Point(14, 273);
            this.m_lbl019.Name = "m_lbl019";
            this.m_lbl019.Size = new System.Drawing.Size(58, 20);
            this.m_lbl019.TabIndex = 3;
            this.m_lbl019.Text = "其它";
            this.m_lbl019.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl012
            // 
            this.m_lbl012.ForeColor = System.Drawing.Color.Black;
            this.m_lbl012.Location = new System.Drawing.Point(17, 92);
            this.m_lbl012.Name = "m_lbl012";
            this.m_lbl012.Size = new System.Drawing.Size(58, 20);
            this.m_lbl012.TabIndex = 2;
            this.m_lbl012.Text = "胸部";
            this.m_lbl012.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lbl011
            // 
            this.m_lbl011.ForeColor = System.Drawing.Color.Black;
            this.m_lbl011.Location = new System.Drawing.Point(17, 32);
            this.m_lbl011.Name = "m_lbl011";
            this.m_lbl011.Size = new System.Drawing.Size(58, 20);
            this.m_lbl011.TabIndex = 0;
            this.m_lbl011.Text = "头、颈部";
            this.m_lbl011.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_txt012
            // 
            this.m_txt012.ForeColor = System.Drawing.Color.Black;
            this.m_txt012.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt012.Location = new System.Drawing.Point(79, 91);
            this.m_txt012.m_BlnIgnoreUserInfo = true;
            this.m_txt012.m_BlnPartControl = false;
            this.m_txt012.m_BlnReadOnly = false;
            this.m_txt012.m_BlnUnderLineDST = false;
            this.m_txt012.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt012.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt012.m_IntCanModifyTime = 6;
            this.m_txt012.m_IntPartControlLength = 0;
            this.m_txt012.m_IntPartControlStartIndex = 0;
            this.m_txt012.m_StrUserID = "";
            this.m_txt012.m_StrUserName = "";
            this.m_txt012.Name = "m_txt012";
            this.m_txt012.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt012.Size = new System.Drawing.Size(247, 45);
            this.m_txt012.TabIndex = 23;
            this.m_txt012.Text = "";
            // 
            // m_txt013
            // 
            this.m_txt013.ForeColor = System.Drawing.Color.Black;
            this.m_txt013.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt013.Location = new System.Drawing.Point(79, 150);
            this.m_txt013.m_BlnIgnoreUserInfo = true;
            this.m_txt013.m_BlnPartControl = false;
            this.m_txt013.m_BlnReadOnly = false;
            this.m_txt013.m_BlnUnderLineDST = false;
            this.m_txt013.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt013.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt013.m_IntCanModifyTime = 6;
            this.m_txt013.m_IntPartControlLength = 0;
            this.m_txt013.m_IntPartControlStartIndex = 0;
            this.m_txt013.m_StrUserID = "";
            this.m_txt013.m_StrUserName = "";
            this.m_txt013.Name = "m_txt013";
            this.m_txt013.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt013.Size = new System.Drawing.Size(247, 46);
            this.m_txt013.TabIndex = 23;
            this.m_txt013.Text = "";
            // 
            // m_txt014
            // 
            this.m_txt014.ForeColor = System.Drawing.Color.Black;
            this.m_txt014.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt014.Location = new System.Drawing.Point(79, 210);
            this.m_txt014.m_BlnIgnoreUserInfo = true;
            this.m_txt014.m_BlnPartControl = false;
            this.m_txt014.m_BlnReadOnly = false;
            this.m_txt014.m_BlnUnderLineDST = false;
            this.m_txt014.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt014.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt014.m_IntCanModifyTime = 6;
            this.m_txt014.m_IntPartControlLength = 0;
            this.m_txt014.m_IntPartControlStartIndex = 0;
            this.m_txt014.m_StrUserID = "";
            this.m_txt014.m_StrUserName = "";
            this.m_txt014.Name = "m_txt014";
            this.m_txt014.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt014.Size = new System.Drawing.Size(247, 46);
            this.m_txt014.TabIndex = 23;
            this.m_txt014.Text = "";
            // 
            // m_txt019
            // 
            this.m_txt019.ForeColor = System.Drawing.Color.Black;
            this.m_txt019.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt019.Location = new System.Drawing.Point(79, 273);
            this.m_txt019.m_BlnIgnoreUserInfo = true;
            this.m_txt019.m_BlnPartControl = false;
            this.m_txt019.m_BlnReadOnly = false;
            this.m_txt019.m_BlnUnderLineDST = false;
            this.m_txt019.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt019.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt019.m_IntCanModifyTime = 6;
            this.m_txt019.m_IntPartControlLength = 0;
            this.m_txt019.m_IntPartControlStartIndex = 0;
            this.m_txt019.m_StrUserID = "";
            this.m_txt019.m_StrUserName = "";
            this.m_txt019.Name = "m_txt019";
            this.m_txt019.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt019.Size = new System.Drawing.Size(247, 45);
            this.m_txt019.TabIndex = 23;
            this.m_txt019.Text = "";
            // 
            // m_txt015
            // 
            this.m_txt015.ForeColor = System.Drawing.Color.Black;
            this.m_txt015.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt015.Location = new System.Drawing.Point(398, 32);
            this.m_txt015.m_BlnIgnoreUserInfo = true;
            this.m_txt015.m_BlnPartControl = false;
            this.m_txt015.m_BlnReadOnly = false;
            this.m_txt015.m_BlnUnderLineDST = false;
            this.m_txt015.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt015.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt015.m_IntCanModifyTime = 6;
            this.m_txt015.m_IntPartControlLength = 0;
            this.m_txt015.m_IntPartControlStartIndex = 0;
            this.m_txt015.m_StrUserID = "";
            this.m_txt015.m_StrUserName = "";
            this.m_txt015.Name = "m_txt015";
            this.m_txt015.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt015.Size = new System.Drawing.Size(247, 45);
            this.m_txt015.TabIndex = 23;
            this.m_txt015.Text = "";
            // 
            // m_txt016
            // 
            this.m_txt016.ForeColor = System.Drawing.Color.Black;
            this.m_txt016.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt016.Location = new System.Drawing.Point(398, 91);
            this.m_txt016.m_BlnIgnoreUserInfo = true;
            this.m_txt016.m_BlnPartControl = false;
            this.m_txt016.m_BlnReadOnly = false;
            this.m_txt016.m_BlnUnderLineDST = false;
            this.m_txt016.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt016.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt016.m_IntCanModifyTime = 6;
            this.m_txt016.m_IntPartControlLength = 0;
            this.m_txt016.m_IntPartControlStartIndex = 0;
            this.m_txt016.m_StrUserID = "";
            this.m_txt016.m_StrUserName = "";
            this.m_txt016.Name = "m_txt016";
            this.m_txt016.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt016.Size = new System.Drawing.Size(247, 45);
            this.m_txt016.TabIndex = 23;
            this.m_txt016.Text = "";
            // 
            // m_txt017
            // 
            this.m_txt017.ForeColor = System.Drawing.Color.Black;
            this.m_txt017.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt017.Location = new System.Drawing.Point(398, 150);
            this.m_txt017.m_BlnIgnoreUserInfo = true;
            this.m_txt017.m_BlnPartControl = false;
            this.m_txt017.m_BlnReadOnly = false;
            this.m_txt017.m_BlnUnderLineDST = false;
            this.m_txt017.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt017.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt017.m_IntCanModifyTime = 6;
            this.m_txt017.m_IntPartControlLength = 0;
            this.m_txt017.m_IntPartControlStartIndex = 0;
            this.m_txt017.m_StrUserID = "";
            this.m_txt017.m_StrUserName = "";
            this.m_txt017.Name = "m_txt017";
            this.m_txt017.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt017.Size = new System.Drawing.Size(247, 46);
            this.m_txt017.TabIndex = 23;
            this.m_txt017.Text = "";
            // 
            // m_txt018
            // 
            this.m_txt018.ForeColor = System.Drawing.Color.Black;
            this.m_txt018.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt018.Location = new System.Drawing.Point(398, 214);
            this.m_txt018.m_BlnIgnoreUserInfo = true;
            this.m_txt018.m_BlnPartControl = false;
            this.m_txt018.m_BlnReadOnly = false;
            this.m_txt018.m_BlnUnderLineDST = false;
            this.m_txt018.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt018.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt018.m_IntCanModifyTime = 6;
            this.m_txt018.m_IntPartControlLength = 0;
            this.m_txt018.m_IntPartControlStartIndex = 0;
            this.m_txt018.m_StrUserID = "";
            this.m_txt018.m_StrUserName = "";
            this.m_txt018.Name = "m_txt018";
            this.m_txt018.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt018.Size = new System.Drawing.Size(247, 45);
            this.m_txt018.TabIndex = 23;
            this.m_txt018.Text = "";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.ctlRichTextBox2);
            this.tabPage5.Controls.Add(this.label6);
            this.tabPage5.Controls.Add(this.ctlRichTextBox1);
            this.tabPage5.ForeColor = System.Drawing.Color.Black;
            this.tabPage5.Location = new System.Drawing.Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(764, 442);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "生化检查";
            // 
            // ctlRichTextBox2
            // 
            this.ctlRichTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ctlRichTextBox2.Location = new System.Drawing.Point(376, 32);
            this.ctlRichTextBox2.m_BlnIgnoreUserInfo = true;
            this.ctlRichTextBox2.m_BlnPartControl = false;
            this.ctlRichTextBox2.m_BlnReadOnly = false;
            this.ctlRichTextBox2.m_BlnUnderLineDST = false;
            this.ctlRichTextBox2.m_ClrDST = System.Drawing.Color.Red;
            this.ctlRichTextBox2.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.ctlRichTextBox2.m_IntCanModifyTime = 6;
            this.ctlRichTextBox2.m_IntPartControlLength = 0;
            this.ctlRichTextBox2.m_IntPartControlStartIndex = 0;
            this.ctlRichTextBox2.m_StrUserID = "";
            this.ctlRichTextBox2.m_StrUserName = "";
            this.ctlRichTextBox2.Name = "ctlRichTextBox2";
            this.ctlRichTextBox2.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.ctlRichTextBox2.Size = new System.Drawing.Size(313, 278);
            this.ctlRichTextBox2.TabIndex = 25;
            this.ctlRichTextBox2.Text = "";
            // 
            // ctlRichTextBox1
            // 
            this.ctlRichTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ctlRichTextBox1.Location = new System.Drawing.Point(17, 29);
            this.ctlRichTextBox1.m_BlnIgnoreUserInfo = true;
            this.ctlRichTextBox1.m_BlnPartControl = false;
            this.ctlRichTextBox1.m_BlnReadOnly = false;
            this.ctlRichTextBox1.m_BlnUnderLineDST = false;
            this.ctlRichTextBox1.m_ClrDST = System.Drawing.Color.Red;
            this.ctlRichTextBox1.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.ctlRichTextBox1.m_IntCanModifyTime = 6;
            this.ctlRichTextBox1.m_IntPartControlLength = 0;
            this.ctlRichTextBox1.m_IntPartControlStartIndex = 0;
            this.ctlRichTextBox1.m_StrUserID = "";
            this.ctlRichTextBox1.m_StrUserName = "";
            this.ctlRichTextBox1.Name = "ctlRichTextBox1";
            this.ctlRichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.ctlRichTextBox1.Size = new System.Drawing.Size(337, 322);
            this.ctlRichTextBox1.TabIndex = 24;
            this.ctlRichTextBox1.Text = "";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.m_lbl021);
            this.tabPage6.Controls.Add(this.m_txt021);
            this.tabPage6.ForeColor = System.Drawing.Color.Black;
            this.tabPage6.Location = new System.Drawing.Point(4, 23);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(764, 442);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "小结";
            // 
            // m_lbl021
            // 
            this.m_lbl021.Location = new System.Drawing.Point(34, 21);
            this.m_lbl021.Name = "m_lbl021";
            this.m_lbl021.Size = new System.Drawing.Size(65, 25);
            this.m_lbl021.TabIndex = 1;
            this.m_lbl021.Text = "小结";
            // 
            // m_txt021
            // 
            this.m_txt021.ImeMode = System.Windows.Forms.ImeMode.On;
            this.m_txt021.Location = new System.Drawing.Point(34, 56);
            this.m_txt021.m_BlnIgnoreUserInfo = true;
            this.m_txt021.m_BlnPartControl = false;
            this.m_txt021.m_BlnReadOnly = false;
            this.m_txt021.m_BlnUnderLineDST = false;
            this.m_txt021.m_ClrDST = System.Drawing.Color.Red;
            this.m_txt021.m_ClrOldPartInsertText = System.Drawing.Color.Black;
            this.m_txt021.m_IntCanModifyTime = 6;
            this.m_txt021.m_IntPartControlLength = 0;
            this.m_txt021.m_IntPartControlStartIndex = 0;
            this.m_txt021.m_StrUserID = "";
            this.m_txt021.m_StrUserName = "";
            this.m_txt021.Name = "m_txt021";
            this.m_txt021.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.m_txt021.Size = new System.Drawing.Size(611, 280);
            this.m_txt021.TabIndex = 23;
            this.m_txt021.Text = "";
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            this.m_cmdSave.DefaultScheme = true;
            this.m_cmdSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdSave.Hint = "";
            this.m_cmdSave.Location = new System.Drawing.Point(405, 371);
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdSave.Size = new System.Drawing.Size(54, 20);
            this.m_cmdSave.TabIndex = 23;
            this.m_cmdSave.Text = "保 存";
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            // 
            // m_cmdClose
            // 
            this.m_cmdClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            this.m_cmdClose.DefaultScheme = true;
            this.m_cmdClose.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdClose.Hint = "";
            this.m_cmdClose.Location = new System.Drawing.Point(562, 371);
            this.m_cmdClose.Name = "m_cmdClose";
            this.m_cmdClose.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdClose.Size = new System.Drawing.Size(55, 20);
            this.m_cmdClose.TabIndex = 23;
            this.m_cmdClose.Text = "关 闭";
            this.m_cmdClose.Click += new System.EventHandler(this.m_cmdClose_Click);
            // 
            // m_cmdOk
            // 
            this.m_cmdOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            this.m_cmdOk.DefaultScheme = true;
            this.m_cmdOk.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOk.Hint = "";
            this.m_cmdOk.Location = new System.Drawing.Point(405, 364);
            this.m_cmdOk.Name = "m_cmdOk";
            this.m_cmdOk.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOk.Size = new System.Drawing.Size(54, 28);
            this.m_cmdOk.TabIndex = 23;
            this.m_cmdOk.Text = "确 定";
            this.m_cmdOk.Click += new System.EventHandler(this.m_cmdOk_Click);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(240)))), ((int)(((byte)(246)))), ((int)(((byte)(247)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(562, 364);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(55, 28);
            this.m_cmdCancel.TabIndex = 23;
            this.m_cmdCancel.Text = "取 消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 25;
            this.label6.Text = "生化检查";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(374, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 26;
            this.label11.Text = "血气";
            // 
            // frmExamineBeforeOperation
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(772, 469);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdClose);
            this.Controls.Add(this.m_cmdOk);
            this.Controls.Add(this.m_cmdSave);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmExamineBeforeOperation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "术前检查";
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.m_cmdSave, 0);
            this.Controls.SetChildIndex(this.m_cmdOk, 0);
            this.Controls.SetChildIndex(this.m_cmdClose, 0);
            this.Controls.SetChildIndex(this.m_cmdCancel, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_objTooth)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
