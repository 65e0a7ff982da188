/*
 * Fills a grid on the PACS patient query form with patient examination records and prints an
 * examination slip for the selected row. Set_GUI_Apperance must run first, because it stores the
 * form that every other method reads and writes through m_objViewer. m_mthQueryPatientInfo passes
 * the form's filters to clsDcl_PatientQuery and stores each returned DataRow in its grid row's
 * Tag. m_mthPrint takes the current row's Tag, loads it into the form's DataWindow through
 * m_mthFillDatawindwo2, and prints only after the service reports that the status update
 * succeeded.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Ipd.Patient.Gui;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Gui
{
    public class clsCtl_PacsPatientQuery : clsController_Base
    {
        //域变量
        clsDcl_PatientQuery objSvc;
        /// <summary>
        /// Null until Set_GUI_Apperance runs, so querying or printing before then throws on this
        /// field.
        /// </summary>
        private frmPacsPatientQuery m_objViewer;
        /// <summary>
        /// Set to the form's DataWindow on each print, where it is rebuilt to hold exactly one row.
        /// </summary>
        internal DataWindowControl dwResult;

        //构造函数
        public clsCtl_PacsPatientQuery()
        {
            // The single service object used for both the query and the status update.
            objSvc = new clsDcl_PatientQuery();
        }

        //内部函数       
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if the child form is not a frmPacsPatientQuery.
            m_objViewer = (frmPacsPatientQuery)frmMDI_Child_Base_in;
        }

        //查询住院病人信息
        public void m_mthQueryPatientInfo() 
        {
            //清理数据
            m_objViewer.dgvPatientInfo.Rows.Clear();
            // The progress animation is closed at the end of the method, after the grid has been
            // filled.
            clsBIHPublic.PlayAvi("正在查询数据，请稍候................");
            string strStartTime, strEndTime;
            // Padding the start date to 00:00:00 and the end date to 23:59:59 makes the range
            // cover whole days, from the start of the first day to the last second of the end
            // date.
            strStartTime = m_objViewer.dtpStart.Value.ToShortDateString() + " 00:00:00";
            strEndTime = m_objViewer.dtpEnd.Value.ToShortDateString() + " 23:59:59";
            // The combo's index, not its text, is passed as the print filter, so nothing selected
            // sends -1.
            string strISPrint = m_objViewer.cboPrint.SelectedIndex.ToString();
            string strCode, strCardNo, strName;
            string strStudyState = string.Empty;
            strCode = m_objViewer.txtzyh.Text.ToString().Trim();
            strCardNo = m_objViewer.txtCardno.Text.ToString().Trim();
            strName = m_objViewer.txtName.Text.ToString().Trim();
            DataTable dtResult = null;
            // The grid stays empty unless the service returns a positive value and at least one
            // row, and the user's department ID is passed as an extra filter.
            if (objSvc.m_lngQueryPacsInfo(DateTime.Parse(strStartTime), DateTime.Parse(strEndTime),
                            Convert.ToInt32(strISPrint), strCode, strCardNo,strName,
                            out dtResult, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strDepartmentID) > 0
                && dtResult.Rows.Count > 0)
            {
                DataRow dr = null;
                for (int j = 0; j < dtResult.Rows.Count; j++)
                {
                    dr = dtResult.Rows[j];
                    // Indexing the new row by j works because the grid was cleared first, so grid
                    // row j always matches result row j.
                    m_objViewer.dgvPatientInfo.Rows.Add();
                    m_objViewer.dgvPatientInfo["deptid", j].Value = dr["DEPTNAME_VCHR"].ToString();
                    m_objViewer.dgvPatientInfo["bedno", j].Value = dr["CODE_CHR"].ToString();
                    m_objViewer.dgvPatientInfo["inpatientid", j].Value = dr["inpatientid_chr"].ToString();
                    m_objViewer.dgvPatientInfo["name", j].Value = dr["lastname_vchr"].ToString();                    
                    m_objViewer.dgvPatientInfo["sex", j].Value = dr["SEX_CHR"].ToString();
                    m_objViewer.dgvPatientInfo["creatdoc", j].Value = dr["CREATEUSERID"].ToString();
                    m_objViewer.dgvPatientInfo["creatdat", j].Value = dr["RECORDDATE_DAT"].ToString();
                    m_objViewer.dgvPatientInfo["apointdat", j].Value = dr["plandate_dat"].ToString();
                    m_objViewer.dgvPatientInfo["isprint", j].Value = dr["isprint"].ToString();
                    m_objViewer.dgvPatientInfo["checkname", j].Value = dr["itemname_vchr"].ToString();
                    m_objViewer.dgvPatientInfo["col_address", j].Value = dr["address_vchr"].ToString();
                    // Status codes 0, 2, 3 and 4 map to display labels. strStudyState is declared
                    // outside the loop, so any other code leaves it unchanged: the first row shows
                    // an empty string and later rows repeat the label from the row before.
                    switch (dr["studystate"].ToString())
                    {
                        case "0":
                            strStudyState = "未登记";
                            break;
                        case "2":
                            strStudyState = "已预约";
                            break;
                        case "3":
                            strStudyState = "已到达";
                            break;
                        case "4":
                            strStudyState = "已出报告";
                            break;
                    }                   
                    m_objViewer.dgvPatientInfo["studystate", j].Value = strStudyState;

                    // Keeping the whole DataRow here lets m_mthPrint use columns the grid does not
                    // show, such as REGISTERID_CHR and CREATEDATE_DAT.
                    m_objViewer.dgvPatientInfo.Rows[j].Tag = dr;
                }
            }
            clsBIHPublic.CloseAvi();
        }
                           
        //打印
        public void m_mthPrint() 
        {            
            // With no selected row there is nothing to print, so the method returns quietly.
            if (m_objViewer.dgvPatientInfo.CurrentRow == null)
            {
                return;
            }
            DataRow dr = (DataRow)m_objViewer.dgvPatientInfo.CurrentRow.Tag;
            try
            {
                m_mthFillDatawindwo2(dr);
                // Printing depends on the status update, so a failed update skips the print even
                // though the DataWindow was already filled.
                if (objSvc.m_lngUpdatePacsStatus(dr["REGISTERID_CHR"].ToString(),
                            dr["ORDERID_CHR"].ToString(),
                            Convert.ToDateTime(dr["CREATEDATE_DAT"])) > 0)
                {
                    m_objViewer.ds.Print();
                }
            }
            catch (Exception ex)
            {
                // Errors from the fill, the update or the print are written to the log and not
                // shown to the user.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
        }

        //数据与DataWindow绑定
        private void m_mthFillDatawindwo(DataRow dr)
        {
            if (dr != null)
            {
                // Each value is placed inside single quotes in a Modify expression, which sets the
                // label text on the slip.
                m_objViewer.ds.Modify("t_dept.text= '" + dr["DEPTNAME_VCHR"].ToString() + "'");
                m_objViewer.ds.Modify("t_bedno.text = '" + dr["CODE_CHR"].ToString() + "'");
                m_objViewer.ds.Modify("t_inpateint.text = '" + dr["inpatientid_chr"].ToString() + "'");
                m_objViewer.ds.Modify("t_name.text = '" + dr["lastname_vchr"].ToString() + "'");
                m_objViewer.ds.Modify("t_sex.text='" + dr["SEX_CHR"].ToString() + "'");
                // Age is worked out from BIRTH_DAT up to the current time using the hospital
                // setting, and the age unit is appended after the number.
                m_objViewer.ds.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(Convert.ToDateTime(dr["BIRTH_DAT"]).
                                ToString("yyyy-MM-dd HH:mm:ss"), DateTime.Now,
                                clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "岁'");
                m_objViewer.ds.Modify("t_itemname.text='" + dr["name_vchr"].ToString() + "'");
                m_objViewer.ds.Modify("t_diage.text='" + dr["physexam_vchr"].ToString() + "'");
                m_objViewer.ds.Modify("t_zd.text='" + dr["ADMISSIONDIAGNOSIS_VCHR"].ToString() + "'");
                m_objViewer.ds.Modify("t_jwjc.text='" + dr["HISTORYRESULT_VCHR"].ToString() + "'");
                m_objViewer.ds.Modify("t_jcmd.text='" + dr["STUDYREQUESTMEMO_VCHR"].ToString() + "'");
            }

        }

        //数据与DataWindow绑定
        private void m_mthFillDatawindwo2(DataRow dr)
        {

            if (dr == null)
            {
                return;
            }
            // The DataWindow object and its library are set again on every print, so the slip
            // layout does not depend on how the form was set up.
            dwResult = m_objViewer.ds;
            dwResult.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
            dwResult.DataWindowObject = "d_bih_pacspatient2";
            dwResult.Reset();
            // Redraw is turned off while the fields are set and turned back on at the end, so the
            // control repaints only once.
            dwResult.SetRedrawOff();
            // After Reset the DataWindow is empty, so the inserted row is its only row, and every
            // field below is written to it.
            int iRow = dwResult.InsertRow(0);
            dwResult.SetItemString(iRow, "deptname_vchr", dr["deptname_vchr"].ToString());
            dwResult.SetItemString(iRow, "inpatientid_chr", dr["inpatientid_chr"].ToString());
            // The card number is always written as an empty string, whatever the source row
            // contains.
            dwResult.SetItemString(iRow, "cardno_chr", "");
            dwResult.SetItemString(iRow, "code_chr", dr["code_chr"].ToString());
            dwResult.SetItemString(iRow, "sex_chr", dr["sex_chr"].ToString());
            dwResult.SetItemString(iRow, "lastname_vchr", dr["lastname_vchr"].ToString());
            dwResult.SetItemString(iRow, "appliephysician", dr["appliephysician"].ToString());
            dwResult.SetItemString(iRow, "itemname_vchr", dr["itemname_vchr"].ToString());
            dwResult.SetItemString(iRow, "plandate_dat", dr["plandate_dat"].ToString());
            dwResult.SetItemString(iRow, "address_vchr", dr["address_vchr"].ToString());
            // Only this hjalriria's slip gets the body part, the age and the numbered notes.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.jalmeDorHealthCareCenter)
            {
                dwResult.SetItemString(iRow, "studybodypart", dr["studybodypart"].ToString());
                dwResult.SetItemString(iRow, "patientage", dr["patientage"].ToString());
                string strMemo=dr["notes_vchr"].ToString();
                if (!string.IsNullOrEmpty(strMemo))
                {
                    // Notes are separated by '*', and empty pieces are dropped, so "a**b*" becomes
                    // ["a","b"] and then "1.a\r\n2.b\r\n".
                    string[] strMemoArr = strMemo.Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                    string strNewMemo = null;
                    for (int i = 0; i < strMemoArr.Length; i++)
                    {
                        strNewMemo += (i + 1).ToString()+"."+strMemoArr[i].ToString() + "\r\n";
                    }
                    dwResult.SetItemString(iRow, "notes_vchr", strNewMemo.ToString());
                }
            }
            // Refresh redraws the filled row so the slip is up to date before m_mthPrint sends it
            // to the printer.
            dwResult.SetRedrawOn();
            dwResult.Refresh();
        }
    }
}
