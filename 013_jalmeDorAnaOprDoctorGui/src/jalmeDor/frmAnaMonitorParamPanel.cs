/*
 * Shows one intraoperative monitor parameter value in a small dialog and lets the user change or
 * delete it. The constructor takes the owning form, a monitor ID, the record (cast to
 * clsParamValueArg) and a parameter setting, then fills the name, value and time fields from the
 * record. Update and delete hand the record to clsAnaMonitorParamPanelDomain. When that call
 * returns 1, the code tells the owner through UpdateParamValue or DeleteParamValue and closes the
 * dialog. The owner is cast to frmAnaesthesiaRecord for these calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.IsolatedStore;


namespace jalmeDor
{
	namespace Ana.Opr.Doctor.Gui
	{
		public partial class frmAnaMonitorParamPanel : System.Windows.Forms.Form
		{
		
            /// <summary>
            /// Stays null when the parameterless constructor is used, and then m_mthShowRecord
            /// leaves the fields at their designer values.
            /// </summary>
            private jalmeDor.Ana.ValueObject.clsParamValueArg m_objParamValueArg = null;

            private Form m_frmPartent;
            clsAnaMonitorParamPanelDomain m_objDomain;

           jalmeDor.Ana.ValueObject.clsParamSetting m_objCollectSetting;
         
            private string m_strMonitorID;
            DateTime m_dtmServerTime;

            frmAnaesthesiaRecord m_objAnaForm;

			public frmAnaMonitorParamPanel()
			{			
				InitializeComponent();	
			}

			public frmAnaMonitorParamPanel(Form frmPartent,string p_strMonitorID,object p_objRecord, clsParamSetting p_objCollectSetting)
			{
				// Controls must exist before m_mthShowRecord writes into them, so
				// InitializeComponent runs first.
				InitializeComponent();

				m_strMonitorID=p_strMonitorID;

                m_objDomain = new clsAnaMonitorParamPanelDomain(this, frmPartent);
                m_objParamValueArg = (clsParamValueArg)p_objRecord;

                m_frmPartent = frmPartent;              
                m_objCollectSetting = p_objCollectSetting;

                m_mthShowRecord();
			}

			private void m_mthShowRecord()
			{
                if (m_objParamValueArg == null) return;

                m_lblParamName.Text = m_objParamValueArg.m_strParamString.ToString().Trim();
                m_txtQuantity.Text = m_objParamValueArg.m_fltValue.ToString().Trim();
                m_dtpOperateTime.Value = m_objParamValueArg.m_dtmParamTime;

                // Tag refers to the same record object, so any change made on update is also
                // visible through Tag.
                this.Tag = m_objParamValueArg;
			}

			private void m_cmdCancel_Click(object sender, EventArgs e)
			{
                Close();
			}

			private void m_cmdUpdate_Click(object sender, EventArgs e)
			{
                float v_fltNewValue;
                // Text that does not parse returns without saving or any message; for example "."
                // alone gets past the key filter but fails here.
                if (!float.TryParse(m_txtQuantity.Text.Trim(), out v_fltNewValue)) return;

                // The value before the edit is kept so the owner can be given both the old and the
                // new value.
                Single v_fltOldParamValue=m_objParamValueArg.m_fltValue;

                m_objParamValueArg.m_fltValue = Convert.ToSingle(m_txtQuantity.Text.ToString().Trim());
                DateTime  v_dtmOldDateTime= m_dtpOperateTime.Value;

                // Server time is read once and passed to both the domain call and the owner, so
                // both use the same timestamp.
                m_dtmServerTime = clsSystemTime.m_dtmNow;

               // 数据存储
                long v_lngRes = m_objDomain.m_lngUpdateMonitorParam(m_objParamValueArg, m_strMonitorID, m_objCollectSetting, v_dtmOldDateTime, m_dtmServerTime);
                // Only a result of 1 counts as success. Any other result leaves the dialog open,
                // with the new value already written into the record.
                if (v_lngRes == 1)
                {                    
                    ((frmAnaesthesiaRecord)m_frmPartent).UpdateParamValue(m_objParamValueArg.m_objParamID, m_objParamValueArg.m_dtmOperateTime, m_dtmServerTime,
                m_objParamValueArg.m_dtmParamTime, m_dtpOperateTime.Value, v_fltOldParamValue, float.Parse(m_txtQuantity.Text.Trim()), true);
                    Close();
                }
                else
                {
                }              
			}

			private void m_cmDelete_Click(object sender, EventArgs e)
			{
                // Choosing Cancel in the confirmation box leaves the record and the owner
                // unchanged.
                if (MessageBox.Show(this, "确定删除该参数？", "操作询问", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)	// 如果按“取消”	
                {
                    return;
                }
				else
				{
                    // The value is read before the delete so the owner can locate and remove the
                    // matching point.
                    Single v_fltOldParamValue = m_objParamValueArg.m_fltValue;

                     DateTime v_dtmOldDateTime = m_dtpOperateTime.Value;
                    long v_lngRes = m_objDomain.m_lngDeleteMonitorParam(m_objParamValueArg, m_objCollectSetting);
                    if (v_lngRes == 1)
                    {
                        ((frmAnaesthesiaRecord)m_frmPartent).DeleteParamValue(m_objParamValueArg.m_objParamID,
                            m_objParamValueArg.m_dtmParamTime, v_fltOldParamValue);
                        Close();
                    }
                    else
                    {
                    }                    
				}
			}

            private void frmAnaMonitorParamPanel_Load(object sender, EventArgs e)
            {               
                // Runs on Load, so this fixed screen position replaces the CenterScreen placement
                // set in the designer.
                this.Location = new System.Drawing.Point(600,88);
            }

            private void m_txtQuantity_KeyPress(object sender, KeyPressEventArgs e)
            {

                // True means the key is swallowed. Only the digits 0–9 and '.' clear it, so 'a' is
                // dropped while '5' is kept. Several dots can get through, and TryParse rejects
                // such text on update.
                bool blnHandled = true;
                for (int i = 0; i <= 9; i++)
                {
                    if (e.KeyChar.ToString() == i.ToString())
                    {
                        blnHandled = false;
                        break;
                    }
                }
                if (e.KeyChar.ToString() == ".".ToString())
                {
                    blnHandled = false;
                }

                // Backspace returns before Handled is set, so it always reaches the text box.
                if (e.KeyChar == Convert.ToChar(8)) //如果按下退格键
                {
                    return;
                }
                if (e.KeyChar.ToString() != Keys.Back.ToString())
                {
                    e.Handled = blnHandled;
                }

            }

            private void frmAnaMonitorParamPanel_KeyDown(object sender, KeyEventArgs e)
            {
                // KeyPreview is set in the designer, so Escape closes the dialog even while a
                // child control has focus.
                if (e.KeyCode != Keys.Escape) return;
                Close();
            }


		}
	}
}
