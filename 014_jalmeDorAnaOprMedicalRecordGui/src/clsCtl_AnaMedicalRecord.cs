/*
 * Controller between the anaesthesia medical-record form and its domain object. It copies form
 * controls into one shared record object, passes that object to the domain to add, modify or
 * delete a record, and loads a saved record back into the controls. The shared field
 * m_objMedicalVO is replaced by the query methods through out parameters, so add, modify and
 * delete act on whatever the last query or grid selection left in it. Coded fields are translated
 * between combo-box display text and short codes such as "0" and "1", and complications are stored
 * as a semicolon-joined code list. A second grid of analgesia rows is backed by m_dtGesiInfo,
 * which m_mthInit loads and the analgesia methods then edit in place after each successful domain
 * call.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataWindow;
using jalmeDor.Ana.Print.Tool;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Ana.Base.Utility;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using System.Runtime.CompilerServices;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Pub.PrintPreview;
using TextBoxFilterColumn = jalmeDor.Base.Control.ctlTextBoxItemSelected.TextBoxFilterColumn;
namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    /// <summary>
    ///Description: 病历浏览的处理对象
    /// </summary>
    internal class clsCtl_AnaMedicalRecord
    {
        /// <summary>
        /// 病历浏览的视图对象
        /// </summary>
        private frmAnaMedicalRecord m_objViewer;
        /// <summary>
        /// 病历浏览控制器的Value Object
        /// </summary>
        internal clsAnaMedicalRecord m_objMedicalVO = null;
        /// <summary>
        /// 病历浏览控制器的Domain Handler
        /// </summary>
        private clsAnaMedicalDomain m_objDomain;

        /// <summary>
        /// Table bound to the analgesia grid. It is loaded in m_mthInit, and the add, update and
        /// delete analgesia methods change its rows directly instead of querying again. Those
        /// methods need this table to be loaded first.
        /// </summary>
        private DataTable m_dtGesiInfo = null;
	

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_objFrom"></param>
        public clsCtl_AnaMedicalRecord(frmAneViewBase p_objFrom)
        {
            // The explicit cast throws InvalidCastException if the form passed in is any other
            // subclass of frmAneViewBase.
            m_objViewer = (frmAnaMedicalRecord)p_objFrom;
            m_objDomain = new clsAnaMedicalDomain();
            // Starts with an empty record so that methods guarded by a null check can run before
            // any query has filled it.
            m_objMedicalVO = new clsAnaMedicalRecord();
        }

        /// <summary>
        /// 新增加门诊病人的手术申请（门诊病人要求手术到手术室进行麻醉）
        /// </summary>
        public void m_mthAddOutpatientRecord()
        {
            // Builds an operation requisition for an outpatient from the outpatient entry fields;
            // this record is separate from m_objMedicalVO.
            clsOperationRequisition appVO = new clsOperationRequisition();
            appVO.m_strInPatientID = this.m_objViewer.m_txtoutpatientinNo.Text;
            // This starting value is never read, because an out argument must be assigned by the
            // method that is called.
            DateTime genertetime = jalmeDor.Ana.Base.CommonInfo.clsSystemTime.m_dtmNow;
            // The result code is not checked; only the date written to the out parameter is used.
            m_objDomain.m_lngGetInPatintDate(appVO.m_strInPatientID, out genertetime);
            // The string form of the returned date is compared with fixed text for the minimum
            // date. When it matches, no admission date was found and the current system time is
            // used instead.
            if (genertetime.ToString() != "0001-1-1 00:00:00")
            {
                appVO.m_dtmInPatientDate = genertetime;
            }
            else
            {
                appVO.m_dtmInPatientDate = clsSystemTime.m_dtmNow;
            }
            //手术申请的时间（门诊病人）
            appVO.m_dtmOpenDate = clsSystemTime.m_dtmNow;
            // The creator is the employee who is logged in.
            appVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            appVO.m_strPatientname_vchr = m_objViewer.m_txtoutpatientinName.Text;
            appVO.m_strAge_vchr = m_objViewer.m_txtoutpatientinAge.Text;
            // The department ID comes from the selector's value member and the name from its
            // display text, so both must come from the same selection.
            appVO.m_strDeptID = this.m_objViewer.m_txtAppDept.SelectedValue;
            appVO.m_strAppDeptName = this.m_objViewer.m_txtAppDept.Text;

            // Only a positive result refreshes the grid. A result of zero or below does nothing
            // and shows no message.
            long lngResult = m_objDomain.m_lngAddOutpatientRecord(appVO);
            if (lngResult > 0)
            {
                // Queries the grid again using the date range on the form so the new application
                // appears. The same call also replaces m_objMedicalVO through its out parameter.
                clsQueryApplication_VO queryVO = new clsQueryApplication_VO();
                queryVO.m_dtFrom = this.m_objViewer.m_dtDataFrom.Value;
                queryVO.m_dtTo = this.m_objViewer.m_dtDateTo.Value;

                DataTable dtResult = null;
                lngResult = m_objDomain.m_lngQueryApplicationInfo(queryVO, out m_objMedicalVO, out dtResult);
                // The success message is shown only after the grid has been rebound. If the query
                // fails, the record stays added, but the user sees no message.
                if (lngResult > -1 && dtResult != null)
                {
                    this.m_objViewer.m_dgAppData.DataSource = dtResult;
                    MessageBox.Show("添加成功！");
                }
            }
        }

        /// <summary>
        /// 添加新记录
        /// </summary>
        public void m_mthAddNewRecord()
        {
            // Copies the form into the shared record first; if there is no record to fill, nothing
            // is saved.
            this.m_mthGetUIData();
            if (this.m_objMedicalVO == null)
                return;
            clsAnaMedicalRecord objRequisition = this.m_objMedicalVO;

            // One database-server time is used for both the create date and the open date. It
            // replaces the local time that m_mthGetUIData put in the create date.
            DateTime dtmCreateDate = clsSystemTime.m_dtmDBNow;
            m_objMedicalVO.m_dtmCreateDate = dtmCreateDate;
            this.m_objMedicalVO.m_dtmOpenDate = dtmCreateDate;
            this.m_objMedicalVO.m_strModifyUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            this.m_objMedicalVO.m_strCreateUserID = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
            // The status is read from the m_colStatus cell of the first selected grid row. A row
            // must be selected and the cell must hold an integer, or this line throws.
            objRequisition.m_intStatus = System.Convert.ToInt32(this.m_objViewer.m_dgAppData.SelectedRows[0].Cells["m_colStatus"].Value.ToString());

            long lngResult = 0;
            lngResult = this.m_objDomain.m_lngAddNewRecord(objRequisition);
            // The test here is greater than -1, so a result of zero also counts as success. The
            // outpatient and analgesia methods require a result greater than 0.
            if (lngResult > -1)
            {
                MessageBox.Show("添加成功！");
            }
        }

        /// <summary>
        /// 修改申请记录
        /// </summary>
        public void m_mthModifyRecord()
        {
            // Needs a selected row whose bound item is a DataRowView; any other case returns
            // without saving.
            if (this.m_objViewer.m_dgAppData.SelectedRows == null || this.m_objViewer.m_dgAppData.SelectedRows.Count == 0)
                return;
            DataRowView objRowView = this.m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem as DataRowView;
            DataRow pResult = objRowView == null ? null : objRowView.Row;
            if (pResult == null)
                return;

            // The patient and register IDs are taken from the selected grid row before the form is
            // read. They survive the next call because m_mthGetUIData does not set these two
            // fields.
            this.m_objMedicalVO.m_strPatientID = pResult["patientid_chr"].ToString().Trim();
            this.m_objMedicalVO.m_strRegisterID = pResult["registerid_chr"].ToString().Trim();

            // Copies the form values over the shared record; the IDs set above stay as they are.
            m_mthGetUIData();
            if (this.m_objMedicalVO == null)
                return;


            //记录修改的时间
            DateTime dtmModifyDate = clsSystemTime.m_dtmDBNow;
            // The modify time comes from the database server clock, the same source that
            // m_mthAddNewRecord uses for creation.
            this.m_objMedicalVO.m_dtmModifyDate = dtmModifyDate;

            clsAnaMedicalRecord objRequisition = this.m_objMedicalVO;

             // As with adding a record, any result above -1 counts as success.
             long lngResult = this.m_objDomain.m_lngModifyRecord(objRequisition);
            if (lngResult > -1)
            {
                MessageBox.Show("修改成功！");
            }
        }

        /// <summary>
        /// 删除申请记录
        /// </summary>
        internal void m_mthDeleteRcord()
        {
            // Deleting uses the shared record as the carrier for the ID, so the method returns if
            // that record is missing.
            if (this.m_objMedicalVO == null)
                return;
            if (this.m_objViewer.m_dgAppData.SelectedRows == null || this.m_objViewer.m_dgAppData.SelectedRows.Count == 0)
                return;
            DataRowView objRowView = this.m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem as DataRowView;
            DataRow pResult = objRowView == null ? null : objRowView.Row;
            if (pResult == null)
                return;

            // Cancel is the default button, so pressing Enter does not delete; only OK continues.
            if (MessageBox.Show("确定删除该记录？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                return;

            clsAnaMedicalRecord objRequisition = this.m_objMedicalVO;
            // Only the anaesthesia ID from the colAnaID cell is set before the delete; the other
            // fields in the record are left as they were.
            this.m_objMedicalVO.m_intAnaesthesiaID = System.Convert.ToInt32(this.m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());

            // The domain receives the whole shared record, with its anaesthesia ID replaced by the
            // one from the selected row.
            long lngResult = this.m_objDomain.m_lngDeleteRecord(this.m_objMedicalVO);
            if (lngResult > -1)
            {
                MessageBox.Show("删除成功！");
                // On success the row is removed from the bound table on the client, not by
                // querying again. AcceptChanges then commits any other pending row states in that
                // table.
                DataTable dt = (DataTable)this.m_objViewer.m_dgAppData.DataSource;
                dt.Rows.Remove(pResult);
                dt.AcceptChanges();
                // Sets the same table as the grid's data source again after the local removal.
                this.m_objViewer.m_dgAppData.DataSource = dt;
            }
        }

      
        /// <summary>
        /// 获取界面数据
        /// </summary>
        public void m_mthGetUIData()
        {
          
            // Fills only an existing record object and never creates one; callers check for null
            // again afterwards.
            if (this.m_objMedicalVO == null)
                return;

            // Local machine time; m_mthAddNewRecord replaces it with database time before saving.
            m_objMedicalVO.m_dtmCreateDate = System.DateTime.Now;

            //麻醉手术时间
            this.m_objMedicalVO.m_dtpOPERATIONTIME_DAT = m_objViewer.m_dtpOprationTime.Value;

            //手术名称
            this.m_objMedicalVO.m_strOprationName_VCHR = this.m_objViewer.m_txtOperationName.Text;

            //麻醉方法
            this.m_objMedicalVO.m_strAnamode_chr = this.m_objViewer.m_txtAnaMode.Text;

            //ASA分级
            this.m_objMedicalVO.m_strASALever_VCHR = this.m_objViewer.txtAsa_AsaLevel.Text;

            //镇痛
            this.m_objMedicalVO.m_strANALGESIA_VCHR = this.m_objViewer.m_txtAnalgesia.Text;

            //镇痛方法
            this.m_objMedicalVO.m_strAnalgesiamethod_VCHR = this.m_objViewer.m_txtAnalgesiaMethod.Text;

            ///伴发疾病
            this.m_objMedicalVO.m_strAnaOutPatient_CHR = this.m_objViewer.m_txtAnaoutpatient.Text;

            ///PACU入室GAB
            this.m_objMedicalVO.m_strOutpacuSteward_CHR = this.m_objViewer.m_cboOutpacusteward.Text;

            ///PACU出室GAB
            this.m_objMedicalVO.m_strINpacuSteward_CHR = this.m_objViewer.m_cboINpacusteward.Text;

            ///PACU时间
            this.m_objMedicalVO.m_strPACUtime_VCHR = this.m_objViewer.m_textPACUtime.Text;

            ///CPR
            if(this.m_objViewer.m_cboCPR.Text=="无")
            {
                // CPR: "无" is stored as "0" and "有" as "1". Any other text, including an empty
                // box, leaves the CPR code as it already was in the record.
                this.m_objMedicalVO.m_strCPR_CHR = "0";
            }
            else if(this.m_objViewer.m_cboCPR.Text=="有")
            {
                this.m_objMedicalVO.m_strCPR_CHR = "1";
                // The CPR result is set only when CPR is "有": "复苏失败" becomes "0" and "复苏成功"
                // becomes "1". Any other text keeps the previous result code.
                if( this.m_objViewer.m_cboCPRresult.Text=="复苏失败")
                {
                    this.m_objMedicalVO.m_strCPRRESULT_CHR = "0";
                }
                else if( this.m_objViewer.m_cboCPRresult.Text=="复苏成功")
                {
                    this.m_objMedicalVO.m_strCPRRESULT_CHR = "1";
                }
            }

            ///AWARENESS
            if(this.m_objViewer.m_cboAWARENESS.Text=="无")
            {
                // This field and the yes/no fields that follow store "0" only for the exact text
                // "无"; any other text, even an empty box, is stored as "1". For example, a blank
                // AWARENESS box saves "1".
                this.m_objMedicalVO.m_strAWARENESS_VCHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strAWARENESS_VCHR = "1";
            }

            ///UNEXPECTED
            if(this.m_objViewer.m_cboUNEXPECTED.Text=="无")
            {
                this.m_objMedicalVO.m_strUNEXPECTED_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strUNEXPECTED_CHR = "1";
            }
            
            ///SPO2LOWER
            if(this.m_objViewer.m_cboSPO2LOWER.Text=="无")
            {
                this.m_objMedicalVO.m_strSPO2LOWER_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strSPO2LOWER_CHR = "1";
            }
            
            ///ANALEPTIC
            if(this.m_objViewer.m_cboANALEPTIC.Text=="无")
            {
                this.m_objMedicalVO.m_strANALEPTIC_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strANALEPTIC_CHR = "1";
            }
           
            ///ASPIRATION
            if(this.m_objViewer.m_cboASPIRATION.Text=="无")
            {
                this.m_objMedicalVO.m_strASPIRATION_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strASPIRATION_CHR = "1";
            }

            ///ACCIDENTALDEATH
            if(this.m_objViewer.m_cboACCIDENTALDEATH.Text=="无")
            {
                this.m_objMedicalVO.m_strACCIDENTALDEATH_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strACCIDENTALDEATH_CHR = "1";
            }

            ///UNITEC
            if(this.m_objViewer.m_cboUNITEC.Text=="无")
            {
                // "无" maps to "0". The four named techniques map to codes "1" to "4" in the order
                // listed. Any other text keeps the previous code, and loading the record later
                // shows that code as raw text.
                this.m_objMedicalVO.m_strUNITEC_VCHR = "0";
            }
            else
            {
                if(this.m_objViewer.m_cboUNITEC.Text=="自体血回输")
                {
                    this.m_objMedicalVO.m_strUNITEC_VCHR = "1";
                }
                else if(this.m_objViewer.m_cboUNITEC.Text=="体外循环")
                {
                    this.m_objMedicalVO.m_strUNITEC_VCHR = "2";
                }
                else if(this.m_objViewer.m_cboUNITEC.Text=="食道超声")
                {
                    this.m_objMedicalVO.m_strUNITEC_VCHR = "3";
                }
                else if(this.m_objViewer.m_cboUNITEC.Text=="凝血功能检测")
                {
                    this.m_objMedicalVO.m_strUNITEC_VCHR = "4";
                }
            }

            ///COMPLICATION
            this.m_objMedicalVO.m_strCOMPLICATION_VCHR = null;
            // The "no complication" box stores "0" by itself and ignores every other box.
            // Otherwise each ticked box appends its code and a semicolon, in the order of these
            // tests. Appending to null starts from an empty string, so ticking the first and third
            // boxes gives "1;3;". If nothing is ticked, the value stays null.
            if(this.m_objViewer.m_cboCOMPLICATIONno.Checked)
            {
                this.m_objMedicalVO.m_strCOMPLICATION_VCHR="0";
            }
            else
            {
                if (this.m_objViewer.m_cboCOMPLICATIONhtt.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "1;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONlsj.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "2;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONxz.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "3;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONmw.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "4;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONre.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "5;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONcp.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "6;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONltn.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "7;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONjt.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "8;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONwx.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "9;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONfss.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "10;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONzqx.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "11;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONjl.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "12;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONtj.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "13;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONltn.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "14;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONgr.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "15;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONnyw.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "16;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONdfy.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "17;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONqjm.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "18;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONqx.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "19;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONjgr.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "20;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONhjl.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "21;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONyht.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "22;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONhsz.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "23;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONsma.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "24;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONpxm.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "25;";
                }
                if (this.m_objViewer.m_cboCOMPLICATIONqgz.Checked)
                {
                    this.m_objMedicalVO.m_strCOMPLICATION_VCHR += "26;";
                }
                // The free-text complication is copied only in this branch and only when it is not
                // empty. In every other case the field keeps whatever value it already had.
                if (this.m_objViewer.m_txtOther.Text != "")
                {
                    this.m_objMedicalVO.m_strCOMPLICATIONOTHER_VCHR = this.m_objViewer.m_txtOther.Text;
                }
            }
            ///OUTBOOLD
            if(this.m_objViewer.m_cboOUTBOOLD.Text=="否")
            {
                // "否" is stored as "0"; any other text, including an empty box, is stored as "1".
                this.m_objMedicalVO.m_strOUTBOOLD_CHR = "0";
            }
            else
            {
                this.m_objMedicalVO.m_strOUTBOOLD_CHR = "1";
            }            

            ///OprationUseTime
            this.m_objMedicalVO.m_strOPRATIONUSETIME_CHR = null;
            // The two antibacterial fields are saved as the combo text itself, with no code
            // mapping.
            this.m_objMedicalVO.m_strANTIBACTERIAL_CHR = this.m_objViewer.m_cboANTIBACTERIAL.Text;
            this.m_objMedicalVO.m_strANTIBACTERIALUSETIME_CHR = this.m_objViewer.m_cboANTIBACTERIALUSETIME.Text;
  
            // The anaesthetist name is the text of the first list item, so the list needs at least
            // one entry or this line throws.
            this.m_objMedicalVO.m_strANADOCTOR_VCHR = this.m_objViewer.m_lsvAnaesthetist.Items[0].Text;
            // Signers are gathered last, from the same anaesthetist list.
            m_mthGetSign(this.m_objMedicalVO);
        }

        /// <summary>
        /// Collects signer entries from the anaesthetist list view using clsControlHelper and
        /// attaches the list to the record. The capacity of 6 only sets the starting size; it is
        /// not a limit on the number of signers.
        /// </summary>
        private void m_mthGetSign(clsAnaMedicalRecord objRequisition)
        {
            List<clsEmrSigns_VO> signList = new List<clsEmrSigns_VO>(6);
            clsControlHelper ctlHelper = new clsControlHelper();
            ctlHelper.m_mthGetSign(m_objViewer.m_lsvAnaesthetist, signList);
            objRequisition.objSignerArr = signList;
        }

        /// <summary>
        /// Splits the stored list on ';' and looks for a whole token, so a short code cannot match
        /// inside a longer one. For "11;21;" the tokens are "11", "21" and "", so a test for "1"
        /// returns false. The code list must not be null, because Split is called on it.
        /// </summary>
        private static bool m_blnHasComplicationCode(string p_strCodes, string p_strCode)
        {
            return Array.IndexOf(p_strCodes.Split(';'), p_strCode) >= 0;
        }

        /// <summary>
        /// 根据选择的麻醉申请数据对应的麻醉ID，InpatientID,SignSequence，寻找麻醉病历
        /// </summary>
        public void m_mthQueryPreoperAnaInfo()
        {
            // Does nothing when no application row is selected.
            if (m_objViewer.m_dgAppData.SelectedRows.Count <= 0)
                return;
             
            int intAnaId = 0;
            // The anaesthesia ID of the selected application is the key used to look up its
            // medical record.
            intAnaId = System.Convert.ToInt32(this.m_objViewer.m_dgAppData.SelectedRows[0].Cells["colAnaID"].Value.ToString());
            //先清空面板
            m_mthClearControl();
            // Clears the shared record so that the domain's out value alone decides which branch
            // follows: a saved record, or a new record seeded from the grid row.
            this.m_objMedicalVO = null;
            clsEmrSigns_VO[] arrSigner = null; //办证人员信息
            long lngResult = 0;
            
            // The result code is not used; only whether a record came back matters.
            lngResult = this.m_objDomain.m_lngQueryMedicalInfo(intAnaId, out m_objMedicalVO,out  arrSigner);
            if (this.m_objMedicalVO != null)
            {
                this.m_objViewer.m_dtpOprationTime.Value = this.m_objMedicalVO.m_dtpOPERATIONTIME_DAT;
                this.m_objViewer.m_txtOperationName.Text = this.m_objMedicalVO.m_strOperationname_chr;
                this.m_objViewer.m_txtAnaMode.Text = this.m_objMedicalVO.m_strAnamode_chr;
                this.m_objViewer.txtAsa_AsaLevel.Text = this.m_objMedicalVO.m_strASALever_VCHR;
                this.m_objViewer.m_txtAnalgesia.Text = this.m_objMedicalVO.m_strANALGESIA_VCHR;
                this.m_objViewer.m_txtAnalgesiaMethod.Text = this.m_objMedicalVO.m_strAnalgesiamethod_VCHR ;
                this.m_objViewer.m_txtAnaoutpatient.Text = this.m_objMedicalVO.m_strAnaOutPatient_CHR ;
                this.m_objViewer.m_cboOutpacusteward.Text = this.m_objMedicalVO.m_strOutpacuSteward_CHR ;
                this.m_objViewer.m_cboINpacusteward.Text = this.m_objMedicalVO.m_strINpacuSteward_CHR ;
                this.m_objViewer.m_textPACUtime.Text = this.m_objMedicalVO.m_strPACUtime_VCHR ;
                // Reverse of the CPR mapping in m_mthGetUIData. A code other than "0" or "1"
                // leaves the combo empty, as m_mthClearControl left it. The result combo is filled
                // only when the CPR code is "1".
                if(this.m_objMedicalVO.m_strCPR_CHR=="0")
                {
                    this.m_objViewer.m_cboCPR.Text = "无";
                }
                else if(this.m_objMedicalVO.m_strCPR_CHR=="1")
                {
                    this.m_objViewer.m_cboCPR.Text = "有";
                    if(this.m_objMedicalVO.m_strCPRRESULT_CHR=="0")
                    {
                        this.m_objViewer.m_cboCPRresult.Text = "复苏失败";
                    }
                    else if(this.m_objMedicalVO.m_strCPRRESULT_CHR=="1")
                    {
                        this.m_objViewer.m_cboCPRresult.Text = "复苏成功";
                    }
                }
                // For this field and the similar fields below, only "0" shows "无"; any other
                // value, including null, shows "有". This mirrors the saving rule, where only "无"
                // stores "0".
                if(this.m_objMedicalVO.m_strAWARENESS_VCHR=="0")
                {
                    this.m_objViewer.m_cboAWARENESS.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboAWARENESS.Text = "有";
                }
                if(this.m_objMedicalVO.m_strUNEXPECTED_CHR=="0")
                {
                    this.m_objViewer.m_cboUNEXPECTED.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboUNEXPECTED.Text = "有";
                }
                if(this.m_objMedicalVO.m_strSPO2LOWER_CHR=="0")
                {
                    this.m_objViewer.m_cboSPO2LOWER.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboSPO2LOWER.Text = "有";
                }
                if(this.m_objMedicalVO.m_strANALEPTIC_CHR=="0")
                {
                    this.m_objViewer.m_cboANALEPTIC.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboANALEPTIC.Text = "有";
                }
                if(this.m_objMedicalVO.m_strASPIRATION_CHR=="0")
                {
                    this.m_objViewer.m_cboASPIRATION.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboASPIRATION.Text = "有";
                }
                // Codes "0" to "4" map back to their display names. Any other stored value is
                // shown as raw text, so it will not match a list entry.
                if(this.m_objMedicalVO.m_strUNITEC_VCHR=="0")
                {
                    this.m_objViewer.m_cboUNITEC.Text = "无";
                }
                else if(this.m_objMedicalVO.m_strUNITEC_VCHR=="1")
                {
                    this.m_objViewer.m_cboUNITEC.Text = "自体血回输";
                }
                else if(this.m_objMedicalVO.m_strUNITEC_VCHR=="2")
                {
                    this.m_objViewer.m_cboUNITEC.Text = "体外循环";
                }
                else if(this.m_objMedicalVO.m_strUNITEC_VCHR=="3")
                {
                    this.m_objViewer.m_cboUNITEC.Text = "食道超声";
                }
                else if(this.m_objMedicalVO.m_strUNITEC_VCHR=="4")
                {
                    this.m_objViewer.m_cboUNITEC.Text = "凝血功能检测";
                }
                else
                    this.m_objViewer.m_cboUNITEC.Text = this.m_objMedicalVO.m_strUNITEC_VCHR;

                if(this.m_objMedicalVO.m_strACCIDENTALDEATH_CHR=="0")
                {
                    this.m_objViewer.m_cboACCIDENTALDEATH.Text = "无";
                }
                else
                {
                    this.m_objViewer.m_cboACCIDENTALDEATH.Text = "有";
                }
                // "0" ticks only the "no complication" box. Each code check that follows tests
                // whole tokens, so "0" ticks no other box. A list such as "1;3;" ticks the first
                // and third boxes.
                if (this.m_objMedicalVO.m_strCOMPLICATION_VCHR == "0")
                {
                    this.m_objViewer.m_cboCOMPLICATIONno.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "1"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONhtt.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "2"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONlsj.Checked=true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "3"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONxz.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "4"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONmw.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "5"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONre.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "6"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONcp.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "7"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONltn.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "8"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONjt.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "9"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONwx.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "10"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONfss.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "11"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONzqx.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "12"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONjl.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "13"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONtj.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "14"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONltn.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "15"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONgr.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "16"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONnyw.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "17"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONdfy.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "18"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONqjm.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "19"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONqx.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "20"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONjgr.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "21"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONhjl.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "22"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONyht.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "23"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONhsz.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "24"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONsma.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "25"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONpxm.Checked = true;
                }
                if (m_blnHasComplicationCode(this.m_objMedicalVO.m_strCOMPLICATION_VCHR, "26"))
                {
                    this.m_objViewer.m_cboCOMPLICATIONqgz.Checked = true;
                }
                // The free-text complication is shown only when it is not empty.
                if (!string.IsNullOrEmpty(this.m_objMedicalVO.m_strCOMPLICATIONOTHER_VCHR))
                {
                    this.m_objViewer.m_txtOther.Text = this.m_objMedicalVO.m_strCOMPLICATIONOTHER_VCHR;
                }

               
                // Only "0" shows "否"; any other value, including null, shows "是".
                if(this.m_objMedicalVO.m_strOUTBOOLD_CHR == "0")
                {
                    this.m_objViewer.m_cboOUTBOOLD.Text = "否";
                }
                else
                {
                    this.m_objViewer.m_cboOUTBOOLD.Text = "是";
                }
                this.m_objViewer.m_cboANTIBACTERIAL.Text = this.m_objMedicalVO.m_strANTIBACTERIAL_CHR;
                this.m_objViewer.m_cboANTIBACTERIALUSETIME.Text = this.m_objMedicalVO.m_strANTIBACTERIALUSETIME_CHR;
                // Each signer becomes a list item holding the name, a "0" sub-item and the
                // employee ID, with the employee object in its Tag. Only signers whose controlName
                // is "麻醉医师" are added to the anaesthetist list. intArrIndex advances on both
                // branches, so it always points at the current loop element.
                if (arrSigner != null && arrSigner.Length != 0)
                {
                    int intArrIndex = 0;
                    foreach (clsEmrSigns_VO objSign in arrSigner)
                    {
                        ListViewItem lsviSign = new ListViewItem(objSign.objEmployee.m_strLASTNAME_VCHR);
                        lsviSign.SubItems.Add("0");
                        //以下属性和顺序要和clsControlHelper类中获取签名数据的代码部分一致
                        lsviSign.SubItems.Add(objSign.objEmployee.m_strEMPID_CHR);
                        lsviSign.Tag = objSign.objEmployee;
                        if (arrSigner[intArrIndex].controlName == "麻醉医师")
                        {
                            m_objViewer.m_lsvAnaesthetist.Items.Add(lsviSign);
                            intArrIndex++;
                        }
                        else
                        {
                            intArrIndex++;
                        }
                    }
                }

            }
            else
            {
                // When no record has been saved yet, a new record is seeded from the selected
                // application row. Its IDs and sign sequence come from the row, and the operation
                // name and anaesthesia mode are put on the form for the user to edit. The hard
                // cast needs a DataRowView bound item, and the integer columns must hold numbers.
                m_objMedicalVO = new clsAnaMedicalRecord();
                DataRow pResult = ((DataRowView)m_objViewer.m_dgAppData.SelectedRows[0].DataBoundItem).Row;
                this.m_objMedicalVO.m_strInPatientID = pResult["inpatientid_chr"].ToString().Trim();
                this.m_objMedicalVO.m_intAnaesthesiaID = System.Convert.ToInt32(pResult["anaid_int"].ToString().Trim());
                this.m_objMedicalVO.m_strRegisterID = pResult["registerid_chr"].ToString().Trim();
                this.m_objMedicalVO.m_strPatientID = pResult["patientid_chr"].ToString().Trim();
                this.m_objViewer.m_txtOperationName.Text = pResult["operationname_chr"].ToString().Trim();
                this.m_objViewer.m_txtAnaMode.Text = pResult["anamode_chr"].ToString().Trim();
                this.m_objMedicalVO.m_intSignSequence = System.Convert.ToInt32(pResult["signsequence_int"].ToString().Trim());
            }
        }

        /// <summary>
        /// Resets every medical-record control, the anaesthetist list and the outpatient entry
        /// fields, so an earlier patient's values are not mixed into the next load or save. Neither
        /// grid is touched.
        /// </summary>
        public void m_mthClearControl()
        {
            this.m_objViewer.m_cboANALEPTIC.Text = "";
            this.m_objViewer.m_cboANTIBACTERIAL.Text = "";
            this.m_objViewer.m_cboANTIBACTERIALUSETIME.Text = "";
            this.m_objViewer.txtAsa_AsaLevel.Text = "";
            this.m_objViewer.m_cboASPIRATION.Text = "";
            this.m_objViewer.m_cboAWARENESS.Text = "";
            this.m_objViewer.m_cboCOMPLICATIONcp.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONdfy.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONfss.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONgr.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONhjl.Checked= false;
            this.m_objViewer.m_cboCOMPLICATIONhsz.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONhtt.Checked = false;
            this.m_objViewer.m_cboCOMPLICATIONjgr.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONjl.Checked = false;
            this.m_objViewer.m_cboCOMPLICATIONjt.Checked = false;
            this.m_objViewer.m_cboCOMPLICATIONlsj.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONltn.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONmw.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONno.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONnyw.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONpxm.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONqgz.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONqjm.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONqx.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONre.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONsma.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONtj.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONwx.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONxz.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONyht.Checked=false;
            this.m_objViewer.m_cboCOMPLICATIONzqx.Checked=false;
            this.m_objViewer.m_cboANTIBACTERIALUSETIME.Text = "";
            this.m_objViewer.m_cboANTIBACTERIAL.Text = "";
            this.m_objViewer.m_cboOUTBOOLD.Text = "";
            this.m_objViewer.m_cboACCIDENTALDEATH.Text = "";
            this.m_objViewer.m_cboUNITEC.Text = "";
            this.m_objViewer.m_textPACUtime.Text = "";
            this.m_objViewer.m_cboCPR.Text = "";
            this.m_objViewer.m_cboCPRresult.Text = "";
            this.m_objViewer.m_cboINpacusteward.Text = "";
            this.m_objViewer.m_cboOutpacusteward.Text = "";
            this.m_objViewer.m_txtAnaoutpatient.Text = "";
            this.m_objViewer.m_cboSPO2LOWER.Text = "";
            this.m_objViewer.m_cboUNEXPECTED.Text = "";
            this.m_objViewer.m_txtAnalgesia.Text = "";
            this.m_objViewer.m_txtAnalgesiaMethod.Text = "";
            this.m_objViewer.m_txtAnaMode.Text = "";
            this.m_objViewer.m_txtOperationName.Text = "";
            this.m_objViewer.m_lsvAnaesthetist.Items.Clear();
              // Resets the Tag on the anaesthesia-mode box as well as its text.
              this.m_objViewer.m_txtAnaMode.Tag ="";
              m_objViewer.m_txtoutpatientinNo.Text = "";
              m_objViewer.m_txtoutpatientinName.Text = "";
              this.m_objViewer.m_txtAppDept.Text = "";
              m_objViewer.m_txtoutpatientinAge.Text = "";
        }

        /// <summary>
        /// Runs the application query. The grid is rebound only when rows come back, so an empty
        /// result leaves the old rows on screen. m_objMedicalVO is replaced by the out value in
        /// every case.
        /// </summary>
        public void m_mthQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO)
        {
            DataTable dtResult = null;
            long lngResult = m_objDomain.m_lngQueryApplicationInfo(p_objQueryVO, out m_objMedicalVO, out dtResult);

            if (dtResult != null && dtResult.Rows.Count>0)
            {
                this.m_objViewer.m_dgAppData.DataSource = dtResult;
            }
        }

        /// <summary>
        /// 查询麻醉工作量统计情况
        /// </summary>
        /// <param name="p_dtmStart">查询起始时间</param>
        /// <param name="p_dtmEnd">查询结束时间</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns>大于0 成功 小于0 查询出错</returns>
        public long m_lngQueryAnaReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            // Passes the call straight to the domain; the return code and table come back
            // unchanged.
            return m_objDomain.m_lngQueryAnaReport(p_dtmStart, p_dtmEnd, out p_dtResult);
        }


        public void m_mthInit()
        {
            // Automatic column generation is off, so the grid shows only designer columns. Other
            // methods read cells by column name, such as colAnaID and m_colStatus, so those
            // columns must exist.
            this.m_objViewer.m_dgAppData.AutoGenerateColumns = false;

            clsSignatureTool objsignTool = new clsSignatureTool();
            // Links the anaesthetist doctor button to the anaesthetist list view, which
            // m_mthGetUIData and m_mthGetSign later read.
            objsignTool.m_mthBind(m_objViewer.m_cmdAnaDoctor, m_objViewer.m_lsvAnaesthetist, 1, false);

            DataTable dtEmpInfo = null;
            long lngRes = 0;
            // The return code is not checked. Both the employee selector and the department
            // selector are set up only when the employee table loads, so if it is null the
            // department selector is left unbound.
            lngRes = this.m_objDomain.m_lngGetAllEmployeeInfo(out dtEmpInfo);
            if (dtEmpInfo != null)
            {
                m_objViewer.m_ctlEmployeeSelect.DisplayMember = "lastname_vchr";
                m_objViewer.m_ctlEmployeeSelect.ValueMember = "empid_chr";
                // Columns shown in the employee picker's drop-down list; the display and value
                // members above must name columns in this table.
                m_objViewer.m_ctlEmployeeSelect.Columns.AddRange(new TextBoxFilterColumn[] { 
                    new TextBoxFilterColumn("empid_chr", "员工ID", 0),
		            new TextBoxFilterColumn("empno_chr", "员工工号", 80),
		            new TextBoxFilterColumn("lastname_vchr", "员工姓名", 80) });

                m_objViewer.m_ctlEmployeeSelect.DataSource = dtEmpInfo;

                TextBoxFilterColumn[] txtColDataSrc;
                txtColDataSrc = new TextBoxFilterColumn[]{
		            new TextBoxFilterColumn("deptid_chr", "部门ID",0),
		            new TextBoxFilterColumn("deptname_vchr", "部门名称",80),		
	                new TextBoxFilterColumn("pycode_chr", "拼音码",80),
		            new TextBoxFilterColumn("wbcode_chr", "五笔码",80)
	            };
                // The department picker can filter on its pinyin and wubi code columns; its value
                // member is the department ID that m_mthAddOutpatientRecord reads.
                m_objViewer.m_txtAppDept.Columns.AddRange(txtColDataSrc);
                m_objViewer.m_txtAppDept.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDept.DisplayMember = "deptname_vchr";
                // The department data comes from the shared department table held by
                // clsDepartmentManager, not from this domain object.
                m_objViewer.m_txtAppDept.DataSource = clsDepartmentManager.M_dtDeptInfo;
            }
            // The result code is ignored. The grid is bound whenever the table loaded.
            m_objDomain.m_lngGetAllanalgesiInfo(out m_dtGesiInfo);
            if (m_dtGesiInfo != null)
            {
                this.m_objViewer.m_dgvanalgesi.DataSource = m_dtGesiInfo;
            }
            // Operation names come from the shared ICD code domain instance. A failure while
            // loading them is only shown in a message box, and initialisation continues.
            clsICDCodeDomain objICDCodeData = clsICDCodeDomain.GetInstance();
            try
            {
                m_objViewer.m_txtOperationName.DataSource = objICDCodeData.m_objGetOperationName();
                m_objViewer.m_txtOperationName.TextColumnIndex = 1;
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsMessageBox.Show(objEx.Message);
            }
        }

        /// <summary>
        /// Adds an analgesia entry from the two count boxes and the time picker. Convert.ToInt32
        /// throws on empty or non-numeric text, and the shared record must not be null.
        /// </summary>
        public void m_lngAddanalgesiInfo()
        {
            m_objMedicalVO.m_intinanalgesi =System.Convert.ToInt32( m_objViewer.m_txtinanalgesi.Text);
            m_objMedicalVO.m_outanalgesi =System.Convert.ToInt32( m_objViewer.m_txtoutanalgesi.Text);
            m_objMedicalVO.m_dtmaddtime = m_objViewer.m_dtpTime.Value;
           
            long lngRes = 0;
            // The record is passed by reference, so the domain may replace it. The new grid row
            // then reads m_tempid back from whatever record is in the field after the call.
            lngRes = this.m_objDomain.m_lngAddanalgesiInfo(ref m_objMedicalVO);
            if (lngRes > 0)
            {
                // On success the row is added to the bound table instead of querying again.
                // AcceptChanges leaves it in the Unchanged state, so it is not treated as a
                // pending insert.
                DataRow newgesiRow = m_dtGesiInfo.NewRow();
                newgesiRow["inanalgesi_int"] = m_objMedicalVO.m_intinanalgesi;
                newgesiRow["outanalgesi_int"] =m_objMedicalVO.m_outanalgesi;
                newgesiRow["addtime"] = m_objMedicalVO.m_dtmaddtime;
                newgesiRow["tempid"] = m_objMedicalVO.m_tempid;
                m_dtGesiInfo.Rows.Add(newgesiRow);
                m_dtGesiInfo.AcceptChanges();
            }
            
        }

        /// <summary>
        /// Replaces the shared record with a new object that holds only the selected row's tempid
        /// and the two counts. After this call, m_objMedicalVO no longer holds the loaded medical
        /// record. A row must be selected in the analgesia grid.
        /// </summary>
        internal void m_mthUpdateAsaInfo()
        {
            m_objMedicalVO = new clsAnaMedicalRecord();
            DataRow pResult = ((DataRowView)m_objViewer.m_dgvanalgesi.SelectedRows[0].DataBoundItem).Row;
            m_objMedicalVO.m_tempid = pResult["tempid"].ToString().Trim();
            m_objMedicalVO.m_intinanalgesi = System.Convert.ToInt32(m_objViewer.m_txtinanalgesi.Text);
            m_objMedicalVO.m_outanalgesi = System.Convert.ToInt32(m_objViewer.m_txtoutanalgesi.Text);
            long lngRes = 0;
            lngRes = this.m_objDomain.m_lngUpdateanalgesiInfo(m_objMedicalVO);
            if (lngRes > 0)
            {
                // On success the bound row is edited in place and then accepted, so the grid shows
                // the new counts without a new query.
                pResult["inanalgesi_int"] = m_objMedicalVO.m_intinanalgesi;
                pResult["outanalgesi_int"] = m_objMedicalVO.m_outanalgesi;
                this.m_dtGesiInfo.AcceptChanges();
            }
        }

        internal void m_lngDeleteanalgesiInfo()
        {
            // The tempid comes from the m_coltempid cell of the selected analgesia row and is
            // written into the existing shared record, which must not be null.
            this.m_objMedicalVO.m_tempid =this.m_objViewer.m_dgvanalgesi.SelectedRows[0].Cells["m_coltempid"].Value.ToString();
          
            long lngResult = this.m_objDomain.m_lngStopanalgesiInfo(this.m_objMedicalVO);
            if (lngResult > 0)
            {
                // On success the same selected row is removed from the bound table, and
                // AcceptChanges commits the table's remaining row states.
                DataRow pResult = ((DataRowView)this.m_objViewer.m_dgvanalgesi.SelectedRows[0].DataBoundItem).Row;
                m_dtGesiInfo.Rows.Remove(pResult);
                m_dtGesiInfo.AcceptChanges();
            }
        }
    }
}
