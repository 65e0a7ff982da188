/*
 * A Windows Forms dialog that enters or edits one intraoperative drug entry for an anaesthesia
 * record. An entry is either a single drug with a quantity and unit, or a compound of up to three
 * drugs with a concentration per drug and a dose in ml. The user picks drugs from a category tree.
 * The two mix checkboxes choose which slot (0, 1 or 2) the next drug, concentration or dose fills,
 * and three parallel lists hold those slots. Each edit rebuilds the displayed name, and confirming
 * packs the form state into a clsAnaDrugsItemXML, which the domain object adds, modifies or
 * deletes before the parent record form's list is refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
	/// <summary>
	/// 单次术中用药窗体
	/// </summary>
	public class frmOperationAnaDrug : System.Windows.Forms.Form
	{
	    /// <summary>
	    /// Parent form. The OK, Reuse and Delete handlers cast it to frmAnaesthesiaRecord to add,
	    /// modify, remove and re-sort the drug items shown there.
	    /// </summary>
	    System.Windows.Forms.Form m_frmPartent;
	    /// <summary>
	    /// Dose in ml for each compound slot, edited by m_txtQuantityJM_TextChanged and read by
	    /// m_strGetDrugDose when the displayed name is built.
	    /// </summary>
	    private  System.Collections.Generic.List<float> m_lstfltDose = new System.Collections.Generic.List<float>();
	    System.Windows.Forms.Form m_frmAnaForm;
		// 上一次药品的Xml
		private static jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML s_objLastDrugXml = null;
		// 所修改的用药项目
        private jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo objExistItem;

        // 栏位所传过来的值(麻醉记录)
        private jalmeDor.Ana.ValueObject.clsGoodsArg m_objGoodsArg;
		// 药品名称相关
		private clsOperationAnaDrugDomain m_objDomain;
        /// <summary>
        /// Drug currently chosen in the tree. It is set by AfterSelect and by m_mthShowLastDurg,
        /// and filled in temporarily by the OK and Reuse handlers when an existing entry is edited
        /// without picking a drug.
        /// </summary>
        private jalmeDor.Ana.ValueObject.clsAnaDrugDesc m_objDrugInfo;        
		// 保存一些系统设置信息
        private jalmeDor.Ana.ValueObject.clsParamSetting m_objCollectSetting;

		/// <summary>
		/// Root nodes are categories. Their children carry a clsAnaDrugDesc in Tag, which
		/// AfterSelect casts and m_mthSeachDrugItem tests recursively.
		/// </summary>
		internal System.Windows.Forms.TreeView m_trvDrugList;


		private PinkieControls.ButtonXP m_cmdCancel;
		private PinkieControls.ButtonXP m_cmdOK;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblAnaTime;
		private PinkieControls.ButtonXP m_cmdDelete;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Compound panel. Its Visible flag is the mode switch that most handlers test, and
		/// m_mthSetPanelType keeps it the opposite of m_gpbQTY.
		/// </summary>
		internal System.Windows.Forms.GroupBox m_gpbJMY;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// With Mix1, this checkbox selects slot 2. With neither checked, slot 0 is used. The
		/// CheckedChanged handlers keep the two checkboxes exclusive.
		/// </summary>
		private System.Windows.Forms.CheckBox m_chkMix2;
		private System.Windows.Forms.CheckBox m_chkMix1;
		/// <summary>
		/// Unit of a single-drug entry. A '/' in its text switches the quantity to be multiplied by
		/// m_fltWeight.
		/// </summary>
		internal jalmeDor.Base.Control.ctlComboBox m_cboUnit;
		internal System.Windows.Forms.Label m_lblQuantity;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label m_lblGiveDrugRoute;
		internal jalmeDor.Base.Control.ctlComboBox m_cboGiveDrugRoute;


		
		internal System.Windows.Forms.GroupBox m_gpbTitle;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Concentration for the slot chosen by the mix checkboxes. KeyUp writes it into
		/// m_arlDrugChromaJMInfo, and m_mthRefreshChroma reads it back when the slot changes.
		/// </summary>
		internal System.Windows.Forms.TextBox m_txtChromaJM;
		/// <summary>
		/// Single-drug panel, shown whenever the compound panel is hidden.
		/// </summary>
		internal System.Windows.Forms.GroupBox m_gpbQTY;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		internal System.Windows.Forms.Label m_lblUnit;
		/// <summary>
		/// Compound dose in ml. Its text becomes the saved dosage, and TextChanged also stores it
		/// per slot in m_lstfltDose.
		/// </summary>
		internal System.Windows.Forms.TextBox m_txtQuantityJM;
		private System.Windows.Forms.Label m_lblToolTip;
		/// <summary>
		/// Interval is 1000 ms, so a message from m_mthShowToolTip is hidden about one second after
		/// it is shown.
		/// </summary>
		private System.Windows.Forms.Timer timToolTip;
		/// <summary>
		/// Concentration per slot, parallel to m_arlDrugInfo. Items can be strings (from
		/// m_mthInitDrug), floats (from KeyUp) or decimals (from m_mthShowLastDurg), so readers
		/// convert through ToString or Convert.ToDecimal rather than casting.
		/// </summary>
		private System.Collections.Generic.List<object> m_arlDrugChromaJMInfo = new System.Collections.Generic.List<object>();
        /// <summary>
        /// Drugs per slot as clsAnaDrugDesc. Index 0 is the base drug and indexes 1 and 2 are the
        /// mix drugs. A single-drug entry uses only index 0.
        /// </summary>
        private System.Collections.Generic.List<object> m_arlDrugInfo = new System.Collections.Generic.List<object>();
		/// <summary>
		/// Record ID copied onto the drug item before it is added or modified. It stays -1 unless
		/// the caller sets it.
		/// </summary>
		internal int m_intAnaID = -1;
		/// <summary>
		/// Multiplier applied to the typed quantity when the unit contains '/'. For example, 2 with
		/// a weight of 60 shows 120.
		/// </summary>
		public float m_fltWeight = 0;
		/// <summary>
		/// A TextBox that displays the composed drug name. Its text is validated as non-empty and
		/// saved as the item name. It is read-only unless an opened compound entry has flag "1".
		/// </summary>
		private System.Windows.Forms.TextBox m_lblDrugName;
		private System.Windows.Forms.DateTimePicker m_dtpDate;
		/// <summary>
		/// Static, so the route remembered for a local-anaesthetic drug carries over to later
		/// instances of this dialog. AfterSelect passes it to the domain's panel switch.
		/// </summary>
		private static string m_strGiveDrugRouteDefault = "";
		private System.Windows.Forms.TextBox m_txtReComendQuantity;
		private System.Windows.Forms.TextBox m_txtQuantity;
		private PinkieControls.ButtonXP m_btnReuse;
		/// <summary>
		/// Set by m_cboUnit_SelectedIndexChanged when the unit text contains '/'.
		/// </summary>
		private bool m_bolCountWeight = false;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Parameterless constructor. It sets no parent, so the OK and Reuse handlers return at
		/// once, and m_objGoodsArg stays null.
		/// </summary>
		public frmOperationAnaDrug()
		{
			InitializeComponent();
            m_objDomain = new clsOperationAnaDrugDomain(this);
		}

		/// <summary>
		/// Constructor for a new entry. The empty clsGoodsArg has no m_objAnaSingleDrugInfo, which
		/// sends the OK handler down its add path.
		/// </summary>
		public frmOperationAnaDrug(System.Windows.Forms.Form frmPartent, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting)
		{
			InitializeComponent();
			m_objDomain = new clsOperationAnaDrugDomain(this,frmPartent);
			m_frmPartent	  = frmPartent;
			m_objCollectSetting	 = p_objCollectSetting;
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();

		}

        /// <summary>
        /// Constructor for editing an existing item. The item is wrapped in a new clsGoodsArg
        /// marked Modify, so the OK handler takes its modify path.
        /// </summary>
        public frmOperationAnaDrug(System.Windows.Forms.Form frmPartent, jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo p_objDrugArg, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting, jalmeDor.Ana.ValueObject.enmRecordType p_enmRecordType)
		{
			InitializeComponent();
			m_objDomain = new clsOperationAnaDrugDomain(this,frmPartent);
			m_frmPartent	  = frmPartent;
            m_objGoodsArg = new jalmeDor.Ana.ValueObject.clsGoodsArg();

			objExistItem	  = p_objDrugArg;
			m_objCollectSetting	 = p_objCollectSetting;
			

            m_objGoodsArg.m_objAnaSingleDrugInfo = p_objDrugArg;
            m_objGoodsArg.m_enmUseThing = jalmeDor.Ana.ValueObject.enmOperateUseThing.Modify;

		}


        /// <summary>
        /// Constructor for editing from a goods argument. The item's XML is parsed into m_objTag on
        /// demand so m_mthInitDrug can read it. Flag "1" marks a compound entry and makes the name
        /// box editable.
        /// </summary>
        public frmOperationAnaDrug(System.Windows.Forms.Form frmPartent, jalmeDor.Ana.ValueObject.clsGoodsArg p_objGoodsArg, jalmeDor.Ana.ValueObject.clsParamSetting p_objCollectSetting, jalmeDor.Ana.ValueObject.enmRecordType p_enmRecordType)
        {
            InitializeComponent();
            m_objDomain = new clsOperationAnaDrugDomain(this, frmPartent);
            m_frmPartent = frmPartent;
            m_objGoodsArg = p_objGoodsArg;
            m_objCollectSetting = p_objCollectSetting;

            objExistItem = p_objGoodsArg.m_objAnaSingleDrugInfo;
            if (objExistItem.m_objTag == null) objExistItem.m_objTag = new clsAnaDrugsItemXML(objExistItem.strDescXML);
            if (((clsAnaDrugsItemXML)objExistItem.m_objTag).strFlag.Trim() == "1") m_lblDrugName.ReadOnly = false;
        }

		/// <summary>
		/// The domain loads categories, drugs, routes and units before m_mthInitDrug runs, so the
		/// route and unit text it restores can match loaded items.
		/// </summary>
		private void frmOperationAnaDrug_Load(object sender, System.EventArgs e)
		{
		    this.Location = new System.Drawing.Point(600,88);

		    m_objDomain.m_mthGetDrugCategory(); // 这是所有药品的类别
		    m_objDomain.m_mthGetDrugItemsOnCategory();
            m_objDomain.m_mthGetGiveDrugRoute();// 给药途径
            m_objDomain.m_mthGetSuggestDosageUnit(); // 给药单位
		    m_mthInitDrug(objExistItem);
		}
		
		private void m_mthInitGiveDrugRoute()
		{
		}

		/// <summary>
		/// Restores the controls from an existing item, or only the time for a new one. For a
		/// compound entry (flag "1") it rebuilds all three slot lists from the XML, giving every
		/// slot the same total dosage.
		/// </summary>
		private void m_mthInitDrug(jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo p_objAnaSingleDrug)
		{
			if (p_objAnaSingleDrug == null)
			{
				// No item means a new entry, which starts at the current system time.
				DateTime tmpDtm = clsSystemTime.m_dtmNow;
				m_dtpDate.Value = tmpDtm;
			}
			else
			{
                jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml=(jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML)p_objAnaSingleDrug.m_objTag;
		    
				if (objDrugXml==null) 
				{
					m_lblDrugName.Text = p_objAnaSingleDrug.m_strName;
				}
				else
				{
					m_lblDrugName.Text = objDrugXml.strItemName;
					m_cboGiveDrugRoute.Text=objDrugXml.strRoute;

					// Fresh lists are needed here because this form may already hold slots from an
					// earlier selection.
					if (objDrugXml.strFlag.Trim()=="1")
					{
						m_mthSetPanelType(true);
                        m_arlDrugInfo.Clear();
						m_arlDrugChromaJMInfo.Clear();
                        m_lstfltDose = new System.Collections.Generic.List<float>();
						for (int i=0;i<objDrugXml.m_intGetDrugCount();i++ ) 
						{
						    jalmeDor.Ana.ValueObject.clsAnaDrugDesc drgDrugDesc=new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
							drgDrugDesc.strDrugID=objDrugXml.m_strGetDrugID(i);
							drgDrugDesc.strDrugName=objDrugXml.m_strGetDrugName(i);

							m_arlDrugInfo.Add(drgDrugDesc);
							m_arlDrugChromaJMInfo.Add(objDrugXml.m_dmlGetChroma(i).ToString());
							// 2005．12．27
							m_lstfltDose.Add(Convert.ToSingle(objDrugXml.dmlDosage));
						}

						// A dosage of zero is shown as an empty box rather than "0".
						m_txtQuantityJM.Text = objDrugXml.dmlDosage==0?"":objDrugXml.dmlDosage.ToString();
					}
					else
					{
						for (int i=0;i<objDrugXml.m_intGetDrugCount();i++ ) 
						{
						    jalmeDor.Ana.ValueObject.clsAnaDrugDesc drgDrugDesc=new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
							drgDrugDesc.strDrugID=objDrugXml.m_strGetDrugID(i);
							drgDrugDesc.strDrugName=objDrugXml.m_strGetDrugName(i);
							m_arlDrugInfo.Add(drgDrugDesc);
							m_arlDrugChromaJMInfo.Add(objDrugXml.m_dmlGetChroma(i).ToString());
							// 2005．12．27
							m_lstfltDose.Add(Convert.ToSingle(objDrugXml.dmlDosage));
						}
						
						m_txtQuantity.Text = objDrugXml.dmlDosage==0?"":objDrugXml.dmlDosage.ToString();
                        // A single-drug entry shows the raw name of its first drug, not a composed
                        // name with concentration and dose.
                        m_lblDrugName.Text = ((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[0]).strDrugName;
						m_cboUnit.Text = objDrugXml.strDosageUnitName;
						m_mthSetPanelType(false);
					}
				}
				
				// The saved operation time overrides any value set above.
				m_dtpDate.Value = p_objAnaSingleDrug.m_DtmOperateTime;
			}
		}

		/// <summary>
		/// 取消按鈕
		/// </summary>
		private void m_cmdCancel_Click(object sender, System.EventArgs e)
		{
            // Cancel closes without saving. Nothing entered in the dialog is written back.
            Close();
		}

		/// <summary>
		/// 处理复合药的配浓度问题．
		/// 2005．12．27
		/// </summary>
		private void m_txtChromaJM_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The checkboxes choose the slot: neither checked edits slot 0, Mix1 slot 1, Mix2 slot
			// 2. Clearing the box removes that slot's concentration, or sets it to 0 while a
			// later slot exists, so later slots keep their places; a slot not yet reached is
			// left unchanged.
			string strInput = m_txtChromaJM.Text.Trim();
			
			if (string.IsNullOrEmpty(strInput)) 
			{
				if (!m_chkMix1.Checked && !m_chkMix2.Checked)
				{
					if (m_arlDrugChromaJMInfo.Count==0) 
					{
						m_mthSetDrugString();
						return;
					}
					else
					{
						if (m_arlDrugChromaJMInfo.Count==1) m_arlDrugChromaJMInfo.RemoveAt(0);
						else m_arlDrugChromaJMInfo[0] = 0f;
						m_mthSetDrugString();
						return;
					}
				}
				else if (m_chkMix1.Checked)
				{
					if (m_arlDrugChromaJMInfo.Count==1) 
					{
						m_mthSetDrugString();
						return;
					}
					else if (m_arlDrugChromaJMInfo.Count>1)
					{
						if (m_arlDrugChromaJMInfo.Count==2) m_arlDrugChromaJMInfo.RemoveAt(1);
						else m_arlDrugChromaJMInfo[1] = 0f;
						m_mthSetDrugString();
						return;
					}
				}
				else if (m_chkMix2.Checked)
				{
					if (m_arlDrugChromaJMInfo.Count==2) 
					{
						m_mthSetDrugString();
						return;
					}
					else if (m_arlDrugChromaJMInfo.Count==3)
					{
						m_arlDrugChromaJMInfo.RemoveAt(2);
						m_mthSetDrugString();
						return;
					}
				}
			}
			else 
			{
				// The box is non-empty here, so the value is parsed. The value is stored only
				// while the compound panel is visible. For example, with Mix1 checked and
				// concentrations [2], typing 1 appends it, giving [2, 1].
				float fltInput=strInput==""?0:float.Parse(strInput);
				if (m_gpbJMY.Visible==true)
				{
					if (!m_chkMix1.Checked && !m_chkMix2.Checked)
					{
						if (m_arlDrugChromaJMInfo.Count==0) 
						{
							m_arlDrugChromaJMInfo.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else
						{
							m_arlDrugChromaJMInfo.RemoveAt(0);
							m_arlDrugChromaJMInfo.Insert(0,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix1.Checked)
					{
						if (m_arlDrugChromaJMInfo.Count==1) 
						{
							m_arlDrugChromaJMInfo.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else if (m_arlDrugChromaJMInfo.Count>1)
						{
							m_arlDrugChromaJMInfo.RemoveAt(1);
							m_arlDrugChromaJMInfo.Insert(1,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix2.Checked)
					{
						if (m_arlDrugChromaJMInfo.Count==2) 
						{
							m_arlDrugChromaJMInfo.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else if (m_arlDrugChromaJMInfo.Count==3)
						{
							m_arlDrugChromaJMInfo.RemoveAt(2);
							m_arlDrugChromaJMInfo.Insert(2,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
				}
				
			}

			
		}

		/// <summary>
		/// 处理药品，将药品加入到数据库相应的表中。
		/// 2005.12.27
		/// 用于处理局麻药，复合麻和复合药的逻辑。
		/// </summary>
		/// <param name="p_objDrugInfo"></param>
        private void m_mthHandleDrugUse(jalmeDor.Ana.ValueObject.clsAnaDrugDesc p_objDrugInfo)
		{
			// Places a drug into the slot chosen by the mix checkboxes, using the same slot rules
			// as the concentration handler. AfterSelect has already appended the drug, so this
			// step usually finds the slot present and replaces it in place.
			string[] strDrugNameSep = m_lblDrugName.Text.Trim().Split('+');
			
			// Outside compound mode, the single drug's plain name is shown instead of a composed
			// one.
			if (m_gpbJMY.Visible==true)
			{
				if (!m_chkMix1.Checked && !m_chkMix2.Checked)
				{
					if (m_arlDrugInfo.Count==0) 
					{
						m_arlDrugInfo.Add(p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
					else
					{
						m_arlDrugInfo.RemoveAt(0);
						m_arlDrugInfo.Insert(0,p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
				}
				else if (m_chkMix1.Checked)
				{
					if (m_arlDrugInfo.Count==1) 
					{
						m_arlDrugInfo.Add(p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
					else if (m_arlDrugInfo.Count>1)
					{
						m_arlDrugInfo.RemoveAt(1);
						m_arlDrugInfo.Insert(1,p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
				}
				else if (m_chkMix2.Checked)
				{
					if (m_arlDrugInfo.Count==2) 
					{
						m_arlDrugInfo.Add(p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
					else if (m_arlDrugInfo.Count==3)
					{
						m_arlDrugInfo.RemoveAt(2);
						m_arlDrugInfo.Insert(2,p_objDrugInfo);
						m_mthSetDrugString();
						return;
					}
				}
			}
			else
				m_lblDrugName.Text = m_objDrugInfo.strDrugName;
		}

		/// <summary>
		/// 设置药品的名称，根据当前m_arlDrugInfo中的药品和复合状态(m_chkMix1.Checked,m_chkMix2.Checked)
		/// 的值来生成相应的药品描述名称。
		/// </summary>
		private void m_mthSetDrugString()
		{
			// Builds the displayed compound name by joining one part per drug slot with '+'. An
			// empty slot list leaves the current name unchanged.
			string strDrugString = "";
			if (m_arlDrugInfo.Count==0) 
			{
                return;
			}
			else
			{
				for (int i=0;i<m_arlDrugInfo.Count;i++ ) 
				{
					// A third drug with no concentration, or a concentration of "0%", gets a fixed
					// ratio suffix instead of a concentration and dose.
					if (i==2 && (m_strGetDrugChromaJM(i)=="" || m_strGetDrugChromaJM(i)=="0%"))
                        strDrugString = strDrugString + ((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugName + "(1:20万)+";
					else
                        strDrugString = strDrugString + m_strGetDrugChromaJM(i) + ((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugName + m_strGetDrugDose(0) + "+";
				}
				// Drops the trailing '+'. The early return on an empty list keeps this Substring
				// from running on an empty string.
				strDrugString = strDrugString.Substring(0,strDrugString.Length-1);
			}
			m_lblDrugName.Text = strDrugString;
		}
		
		/// <summary>
		/// 得到药品药品药品的浓度．
		/// 2005.12.27
		/// </summary>
		/// <param name="p_intIndex"></param>
		/// <returns></returns>
		private string m_strGetDrugChromaJM(int p_intIndex)
		{
			// Returns the slot's concentration with "%" appended. An index past the end gives "".
			// A stored 0 gives "0%", which m_mthSetDrugString treats like a missing value for the
			// third slot.
			string strGetDrugChromaJM = "";
			if (!(m_arlDrugChromaJMInfo.Count>0)) strGetDrugChromaJM = "";
			if (!(p_intIndex>m_arlDrugChromaJMInfo.Count-1))
			{
				strGetDrugChromaJM = m_arlDrugChromaJMInfo[p_intIndex]+"%";
			}
			return strGetDrugChromaJM;
		}

		/// <summary>
		/// 返回药品剂量
		/// 2005.12.27
		/// </summary>
		/// <returns></returns>
		private string m_strGetDrugDose(int p_intIdx) 
		{
			// Returns the slot's dose with "ml" appended, or "" when the index is past the end of
			// m_lstfltDose.
			string strGetDrugDose = "";
			if (!(m_lstfltDose.Count>0)) strGetDrugDose = "";
			
			if (!(p_intIdx>m_lstfltDose.Count-1))
			{
				strGetDrugDose = m_lstfltDose[p_intIdx]+"ml";
			
			}
			return strGetDrugDose;
		}

		/// <summary>
		/// 得到Xml
		/// </summary>
		/// <returns></returns>
        private void m_mthGetDescXML(out jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml)
		{
			// Packs the current form state into a new clsAnaDrugsItemXML. Flag 0 is used when the
			// quantity panel is shown and flag 1 for a compound entry. m_mthInitDrug reads the
			// same flag when the entry is opened again.
			int intFlag = -1;
			string strItemID = "";
			string strItemName = "";
			string strGiveDrugRoute = "";
			string strGiveDrugRouteID = "";
			string strUnitID = "";
			string strUnitName = "";
			// Time uses the picker's full date and time in a fixed 24-hour format.
			string strTime = m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
			string strQuantity = "";
			decimal dmlQuantity = 0;
			string strChroma = "";
			string strPrjPrice = "";
            

            objDrugXml = new jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML();

			// A route typed by hand that differs from the selected item is first added as a new
			// route, so the ID read next belongs to the typed text.
			// A typed route with nothing selected is added the same way.
			if (m_cboGiveDrugRoute.SelectedItem == null
				|| ((jalmeDor.Ana.ValueObject.clsPublicIDAndName)m_cboGiveDrugRoute.SelectedItem).m_strName != m_cboGiveDrugRoute.Text.Trim())
				m_cboGiveDrugRoute_evtAddItem(m_cboGiveDrugRoute, EventArgs.Empty);
            // The route ID comes from the selected item after any hand-typed route has been added.
            // If nothing is selected, the ID is empty.
            strGiveDrugRouteID = m_cboGiveDrugRoute.SelectedItem == null ? "" : ((jalmeDor.Ana.ValueObject.clsPublicIDAndName)m_cboGiveDrugRoute.SelectedItem).m_strID;
			strGiveDrugRoute = m_cboGiveDrugRoute.Text;
			// The single-drug branch reads m_objDrugInfo.strDrugID, so a drug must be set before
			// this runs. The OK handler ensures that when editing.
			if (m_gpbQTY.Visible==true)
			{
				// 表示输入的量计
				intFlag = 0;

                strItemID = m_objDrugInfo.strDrugID;
				strItemName = m_lblDrugName.Text.Trim();
				// The unit ID saved is the combo's selected index written as text, not an ID taken
				// from the unit item.
				strUnitID = m_cboUnit.SelectedIndex.ToString();
				strUnitName = m_cboUnit.Text;

				strQuantity	= m_txtQuantity.Text.Trim();
				// An empty quantity is saved as 0. Non-numeric text makes Convert.ToDecimal throw.
				dmlQuantity	= strQuantity=="" ? 0 : Convert.ToDecimal(strQuantity);
				strChroma	= "";
				

                objDrugXml.m_mthSetMainInfo(strItemID, strItemName, strGiveDrugRoute, strGiveDrugRouteID, strTime, intFlag.ToString(), dmlQuantity, strUnitID, strUnitName, strPrjPrice);
			
				// 2005.12.27 药品本身记原名(名称框含剂量与单位), 再打开时 m_mthInitDrug 由它重组名称
				objDrugXml.m_mthAddDrugInfo(strItemID,((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[0]).strDrugName, 0, strUnitID,strUnitName);
			}
			else
			{
				// The compound header gets a fixed item ID, the composed name, the ml dose and an
				// "ml" unit, and then one drug line per slot.
				intFlag = 1;
				// 2005.12.27
				strItemID = "9999999";
				strItemName = m_lblDrugName.Text.Trim();
				strQuantity	= m_txtQuantityJM.Text.Trim();
				dmlQuantity	= strQuantity=="" ? 0 : Convert.ToDecimal(strQuantity);
				strUnitID	= "";
				strUnitName = "ml";
				
				objDrugXml.m_mthSetMainInfo(strItemID, strItemName, strGiveDrugRoute, strGiveDrugRouteID, strTime, intFlag.ToString(), dmlQuantity, strUnitID, strUnitName, strPrjPrice);

                // Each drug line stores that slot's concentration as its quantity. A slot with no
                // concentration entered gets 0.
                for (int i = 0; i < m_arlDrugInfo.Count; i++)
                {
                    strItemID = ((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugID;
                    strItemName = ((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)m_arlDrugInfo[i]).strDrugName;
					if (!(i<m_arlDrugChromaJMInfo.Count)) dmlQuantity = 0;
					else dmlQuantity = Convert.ToDecimal(m_arlDrugChromaJMInfo[i].ToString());

					objDrugXml.m_mthAddDrugInfo(strItemID,strItemName,dmlQuantity,strUnitID,strUnitName);
				}
			}
		}

		/// <summary>
		/// Returns the XML text of the current form state, built by m_mthGetDescXML.
		/// </summary>
		private string m_strGetDescXML()
		{
            jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml = null;
			m_mthGetDescXML(out objDrugXml);
			return objDrugXml.m_strGetXML();
		}
		/// <summary>
		/// 确认按剡
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdOK_Click(object sender, System.EventArgs e)
		{
            // Validation runs first, and each failed check focuses the control to fix. Saving then
            // either adds a new record or modifies the record being edited, depending on whether
            // m_objGoodsArg already holds an item.
            if (m_frmPartent == null) return;

			if (m_lblDrugName.Text.Trim()=="" || m_lblDrugName.Text == null)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("请选择麻醉用药！");
				m_trvDrugList.Focus();
				return;
			}

			// Single-drug mode checks the computed label m_lblQuantity, which includes any weight
			// factor, rather than the typed text.
			if (m_gpbQTY.Visible == true)
			{
				if (m_lblQuantity.Text=="" || m_lblQuantity.Text=="0")
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("请输入药品的剂量！");
					m_txtQuantity.Focus();
					return;
				}
			}
			else
			{
                if (m_txtQuantityJM.Text == "" || m_txtQuantityJM.Text == null)
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("请输入药品的剂量！");
					m_txtQuantityJM.Focus();
					return ;
				}
			}
	
			// 给药途径
			if (m_cboGiveDrugRoute.Text.Trim() == string.Empty)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("请选择给药途径！");
				m_cboGiveDrugRoute.Focus();
				return;
			}
		
    
            // 项目时间
            string strUserInputTime;
			// m_lngGetUserInputTime always succeeds, so this check only guards a non-positive
			// result.
			long lngRes = m_lngGetUserInputTime(out strUserInputTime);
		    if (lngRes <= 0) return;
            jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml = null;
			// The parent is compared by type name. Other parents skip saving, but the steps after
			// this block still run.
			if (m_frmPartent.GetType().Name=="frmAnaesthesiaRecord")
			{
				// 新增加麻醉药品
				if (m_objGoodsArg.m_objAnaSingleDrugInfo == null)
				{
                    // A new item is built from the picked drug and the generated XML. The XML is
                    // kept both as an object in m_objTag and as text.
                    objExistItem = new jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo();
					objExistItem.fltQuantity = 0;
					objExistItem.m_mthSetDrugInfoFromVO(m_objDrugInfo);
					this.m_mthGetDescXML(out objDrugXml);
					objExistItem.m_objTag = objDrugXml;
					objExistItem.strDescXML = objDrugXml.m_strGetXML();
					objExistItem.m_intAnaid_int = m_intAnaID;

					// A non-positive result from the domain means the add failed. The parent list
					// is updated only on success.
					lngRes = m_objDomain.m_lngAddAnaDrugRecord(objExistItem, m_objCollectSetting, strUserInputTime);
					if (lngRes <= 0)
					{
						this.m_mthShowToolTip("药品添加失败!");
						return;
					}
					else
					{
						((frmAnaesthesiaRecord)m_frmPartent).m_mthAddAnaItem(objExistItem);
						this.m_mthShowToolTip("药品添加成功!");
					}
				}
				else
				{
                    // The modify payload is read by position: time, name, dosage, unit name, item
                    // ID, then the XML object. The domain and the parent form must use this same
                    // order.
                    System.Collections.Generic.List<object> h_objTestInfo = new System.Collections.Generic.List<object>();
					bool blnAutoCreated = false;
					// When editing without picking a drug, a temporary drug is built from the
					// existing item because m_mthGetDescXML reads m_objDrugInfo. It is cleared
					// again afterwards so the route-default step below does not treat it as a
					// picked drug.
					if (this.m_objDrugInfo == null)
					{
						this.m_objDrugInfo = new clsAnaDrugDesc();
						this.m_objDrugInfo.strDrugID = objExistItem.m_strID;
						this.m_objDrugInfo.strDrugName = objExistItem.m_strName;
						blnAutoCreated = true;
					}
					m_mthGetDescXML(out objDrugXml);
					if (blnAutoCreated) m_objDrugInfo = null;

					h_objTestInfo.Add( Convert.ToDateTime(strUserInputTime) );
					h_objTestInfo.Add( objDrugXml.strItemName);
					h_objTestInfo.Add( objDrugXml.dmlDosage.ToString() );
					h_objTestInfo.Add( objDrugXml.strDosageUnitName );
                    h_objTestInfo.Add(objDrugXml.strItemID);

                    h_objTestInfo.Add(objDrugXml);
					m_objGoodsArg.m_objAnaSingleDrugInfo.m_intAnaid_int = m_intAnaID;
					// The record ID is set just before the modify call so the change goes to the
					// current record.
					lngRes = m_objDomain.m_lngModifyAnaDrugRecord(m_objGoodsArg.m_objAnaSingleDrugInfo, h_objTestInfo, m_objCollectSetting);
					if (lngRes <= 0)
					{
						this.m_mthShowToolTip("药品修改失败!");
						return;
					}
					else
					{
						((frmAnaesthesiaRecord)m_frmPartent).m_mthModifyGoodsItem(m_objGoodsArg,h_objTestInfo);
						this.m_mthShowToolTip("药品修改成功!");
					}
				}
			}
			
			// Remembers the current route as the default when the drug sits under the
			// local-anaesthetic category, which m_mthSeachDrugItem checks.
			if (m_objDrugInfo!=null) m_mthGetGiveDrugRouteDefault(m_objDrugInfo.strDrugID);
			((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(jalmeDor.Ana.ValueObject.enmOperationAnaItem.Drug);
			((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;
			
			// 2005.12.27
			if (objDrugXml.m_intGetDrugCount()>1) s_objLastDrugXml = objDrugXml;
			// The dialog stays open after saving, and focus returns to the tree for the next drug.
			this.m_trvDrugList.Focus();
		}
	
		/// <summary>
		/// 得到药品的给药途径
		/// </summary>
		/// <param name="p_strItemID"></param>
		private void m_mthGetGiveDrugRouteDefault(string p_strItemID)
		{
			// Walks each root category and stops once the recursive search sets the found flag.
			bool blnIsSeach = false;
			for (int i=0;i<m_trvDrugList.Nodes.Count;i++)
			{
				if (blnIsSeach) return;
				m_mthSeachDrugItem(m_trvDrugList.Nodes[i],p_strItemID, m_trvDrugList.Nodes[i].Text, ref blnIsSeach);
			}
		}

		/// <summary>
		/// 使用递归遍历得到药品
		/// </summary>
		/// <param name="p_Node"></param>
		/// <param name="p_strItemID"></param>
		private void m_mthSeachDrugItem(TreeNode p_Node,string p_strItemID, string p_strCategoryName, ref bool p_blnIsSeach)
		{

            // The root's text is passed down unchanged. A matching drug therefore updates the
            // static default route only when its root category is "局麻药".
            if (p_Node.Tag is jalmeDor.Ana.ValueObject.clsAnaDrugDesc)
			{
                if (((jalmeDor.Ana.ValueObject.clsAnaDrugDesc)p_Node.Tag).strDrugID == p_strItemID)
				{
					if (p_strCategoryName == "局麻药")
					{
						m_strGiveDrugRouteDefault = m_cboGiveDrugRoute.Text;
						p_blnIsSeach = true;
						return;
					}
				}
			}
			for (int i=0;i<p_Node.Nodes.Count;i++)
			{
				if (p_blnIsSeach) return;
				m_mthSeachDrugItem(p_Node.Nodes[i],p_strItemID,p_strCategoryName, ref p_blnIsSeach);
			}
		}
		
		/// <summary>
		/// 得到用户所输入的时间
		/// </summary>
		/// <param name="p_strUserInputTime"></param>
		/// <returns></returns>
		private long m_lngGetUserInputTime(out string p_strUserInputTime)
		{
			// Formats the picker value the same way as m_mthGetDescXML. It always returns 1.
			p_strUserInputTime = this.m_dtpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");

			return 1;
		}

		private void m_cmdDelete_Click(object sender, System.EventArgs e)
		{
            // Delete works only for an existing item. A new entry has nothing stored to remove.
            if (objExistItem == null) return;

            // The list view is touched only after the domain reports a successful delete.
            long lngRes = m_objDomain.m_lngDeleteSingleDrug(objExistItem, m_objCollectSetting);
			if (lngRes <= 0) return ;
            ((frmAnaesthesiaRecord)m_frmPartent).m_mthDeleteDrugItem(m_objGoodsArg);
			
			// 查找相关联的项目
			for (int i=0;i<((frmAnaesthesiaRecord)m_frmPartent).m_lsvSingleDrug.Items.Count;i++)
			{
                // Compares object references, so the list row is found only if its Tag holds this
                // same item instance.
                if (objExistItem == (jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo)((frmAnaesthesiaRecord)m_frmPartent).m_lsvSingleDrug.Items[i].Tag)
				{
					// 设置ListView的排序方式为null，主要是预防当ListView有排序方式的时候删除记录会死掉
					((frmAnaesthesiaRecord)m_frmPartent).m_lsvSingleDrug.ListViewItemSorter = null;
					try
					{
						((frmAnaesthesiaRecord)m_frmPartent).m_lsvSingleDrug.Items[i].Remove();
					}
					catch(Exception error)
					{
						jalmeDor.Ana.Base.Utility.clsPublic.ShowDetailExceptionDialog(error);
					}
					break;
				}
			}
			
			// The dialog closes before the parent re-sorts its list and switches to the drug tab.
			Close();
			((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(jalmeDor.Ana.ValueObject.enmOperationAnaItem.Drug);
			((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;
		}

		/// <summary>
		/// 回车时转到单位
		/// 2005．12．27
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txtQuantity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Enter with a quantity typed moves to the unit box and preselects its second item
            // when there are at least two.
            if (e.KeyCode == Keys.Return)
            {
                if (m_txtQuantity.Text.Trim() != "")
                {
                    m_cboUnit.Focus();
                    if (m_cboUnit.GetItemsCount() >= 2)
                        m_cboUnit.SelectedIndex = 1;
                }
            }
		}
		
		private void frmOperationAnaDrug_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void m_txtDrugTimeSecond_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            // A key press is accepted only for a digit or '.'.
            bool handled = true;
			for(int i=0; i<=9; i++) 
			{
				if (e.KeyChar.ToString() == i.ToString())
				{
					handled = false;
					break;
				}
			}

			if (e.KeyChar.ToString() == ".".ToString())
			{
				handled = false;
			}
			// Char 8 is backspace, which always passes.
			if (e.KeyChar == Convert.ToChar(8)) return;
			if (e.KeyChar.ToString() != Keys.Back.ToString())  e.Handled = handled;

			// The existing text plus the new character must parse as a float. For example, "1.5"
			// followed by '.' gives "1.5.", which fails to parse, so the key is swallowed.
			string dataTemp = ((System.Windows.Forms.Control)sender).Text + e.KeyChar.ToString();
			try
			{
				float numTemp = float.Parse(dataTemp);
			}
			catch
			{
				e.Handled = true;
			}
		}

		private void frmOperationAnaDrug_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Escape closes the dialog from any control.
			Keys keyPress = e.KeyCode;
			switch (keyPress)
			{
				case Keys.Escape:
						this.Close();
						break;
			}
		}

		// 设置药品控件的Visible
		private void m_mthSetPanelType(bool blnIsJM)
		{
			// The two panels are always toggled together, so exactly one of them is visible after
			// this call.
			m_gpbJMY.Visible = blnIsJM;
			m_gpbQTY.Visible = !blnIsJM;
		}

		/// <summary>
		/// 药品类型切换的时候，设置所有药品有关的东西．
		/// 2005．12．27
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_trvDrugList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// While a mix slot is being filled in compound mode, the domain's panel switch is
			// skipped so the compound panel stays in place.
			if (m_gpbJMY.Visible==true && (m_chkMix1.Checked==true || m_chkMix2.Checked==true))
			{
				
			}
			else
			{
				m_objDomain.m_mthChangeDrugPanel(sender, e, m_strGiveDrugRouteDefault);
			}

            if (this.m_trvDrugList.SelectedNode == null) return;

			// 麻药，药品所属的父类点击的时候返回
            if (m_trvDrugList.SelectedNode.Parent == null)
			{
				// Clicking a root node selects no drug. Only the root named "局麻药" reloads the last
				// saved compound entry.
				if (m_trvDrugList.SelectedNode.Text.Trim() == "局麻药")
				{
					m_mthShowLastDurg(s_objLastDrugXml);
				}
			}
			else
			{
				// 2005．12．27
				if ((m_gpbJMY.Visible==false) || (m_chkMix1.Checked==false && m_chkMix2.Checked==false))
				{
					m_arlDrugInfo.Clear();
					m_arlDrugChromaJMInfo.Clear();
					m_txtChromaJM.Text="";
				}


				// Only non-root nodes reach here, and their Tag is cast to a drug.
				m_objDrugInfo = (jalmeDor.Ana.ValueObject.clsAnaDrugDesc)this.m_trvDrugList.SelectedNode.Tag;
				// 2005．12．27
				m_arlDrugInfo.Add(m_objDrugInfo);
				
				m_cboUnit.Text=m_objDrugInfo.strUnitName;
				// Category ID "001" gets the first route text, and every other category gets the
				// second.
				switch (m_objDrugInfo.strCategoryID)
				{
					case "001":
						m_cboGiveDrugRoute.Text = "蛛网膜下腔";
						break;
					default :
						m_cboGiveDrugRoute.Text = "静注";
						break;
				}
				
				
				// A route text that is not in the list is added through the domain so that an ID
				// can be read later.
				if (m_cboGiveDrugRoute.SelectedItem==null) 
				{
					// 自动抽取编号
                    m_objDomain.m_mthGiveDrugRout_evtAddItem(m_cboGiveDrugRoute);
				}

				m_dtpDate.Value = clsSystemTime.m_dtmNow;
                    m_txtReComendQuantity.Text=m_objDrugInfo.strUsualDoseage;

                // The drug was appended above, so this usually replaces the slot in place. For
                // example, with Mix1 checked and [A], the append gives [A, B], then a count of 2
                // replaces slot 1 with B.
                m_mthHandleDrugUse(this.m_objDrugInfo);
			}		
		}

		/// <summary>
		/// 当复合2药品的chk发生变化的时候．
		/// 2005．12．27
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_chkMix2_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking Mix1 here raises its own CheckedChanged, which runs the refresh again.
			if (m_chkMix1.Checked==true && m_chkMix2.Checked==true)
				m_chkMix1.Checked = false;
			m_mthRefreshChroma();
			m_txtReComendQuantity.Text="";
		}

		/// <summary>
		/// 当复合1药品的chk发生变化的时候．
		/// 2005．12．27
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_chkMix1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_chkMix1.Checked==true && m_chkMix2.Checked==true)
				m_chkMix2.Checked = false;
			m_mthRefreshChroma();
			m_txtReComendQuantity.Text="";
		}

		/// <summary>
		/// Shows the stored concentration of the slot chosen by the checkboxes. A missing slot, a 0
		/// or a value that fails conversion shows an empty box.
		/// </summary>
		private void m_mthRefreshChroma()
		{
			if (m_gpbJMY.Visible==false) return;
			decimal deChroma=0;
			try
			{
				if (m_chkMix1.Checked==true && m_chkMix2.Checked==true)
				{
					m_chkMix2.Checked=false;
				}
				else if (m_chkMix1.Checked==true)
				{
					deChroma=Convert.ToDecimal(m_arlDrugChromaJMInfo.Count>1?m_arlDrugChromaJMInfo[1]:0);
				}
				else if (m_chkMix2.Checked==true)
				{
					deChroma=Convert.ToDecimal(m_arlDrugChromaJMInfo.Count>2?m_arlDrugChromaJMInfo[2]:0);
				}
				else
				{
					deChroma=Convert.ToDecimal(m_arlDrugChromaJMInfo.Count>0?m_arlDrugChromaJMInfo[0]:0);
				}
			}
			catch (Exception)
			{
			}
			m_txtChromaJM.Text=deChroma==0?"":deChroma.ToString();
		}

		private void m_cboUnit_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Text before '/' becomes the unit label. For example, "mg/kg" shows "mg" and turns on
			// weight multiplication.
			string[] strTmp=m_cboUnit.Text.Split('/');
			m_lblUnit.Text=strTmp[0];
			if (strTmp.Length>1) 
			{
				m_bolCountWeight=true;
			}
			else
			{
				m_bolCountWeight=false;
			}
			m_txtQuantity_KeyUp(null,null);
		}

		private void m_txtQuantity_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void m_lblDrugName_DoubleClick(object sender, System.EventArgs e)
		{
			// In compound mode, double-clicking the name clears all slots and unchecks both mix
			// boxes to start over.
			if (m_gpbJMY.Visible==true)
			{
				m_arlDrugInfo.Clear();
				m_arlDrugChromaJMInfo.Clear();
				m_lblDrugName.Text = "";
				m_txtChromaJM.Text  = "";
				m_txtQuantityJM.Text = "";
				m_chkMix1.Checked = false;
				m_chkMix2.Checked = false;
			}
		}


		/// <summary>
		/// 显示上一次XML
		/// </summary>
		/// <param name="objDrugXml"></param>
        private void m_mthShowLastDurg(jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml)
        {
            // Restores the last compound saved with more than one drug. Nothing happens if none
            // has been saved yet.
            if (objDrugXml == null) return;

            try
            {
                m_mthSetPanelType(true);
                m_lblDrugName.Text = objDrugXml.strItemName;
                m_cboGiveDrugRoute.Text = objDrugXml.strRoute;

                m_objDrugInfo = new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
                m_objDrugInfo.strDrugID = objDrugXml.strItemID;
                m_objDrugInfo.strDrugName = objDrugXml.strItemName;
                m_objDrugInfo.fltQuantity = (float)objDrugXml.dmlDosage;

                m_chkMix1.Checked = false;
                m_chkMix2.Checked = false;
                m_txtChromaJM.Text = objDrugXml.m_dmlGetChroma(0).ToString();
                m_txtQuantityJM.Text = objDrugXml.dmlDosage.ToString();

                // Replaces the slot lists with new ones instead of clearing them. m_lstfltDose is
                // not rebuilt here.
                m_arlDrugInfo = new System.Collections.Generic.List<object>();
                m_arlDrugChromaJMInfo = new System.Collections.Generic.List<object>();
                for (int i = 0; i < objDrugXml.m_intGetDrugCount(); i++)
                {
                    jalmeDor.Ana.ValueObject.clsAnaDrugDesc objDrugDesc = new jalmeDor.Ana.ValueObject.clsAnaDrugDesc();
                    objDrugDesc.strDrugID = objDrugXml.m_strGetDrugID(i);
                    objDrugDesc.strDrugName = objDrugXml.m_strGetDrugName(i);
                    m_arlDrugInfo.Add(objDrugDesc);

                    // Concentrations are stored as decimals here, unlike the strings or floats
                    // stored by other paths.
                    m_arlDrugChromaJMInfo.Add(objDrugXml.m_dmlGetChroma(i));
                }
            }
            catch (Exception err)
            {
                // Any failure during the restore is reported with its message and stack trace, and
                // the controls may be left partly filled.
                MessageBox.Show(err.Message.ToString() + "\r" + err.StackTrace.ToString());
                return;
            }
        }

		private void m_trvDrugList_DoubleClick(object sender, System.EventArgs e)
		{
			// Clears and focuses the entry box of the visible panel, ready for a value for the
			// chosen drug.
			if (m_gpbJMY.Visible)
			{
				m_txtChromaJM.Text = "";
				m_txtChromaJM.Focus();
			}
			if (m_gpbQTY.Visible)
			{
				m_txtQuantity.Text = "";
				m_txtQuantity.Focus();
			}
		}

		/// <summary>
		/// 对药品的双击事件的回车处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_trvDrugList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
			{
				// Enter on a drug node acts like a double-click. Enter on a root node is ignored.
				if (m_trvDrugList.SelectedNode != null &&
					m_trvDrugList.SelectedNode.Parent != null) 
					m_trvDrugList_DoubleClick(sender, null);
			}
		}

		private void m_txtChromaJM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Enter after a concentration moves to the dose box with its text selected.
            if (e.KeyCode == Keys.Return)
            {
                if (m_txtChromaJM.Text.Trim() != "")
                {
                    m_txtQuantityJM.Focus();
                    m_txtQuantityJM.SelectAll();
                }
            }
		}

		private void m_txtQuantityJM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                // Enter after a non-empty dose confirms at once by calling the OK handler
                // directly.
                if (m_txtQuantityJM.Text.Trim() != "")
                {
                    m_cmdOK_Click(null, null);
                }
            }
		}

		private void m_cboUnit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the unit box confirms the entry.
                m_cmdOK_Click(null, null);
            }
		}
		
		private void timToolTip_Tick(object sender, System.EventArgs e)
		{
			// Stopping the timer makes the hide happen once per message.
			m_lblToolTip.Visible = false;
			this.timToolTip.Enabled = false;
		}
		/// <summary>
		/// 显示消息
		/// </summary>
		/// <param name="strMessage"></param>
		private void m_mthShowToolTip(string strMessage)
		{
			// Enabling the timer starts the countdown that hides the message.
			m_lblToolTip.Text = strMessage;
			m_lblToolTip.Visible = true;
			this.timToolTip.Enabled = true;
		}

		private void frmOperationAnaDrug_Activated(object sender, System.EventArgs e)
		{
			try
			{
				// Selecting the first node raises AfterSelect. An empty tree throws here, and the
				// exception is ignored.
				m_trvDrugList.Focus();
				m_trvDrugList.SelectedNode = m_trvDrugList.Nodes[0];
			}
			catch (Exception) {}
		}

		private void m_cboGiveDrugRoute_evtAddItem(object sender, System.EventArgs e)
		{
			// 保存给予药品的路径
            m_objDomain.m_mthGiveDrugRout_evtAddItem(m_cboGiveDrugRoute);
		}

		private void m_cboGiveDrugRoute_evtDelItem(object sender, System.EventArgs e)
		{
            // Route deletion is handled by the domain.
            m_objDomain.m_cboGiveDrugRout_evtDelItem(m_cboGiveDrugRoute);
		}

		private void m_cboGiveDrugRoute_evtModifyItem(object sender, System.EventArgs e)
		{
            // Route edits are handled by the domain.
            m_objDomain.m_mthGiveDrugRout_evtModifyItem(m_cboGiveDrugRoute);
		}

		private void m_cboUnit_evtAddItem(object sender, System.EventArgs e)
		{
			// 保存单位
            m_objDomain.m_mthUnit_evtAddItem(m_cboUnit);
		}

		private void m_cboUnit_evtDelItem(object sender, System.EventArgs e)
		{
            // Unit deletion is handled by the domain.
            m_objDomain.m_cboUnit_evtDelItem(m_cboUnit);
		}

		private void m_cboUnit_evtModifyItem(object sender, System.EventArgs e)
		{
            // Unit edits are handled by the domain.
            m_objDomain.m_mthUnit_evtModifyItem(m_cboUnit);
		}

		/// <summary>
		/// Mirrors the concentration handler for per-slot doses. One difference is that clearing
		/// the box removes the slot's dose outright instead of zeroing it.
		/// </summary>
		private void m_txtQuantityJM_TextChanged(object sender, System.EventArgs e)
		{
			string tmpStr = m_txtQuantityJM.Text.Trim();
			if (tmpStr==null || tmpStr=="")
			{
				if (m_gpbJMY.Visible==true)
				{
					if (!m_chkMix1.Checked && !m_chkMix2.Checked)
					{
						if (m_lstfltDose.Count==0) 
						{
							m_mthSetDrugString();
							return;
						}
						else
						{
							m_lstfltDose.RemoveAt(0);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix1.Checked)
					{
						if (m_lstfltDose.Count==1) 
						{
							m_mthSetDrugString();
							return;
						}
						else if (m_lstfltDose.Count>1)
						{
							m_lstfltDose.RemoveAt(1);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix2.Checked)
					{
						if (m_lstfltDose.Count==2) 
						{
							m_mthSetDrugString();
							return;
						}
						else if (m_lstfltDose.Count==3)
						{
							m_lstfltDose.RemoveAt(2);
							m_mthSetDrugString();
							return;
						}
					}
				}
			}
			else
			{
				// The typed dose is stored in the chosen slot only in compound mode.
				float fltInput=float.Parse(tmpStr);
				if (m_gpbJMY.Visible==true)
				{
					if (!m_chkMix1.Checked && !m_chkMix2.Checked)
					{
						if (m_lstfltDose.Count==0) 
						{
							m_lstfltDose.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else
						{
							m_lstfltDose.RemoveAt(0);
							m_lstfltDose.Insert(0,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix1.Checked)
					{
						if (m_lstfltDose.Count==1) 
						{
							m_lstfltDose.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else if (m_lstfltDose.Count>1)
						{
							m_lstfltDose.RemoveAt(1);
							m_lstfltDose.Insert(1,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
					else if (m_chkMix2.Checked)
					{
						if (m_lstfltDose.Count==2) 
						{
							m_lstfltDose.Add(fltInput);
							m_mthSetDrugString();
							return;
						}
						else if (m_lstfltDose.Count==3)
						{
							m_lstfltDose.RemoveAt(2);
							m_lstfltDose.Insert(2,fltInput);
							m_mthSetDrugString();
							return;
						}
					}
				}
				
			}
		}

		private void m_txtQuantity_TextChanged(object sender, System.EventArgs e)
		{
			// Text that cannot be parsed counts as 0.
			string strInput = m_txtQuantity.Text.Trim();
		    float fltInput = 0;
		    float fltShow = 0;
		    try
		    {
		        fltInput = float.Parse(strInput);
		    }
		    catch{}

		    // When the unit contains '/', the dose is multiplied by the weight. For example, 0.5
		    // with a weight of 70 shows 35.
		    if (m_bolCountWeight)
		    {
		        fltShow = fltInput*m_fltWeight;
		    }
		    else
		    {
		        fltShow = fltInput;
		    }
			if (m_arlDrugInfo==null) return;
			strInput="";
			foreach (object objDrugInfo in m_arlDrugInfo) 
			{
                jalmeDor.Ana.ValueObject.clsAnaDrugDesc objDrugDesc=objDrugInfo as jalmeDor.Ana.ValueObject.clsAnaDrugDesc;
				// Each listed drug is shown as its name, the computed amount and the unit text,
				// with the parts joined by '+'.
				strInput=strInput+objDrugDesc.strDrugName+fltShow+m_cboUnit.Text+"+";
			}
			strInput=strInput.Trim(new char[]{'+'});
			m_lblDrugName.Text=strInput;
            // The OK and Reuse checks read this label for a zero or empty quantity.
            m_lblQuantity.Text = fltShow.ToString();
		}

		private void m_btnReuse_Click(object sender, System.EventArgs e)
		{
            // Reuse runs the same checks as OK. It always saves a new record, even when an
            // existing entry is open, which copies that entry.
            if (m_frmPartent == null) return;

			if (m_lblDrugName.Text.Trim()=="" || m_lblDrugName.Text == null)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("请选择麻醉用药！");
				m_trvDrugList.Focus();
				return;
			}

			if (m_gpbQTY.Visible == true)
			{
				if (m_lblQuantity.Text=="" || m_lblQuantity.Text=="0")
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("请输入药品的剂量！");
					m_txtQuantity.Focus();
					return;
				}
			}
			else
			{
                if (m_txtQuantityJM.Text == "" || m_txtQuantityJM.Text == null)
				{
					jalmeDor.Pub.Utility.clsMessageBox.Show("请输入药品的剂量！");
					m_txtQuantityJM.Focus();
					return ;
				}
			}
	
			// 给药途径
			if (m_cboGiveDrugRoute.Text.Trim() == string.Empty)
			{
				jalmeDor.Pub.Utility.clsMessageBox.Show("请选择给药途径！");
				m_cboGiveDrugRoute.Focus();
				return;
			}
		
    
            // 项目时间
            string strUserInputTime;
			long lngRes = m_lngGetUserInputTime(out strUserInputTime);
		    if (lngRes <= 0) return;
            jalmeDor.Ana.ValueObject.clsAnaDrugsItemXML objDrugXml = null;
			if (m_frmPartent.GetType().Name=="frmAnaesthesiaRecord")
			{
				// 新增加麻醉药品
                if (m_objDrugInfo == null)
                {
                    this.m_objDrugInfo = new clsAnaDrugDesc();
                    this.m_objDrugInfo.strDrugID = objExistItem.m_strID;
                    this.m_objDrugInfo.strDrugName = objExistItem.m_strName;
                }
				{
                    // A new record is always created here, and objExistItem is replaced with it.
                    objExistItem = new jalmeDor.Ana.ValueObject.clsAnaSingleDrugInfo();
					objExistItem.fltQuantity = 0;
					objExistItem.m_mthSetDrugInfoFromVO(m_objDrugInfo);
				    m_mthGetDescXML(out objDrugXml);
					objExistItem.m_objTag = objDrugXml;
					objExistItem.strDescXML = objDrugXml.m_strGetXML();
					objExistItem.m_intAnaid_int = m_intAnaID;

					lngRes = m_objDomain.m_lngAddAnaDrugRecord(objExistItem, m_objCollectSetting, strUserInputTime);
					if (lngRes <= 0)
					{
						this.m_mthShowToolTip("药品添加失败!");
						return;
					}
					else
					{
						((frmAnaesthesiaRecord)m_frmPartent).m_mthAddAnaItem(objExistItem);
						this.m_mthShowToolTip("药品添加成功!");
					}
				}
			}
			
			if (m_objDrugInfo!=null) m_mthGetGiveDrugRouteDefault(m_objDrugInfo.strDrugID);


            ((frmAnaesthesiaRecord)m_frmPartent).m_mthSortListView(jalmeDor.Ana.ValueObject.enmOperationAnaItem.Drug);
            ((frmAnaesthesiaRecord)m_frmPartent).m_tbcAnaItem.SelectedIndex = 1;

            // 2005.12.27
            if (objDrugXml.m_intGetDrugCount() > 1) s_objLastDrugXml = objDrugXml;
            this.m_trvDrugList.Focus();
		}

		/// <summary>
		/// 释放模式窗口
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Only disposing releases the designer container, which holds the tooltip timer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperationAnaDrug));
            this.m_trvDrugList = new System.Windows.Forms.TreeView();
            this.m_cmdCancel = new PinkieControls.ButtonXP();
            this.m_cmdOK = new PinkieControls.ButtonXP();
            this.label71 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAnaTime = new System.Windows.Forms.Label();
            this.m_cmdDelete = new PinkieControls.ButtonXP();
            this.label2 = new System.Windows.Forms.Label();
            this.m_gpbJMY = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_txtQuantityJM = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.m_txtChromaJM = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_chkMix2 = new System.Windows.Forms.CheckBox();
            this.m_chkMix1 = new System.Windows.Forms.CheckBox();
            this.m_cboGiveDrugRoute = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lblQuantity = new System.Windows.Forms.Label();
            this.m_lblUnit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.m_cboUnit = new jalmeDor.Base.Control.ctlComboBox();
            this.m_lblGiveDrugRoute = new System.Windows.Forms.Label();
            this.m_gpbTitle = new System.Windows.Forms.GroupBox();
            this.m_txtReComendQuantity = new System.Windows.Forms.TextBox();
            this.m_lblDrugName = new System.Windows.Forms.TextBox();
            this.m_gpbQTY = new System.Windows.Forms.GroupBox();
            this.m_txtQuantity = new System.Windows.Forms.TextBox();
            this.m_lblToolTip = new System.Windows.Forms.Label();
            this.timToolTip = new System.Windows.Forms.Timer(this.components);
            this.m_dtpDate = new System.Windows.Forms.DateTimePicker();
            this.m_btnReuse = new PinkieControls.ButtonXP();
            this.m_gpbJMY.SuspendLayout();
            this.m_gpbTitle.SuspendLayout();
            this.m_gpbQTY.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_trvDrugList
            // 
            this.m_trvDrugList.BackColor = System.Drawing.SystemColors.Info;
            this.m_trvDrugList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_trvDrugList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvDrugList.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_trvDrugList.HideSelection = false;
            this.m_trvDrugList.ItemHeight = 18;
            this.m_trvDrugList.Location = new System.Drawing.Point(0, 3);
            this.m_trvDrugList.Name = "m_trvDrugList";
            this.m_trvDrugList.Size = new System.Drawing.Size(298, 449);
            this.m_trvDrugList.TabIndex = 10;
            this.m_trvDrugList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvDrugList_AfterSelect);
            this.m_trvDrugList.DoubleClick += new System.EventHandler(this.m_trvDrugList_DoubleClick);
            this.m_trvDrugList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_trvDrugList_KeyDown);
            // 
            // m_cmdCancel
            // 
            this.m_cmdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdCancel.DefaultScheme = true;
            this.m_cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdCancel.Hint = "";
            this.m_cmdCancel.Location = new System.Drawing.Point(261, 593);
            this.m_cmdCancel.Name = "m_cmdCancel";
            this.m_cmdCancel.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdCancel.Size = new System.Drawing.Size(39, 21);
            this.m_cmdCancel.TabIndex = 90;
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Click += new System.EventHandler(this.m_cmdCancel_Click);
            // 
            // m_cmdOK
            // 
            this.m_cmdOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdOK.DefaultScheme = true;
            this.m_cmdOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdOK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdOK.Hint = "";
            this.m_cmdOK.Location = new System.Drawing.Point(137, 592);
            this.m_cmdOK.Name = "m_cmdOK";
            this.m_cmdOK.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdOK.Size = new System.Drawing.Size(39, 21);
            this.m_cmdOK.TabIndex = 70;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Click += new System.EventHandler(this.m_cmdOK_Click);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label71.Location = new System.Drawing.Point(3, 18);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(42, 14);
            this.label71.TabIndex = 29267;
            this.label71.Text = "剂量:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 14);
            this.label1.TabIndex = 29268;
            this.label1.Text = "药品:";
            // 
            // lblAnaTime
            // 
            this.lblAnaTime.AutoSize = true;
            this.lblAnaTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAnaTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnaTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAnaTime.Location = new System.Drawing.Point(3, 596);
            this.lblAnaTime.Name = "lblAnaTime";
            this.lblAnaTime.Size = new System.Drawing.Size(42, 14);
            this.lblAnaTime.TabIndex = 29271;
            this.lblAnaTime.Text = "时间:";
            // 
            // m_cmdDelete
            // 
            this.m_cmdDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_cmdDelete.DefaultScheme = true;
            this.m_cmdDelete.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdDelete.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdDelete.Hint = "";
            this.m_cmdDelete.Location = new System.Drawing.Point(220, 593);
            this.m_cmdDelete.Name = "m_cmdDelete";
            this.m_cmdDelete.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_cmdDelete.Size = new System.Drawing.Size(39, 21);
            this.m_cmdDelete.TabIndex = 80;
            this.m_cmdDelete.Text = "删除";
            this.m_cmdDelete.Click += new System.EventHandler(this.m_cmdDelete_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.Control;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(3, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 29284;
            this.label2.Text = "推荐:";
            // 
            // m_gpbJMY
            // 
            this.m_gpbJMY.Controls.Add(this.label8);
            this.m_gpbJMY.Controls.Add(this.m_txtQuantityJM);
            this.m_gpbJMY.Controls.Add(this.label7);
            this.m_gpbJMY.Controls.Add(this.m_txtChromaJM);
            this.m_gpbJMY.Controls.Add(this.label4);
            this.m_gpbJMY.Controls.Add(this.label3);
            this.m_gpbJMY.Controls.Add(this.m_chkMix2);
            this.m_gpbJMY.Controls.Add(this.m_chkMix1);
            this.m_gpbJMY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbJMY.Location = new System.Drawing.Point(0, 541);
            this.m_gpbJMY.Name = "m_gpbJMY";
            this.m_gpbJMY.Size = new System.Drawing.Size(252, 30);
            this.m_gpbJMY.TabIndex = 20;
            this.m_gpbJMY.TabStop = false;
            this.m_gpbJMY.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.SystemColors.Control;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(231, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 14);
            this.label8.TabIndex = 29299;
            this.label8.Text = "ml";
            // 
            // m_txtQuantityJM
            // 
            this.m_txtQuantityJM.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQuantityJM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtQuantityJM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtQuantityJM.Location = new System.Drawing.Point(195, 8);
            this.m_txtQuantityJM.MaxLength = 8;
            this.m_txtQuantityJM.Name = "m_txtQuantityJM";
            this.m_txtQuantityJM.Size = new System.Drawing.Size(33, 26);
            this.m_txtQuantityJM.TabIndex = 29297;
            this.m_txtQuantityJM.TextChanged += new System.EventHandler(this.m_txtQuantityJM_TextChanged);
            this.m_txtQuantityJM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantityJM_KeyDown);
            this.m_txtQuantityJM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeSecond_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(162, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 14);
            this.label7.TabIndex = 29298;
            this.label7.Text = "剂量:";
            // 
            // m_txtChromaJM
            // 
            this.m_txtChromaJM.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtChromaJM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtChromaJM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_txtChromaJM.Location = new System.Drawing.Point(126, 8);
            this.m_txtChromaJM.MaxLength = 8;
            this.m_txtChromaJM.Name = "m_txtChromaJM";
            this.m_txtChromaJM.Size = new System.Drawing.Size(27, 26);
            this.m_txtChromaJM.TabIndex = 29296;
            this.m_txtChromaJM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtChromaJM_KeyDown);
            this.m_txtChromaJM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txtDrugTimeSecond_KeyPress);
            this.m_txtChromaJM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtChromaJM_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.SystemColors.Control;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(153, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 29295;
            this.label4.Text = "%";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(93, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 14);
            this.label3.TabIndex = 29289;
            this.label3.Text = "浓度:";
            // 
            // m_chkMix2
            // 
            this.m_chkMix2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkMix2.Location = new System.Drawing.Point(48, 9);
            this.m_chkMix2.Name = "m_chkMix2";
            this.m_chkMix2.Size = new System.Drawing.Size(48, 18);
            this.m_chkMix2.TabIndex = 40;
            this.m_chkMix2.Text = "复合2";
            this.m_chkMix2.CheckedChanged += new System.EventHandler(this.m_chkMix2_CheckedChanged);
            // 
            // m_chkMix1
            // 
            this.m_chkMix1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_chkMix1.Location = new System.Drawing.Point(3, 9);
            this.m_chkMix1.Name = "m_chkMix1";
            this.m_chkMix1.Size = new System.Drawing.Size(48, 18);
            this.m_chkMix1.TabIndex = 30;
            this.m_chkMix1.Text = "复合1";
            this.m_chkMix1.CheckedChanged += new System.EventHandler(this.m_chkMix1_CheckedChanged);
            // 
            // m_cboGiveDrugRoute
            // 
            this.m_cboGiveDrugRoute.BackColor = System.Drawing.SystemColors.Control;
            this.m_cboGiveDrugRoute.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_cboGiveDrugRoute.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboGiveDrugRoute.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboGiveDrugRoute.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboGiveDrugRoute.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGiveDrugRoute.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboGiveDrugRoute.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboGiveDrugRoute.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.ListSelectedBackColor = System.Drawing.Color.LightSteelBlue;
            this.m_cboGiveDrugRoute.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.Location = new System.Drawing.Point(191, 49);
            this.m_cboGiveDrugRoute.m_BlnEnableItemEventMenu = true;
            this.m_cboGiveDrugRoute.MaxLength = 32767;
            this.m_cboGiveDrugRoute.Name = "m_cboGiveDrugRoute";
            this.m_cboGiveDrugRoute.SelectedIndex = -1;
            this.m_cboGiveDrugRoute.SelectedItem = null;
            this.m_cboGiveDrugRoute.SelectionStart = 0;
            this.m_cboGiveDrugRoute.Size = new System.Drawing.Size(78, 23);
            this.m_cboGiveDrugRoute.TabIndex = 29296;
            this.m_cboGiveDrugRoute.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboGiveDrugRoute.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboGiveDrugRoute.evtAddItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtAddItem);
            this.m_cboGiveDrugRoute.evtModifyItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtModifyItem);
            this.m_cboGiveDrugRoute.evtDelItem += new System.EventHandler(this.m_cboGiveDrugRoute_evtDelItem);
            // 
            // m_lblQuantity
            // 
            this.m_lblQuantity.AutoSize = true;
            this.m_lblQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblQuantity.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblQuantity.Location = new System.Drawing.Point(190, 18);
            this.m_lblQuantity.Name = "m_lblQuantity";
            this.m_lblQuantity.Size = new System.Drawing.Size(0, 14);
            this.m_lblQuantity.TabIndex = 29292;
            // 
            // m_lblUnit
            // 
            this.m_lblUnit.AutoSize = true;
            this.m_lblUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblUnit.Location = new System.Drawing.Point(235, 18);
            this.m_lblUnit.Name = "m_lblUnit";
            this.m_lblUnit.Size = new System.Drawing.Size(0, 14);
            this.m_lblUnit.TabIndex = 29294;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(138, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.TabIndex = 29293;
            this.label5.Text = "实用量:";
            // 
            // m_cboUnit
            // 
            this.m_cboUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_cboUnit.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.m_cboUnit.DropButtonBackColor = System.Drawing.SystemColors.Control;
            this.m_cboUnit.DropButtonCursor = System.Windows.Forms.Cursors.Hand;
            this.m_cboUnit.DropButtonForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.m_cboUnit.flatFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboUnit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cboUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.ListBackColor = System.Drawing.SystemColors.Info;
            this.m_cboUnit.ListForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.ListSelectedBackColor = System.Drawing.Color.LightSteelBlue;
            this.m_cboUnit.ListSelectedForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.Location = new System.Drawing.Point(84, 14);
            this.m_cboUnit.m_BlnEnableItemEventMenu = true;
            this.m_cboUnit.MaxLength = 32767;
            this.m_cboUnit.Name = "m_cboUnit";
            this.m_cboUnit.SelectedIndex = -1;
            this.m_cboUnit.SelectedItem = null;
            this.m_cboUnit.SelectionStart = 0;
            this.m_cboUnit.Size = new System.Drawing.Size(51, 23);
            this.m_cboUnit.TabIndex = 29291;
            this.m_cboUnit.TextBackColor = System.Drawing.SystemColors.Info;
            this.m_cboUnit.TextForeColor = System.Drawing.SystemColors.WindowText;
            this.m_cboUnit.SelectedIndexChanged += new System.EventHandler(this.m_cboUnit_SelectedIndexChanged);
            this.m_cboUnit.evtAddItem += new System.EventHandler(this.m_cboUnit_evtAddItem);
            this.m_cboUnit.evtModifyItem += new System.EventHandler(this.m_cboUnit_evtModifyItem);
            this.m_cboUnit.evtDelItem += new System.EventHandler(this.m_cboUnit_evtDelItem);
            this.m_cboUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cboUnit_KeyDown);
            // 
            // m_lblGiveDrugRoute
            // 
            this.m_lblGiveDrugRoute.AutoSize = true;
            this.m_lblGiveDrugRoute.Location = new System.Drawing.Point(137, 53);
            this.m_lblGiveDrugRoute.Name = "m_lblGiveDrugRoute";
            this.m_lblGiveDrugRoute.Size = new System.Drawing.Size(56, 14);
            this.m_lblGiveDrugRoute.TabIndex = 29295;
            this.m_lblGiveDrugRoute.Text = "途  径:";
            // 
            // m_gpbTitle
            // 
            this.m_gpbTitle.Controls.Add(this.m_txtReComendQuantity);
            this.m_gpbTitle.Controls.Add(this.m_lblDrugName);
            this.m_gpbTitle.Controls.Add(this.label1);
            this.m_gpbTitle.Controls.Add(this.m_cboGiveDrugRoute);
            this.m_gpbTitle.Controls.Add(this.m_lblGiveDrugRoute);
            this.m_gpbTitle.Controls.Add(this.label2);
            this.m_gpbTitle.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbTitle.Location = new System.Drawing.Point(0, 469);
            this.m_gpbTitle.Name = "m_gpbTitle";
            this.m_gpbTitle.Size = new System.Drawing.Size(298, 80);
            this.m_gpbTitle.TabIndex = 22;
            this.m_gpbTitle.TabStop = false;
            // 
            // m_txtReComendQuantity
            // 
            this.m_txtReComendQuantity.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtReComendQuantity.Location = new System.Drawing.Point(40, 49);
            this.m_txtReComendQuantity.Name = "m_txtReComendQuantity";
            this.m_txtReComendQuantity.ReadOnly = true;
            this.m_txtReComendQuantity.Size = new System.Drawing.Size(95, 23);
            this.m_txtReComendQuantity.TabIndex = 29297;
            this.m_txtReComendQuantity.TabStop = false;
            // 
            // m_lblDrugName
            // 
            this.m_lblDrugName.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblDrugName.Location = new System.Drawing.Point(40, 21);
            this.m_lblDrugName.Name = "m_lblDrugName";
            this.m_lblDrugName.ReadOnly = true;
            this.m_lblDrugName.Size = new System.Drawing.Size(231, 23);
            this.m_lblDrugName.TabIndex = 29274;
            this.m_lblDrugName.TabStop = false;
            // 
            // m_gpbQTY
            // 
            this.m_gpbQTY.Controls.Add(this.m_txtQuantity);
            this.m_gpbQTY.Controls.Add(this.m_lblQuantity);
            this.m_gpbQTY.Controls.Add(this.label5);
            this.m_gpbQTY.Controls.Add(this.label71);
            this.m_gpbQTY.Controls.Add(this.m_cboUnit);
            this.m_gpbQTY.Controls.Add(this.m_lblUnit);
            this.m_gpbQTY.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gpbQTY.Location = new System.Drawing.Point(0, 543);
            this.m_gpbQTY.Name = "m_gpbQTY";
            this.m_gpbQTY.Size = new System.Drawing.Size(298, 43);
            this.m_gpbQTY.TabIndex = 29272;
            this.m_gpbQTY.TabStop = false;
            // 
            // m_txtQuantity
            // 
            this.m_txtQuantity.BackColor = System.Drawing.SystemColors.Info;
            this.m_txtQuantity.Location = new System.Drawing.Point(40, 14);
            this.m_txtQuantity.Name = "m_txtQuantity";
            this.m_txtQuantity.Size = new System.Drawing.Size(38, 23);
            this.m_txtQuantity.TabIndex = 29298;
            this.m_txtQuantity.TabStop = false;
            this.m_txtQuantity.TextChanged += new System.EventHandler(this.m_txtQuantity_TextChanged);
            this.m_txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantity_KeyDown);
            this.m_txtQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_txtQuantity_KeyUp);
            // 
            // m_lblToolTip
            // 
            this.m_lblToolTip.BackColor = System.Drawing.SystemColors.Info;
            this.m_lblToolTip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lblToolTip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblToolTip.ForeColor = System.Drawing.Color.Blue;
            this.m_lblToolTip.Location = new System.Drawing.Point(3, 455);
            this.m_lblToolTip.Name = "m_lblToolTip";
            this.m_lblToolTip.Size = new System.Drawing.Size(298, 15);
            this.m_lblToolTip.TabIndex = 29273;
            this.m_lblToolTip.Text = "label6";
            this.m_lblToolTip.Visible = false;
            // 
            // timToolTip
            // 
            this.timToolTip.Interval = 1000;
            this.timToolTip.Tick += new System.EventHandler(this.timToolTip_Tick);
            // 
            // m_dtpDate
            // 
            this.m_dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dtpDate.Location = new System.Drawing.Point(40, 591);
            this.m_dtpDate.Name = "m_dtpDate";
            this.m_dtpDate.Size = new System.Drawing.Size(95, 23);
            this.m_dtpDate.TabIndex = 29274;
            // 
            // m_btnReuse
            // 
            this.m_btnReuse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.m_btnReuse.DefaultScheme = true;
            this.m_btnReuse.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_btnReuse.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReuse.Hint = "";
            this.m_btnReuse.Location = new System.Drawing.Point(179, 592);
            this.m_btnReuse.Name = "m_btnReuse";
            this.m_btnReuse.Scheme = PinkieControls.ButtonXP.Schemes.Blue;
            this.m_btnReuse.Size = new System.Drawing.Size(39, 21);
            this.m_btnReuse.TabIndex = 29275;
            this.m_btnReuse.Text = "复用";
            this.m_btnReuse.Click += new System.EventHandler(this.m_btnReuse_Click);
            // 
            // frmOperationAnaDrug
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(301, 620);
            this.Controls.Add(this.m_btnReuse);
            this.Controls.Add(this.m_dtpDate);
            this.Controls.Add(this.m_gpbTitle);
            this.Controls.Add(this.m_cmdCancel);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdDelete);
            this.Controls.Add(this.lblAnaTime);
            this.Controls.Add(this.m_lblToolTip);
            this.Controls.Add(this.m_trvDrugList);
            this.Controls.Add(this.m_gpbQTY);
            this.Controls.Add(this.m_gpbJMY);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOperationAnaDrug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "单次术中用药";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmOperationAnaDrug_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOperationAnaDrug_Closing);
            this.Load += new System.EventHandler(this.frmOperationAnaDrug_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOperationAnaDrug_KeyDown);
            this.m_gpbJMY.ResumeLayout(false);
            this.m_gpbJMY.PerformLayout();
            this.m_gpbTitle.ResumeLayout(false);
            this.m_gpbTitle.PerformLayout();
            this.m_gpbQTY.ResumeLayout(false);
            this.m_gpbQTY.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
