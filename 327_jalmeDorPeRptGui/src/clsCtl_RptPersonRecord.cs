/*
 * Drives a person-record report form. Once the form is attached, it fills two lookup boxes with
 * enterprises and doctors. On request, it fetches examination records for the chosen enterprise,
 * date range and optional doctor, and writes them row by row into a DataWindow report.
 * Set_GUI_Apperance must run before m_mthInit or m_mthGetPersonalRecord, since both reach the
 * form's controls through m_objViewer. Each query creates its own clsDcl_Report.
 */
using jalmeDor.Base.Gui ;
using jalmeDor.Base.Control ;
using System;
using System.Data ;
using System.Windows.Forms ;
using jalmeDor;
namespace jalmeDor.Pe.Rpt.Gui 
{
	public class clsCtl_RptPersonRecord:clsController_Base
	{
		/// <summary>
		/// Typed reference to the form, assigned in Set_GUI_Apperance and null until then.
		/// </summary>
		internal frmRptPersonalRecord m_objViewer;

		#region 构造函数

		public clsCtl_RptPersonRecord()
		{
		}
		#endregion
		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			// The cast throws if the form passed in is not a frmRptPersonalRecord.
			m_objViewer =(frmRptPersonalRecord)frmMDI_Child_Base_in;
		}
		/// <summary>
		/// Returns the enterprise table from clsDcl_Report as it is, or null when none came back,
		/// and serves as the enterprise lookup's data source.
		/// </summary>
		public DataTable m_dtEnterprise()
		{
			clsDcl_Report m_objDcl_Report=new clsDcl_Report();
			DataTable m_dtbEnt=m_objDcl_Report.m_dtbEntName();
			m_objDcl_Report=null;
			if(m_dtbEnt!=null)
				return m_dtbEnt;
			else
				return null;
		}
		/// <summary>
		/// 根据域控获得医生的基本信息,暂时不支持根据科室获取医生信息
		/// </summary>
		/// <returns></returns>
		public DataTable m_dtbDoctorInfo()
		{
			long lngRes=0;
			DataTable m_dtResult=null;
			clsDcl_Report m_objDcl_Report=new clsDcl_Report();
			lngRes=m_objDcl_Report.m_lngGetEmpInfo(out m_dtResult);
			m_objDcl_Report=null;
			// A call counts as successful only when the return code is positive and a table came
			// back; otherwise null is returned and the doctor lookup stays empty.
			if(lngRes>0 && m_dtResult !=null)
				return m_dtResult;
			else
				return null;
		}
		public void m_mthInit()
		{
		 	// Sets the report library path before naming the report object to load from it.
		 	m_objViewer.pe_dwReport1.LibraryList = clsPePublicMethod.PBLPath;
			m_objViewer.pe_dwReport1.DataWindowObject = "d_report_personrecord";

			//基本信息
			m_objViewer.tlvEntName.ValueMember="entcode_chr";/*体检单位编码*/
			m_objViewer.tlvEntName.DisplayMember="entname_vchr";/*体检单位名称*/
			// Each filter column takes a source column name, a header and a width; one variable is
			// reused for every column added.
			ctlTextBoxItemSelected.TextBoxFilterColumn m_objColumn = null;
			m_objColumn =new ctlTextBoxItemSelected.TextBoxFilterColumn("entcode_chr", "编号", 50);
			m_objViewer.tlvEntName.Columns.Add(m_objColumn);
			m_objColumn =new ctlTextBoxItemSelected.TextBoxFilterColumn("entname_vchr", "企业名称", 125);
			m_objViewer.tlvEntName.Columns.Add(m_objColumn);
			// ValueMember and DisplayMember must name columns of the bound table, here the code
			// and name columns returned by m_dtEnterprise.
			m_objViewer.tlvEntName.DataSource=this.m_dtEnterprise();
			//医生信息
			m_objViewer.tlvDoctorName.ValueMember = "empid_chr";
			m_objViewer.tlvDoctorName.DisplayMember="lastname_vchr";
			m_objColumn=new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","工号",45);
			m_objViewer.tlvDoctorName.Columns.Add(m_objColumn);
			m_objColumn=new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","姓名",60);
			m_objViewer.tlvDoctorName.Columns.Add(m_objColumn);
			m_objColumn=new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",65);
			m_objViewer.tlvDoctorName.Columns.Add(m_objColumn);
			m_objViewer.tlvDoctorName.DataSource = this.m_dtbDoctorInfo();

		}
		public void m_mthGetPersonalRecord()
		{
			// Stops with an error box when no enterprise is selected; choosing a doctor is
			// optional.
			if(m_objViewer.tlvEntName.SelectedValue=="" || m_objViewer.tlvEntName.SelectedValue== null)
			{
				MessageBox.Show(m_objViewer,"请选择体检单位","系统提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			long lngRecourdCount=0;
			// The date-only strings are padded to the first and last second of the day, so both
			// end days are covered in full.
			string m_strTimeFrom = m_objViewer.dtpTimeFrom.Value.ToShortDateString()+" 00:00:00";
			string m_strTimeTo = m_objViewer.dtpTimeTo.Value.ToShortDateString()+" 23:59:59";
			string m_strEntName = m_objViewer.tlvEntName.SelectedText.Trim();
			string m_strEntCode = m_objViewer.tlvEntName.SelectedValue.Trim();
			string m_strClerk = null;
			// m_strClerk stays null when no doctor is chosen, and the doctor-name column is then
			// left unfilled in the loop below.
			if(m_objViewer.tlvDoctorName.SelectedValue !=null)
				m_strClerk = m_objViewer.tlvDoctorName.SelectedValue;
			DataTable m_dtbPersonalRecord = null;
			clsDcl_Report m_objDcl_Report=new clsDcl_Report();
			lngRecourdCount = m_objDcl_Report.m_lngGetPersonalRecord(out m_dtbPersonalRecord,m_strTimeFrom,m_strTimeTo,m_strEntCode,m_strClerk);
			m_objDcl_Report=null;
			// When the query reports zero or fewer records, nothing is reset or drawn, so the
			// previous report stays on screen.
			if(lngRecourdCount >0)
			{
				int intRec = m_dtbPersonalRecord.Rows.Count;
				DataRow m_dtrRow = null ;
				// Redraw is off while rows are added and is turned back on after the loop, so the
				// control does not repaint once per row.
				m_objViewer.pe_dwReport1.SetRedrawOff();
				m_objViewer.pe_dwReport1.Reset();
				// Single quotes in the enterprise name are escaped with a tilde so they do not end
				// the quoted text in the Modify expression.
				m_objViewer.pe_dwReport1.Modify("t_1.text='"+m_strEntName.Replace("'", "~'")+"体检情况登记表'");
				m_objViewer.pe_dwReport1.Modify("t_3.text='"+m_strTimeFrom+"'");
				m_objViewer.pe_dwReport1.Modify("t_5.text='"+m_strTimeTo+"'");
				m_objViewer.pe_dwReport1.Modify("t_7.text='"+m_strEntName.Replace("'", "~'")+"'");
				int lngRes = 0;
				int i = 0 ;
				for(i = 0; i < intRec;i ++)
				{
					// x is the 1-based row number shown in column num; for example, the third
					// record gets 3.
					int x = i+1;
					m_objViewer.pe_dwReport1.Describe("audition_vchr.Height");
					m_dtrRow= m_dtbPersonalRecord.Rows[i];
					// InsertRow(0) appends a new row and returns its number, which the
					// SetItemString calls below use to target that row.
					lngRes = m_objViewer.pe_dwReport1.InsertRow(0);
					///设置行号
					m_objViewer.pe_dwReport1.SetItemString(lngRes,"num",System.Convert.ToString(x));
					m_objViewer.pe_dwReport1.SetItemString(lngRes,"lastname_vchr",m_dtrRow["lastname_vchr"].ToString().Trim());
					m_objViewer.pe_dwReport1.SetItemString(lngRes,"sex_chr",m_dtrRow["sex_chr"].ToString().Trim());
					m_objViewer.pe_dwReport1.SetItemString(lngRes,"patage_vchr",m_dtrRow["patage_vchr"].ToString().Trim());
					m_objViewer.pe_dwReport1.SetItemString(lngRes,"audition_vchr",m_dtrRow["audition_vchr"].ToString().Trim());
					if(!string.IsNullOrEmpty(m_strClerk))
						m_objViewer.pe_dwReport1.SetItemString(lngRes,"t_bse_employee_lastname_vchr",m_dtrRow["doctorname"].ToString().Trim());
				}
					m_objViewer.pe_dwReport1.SetRedrawOn();
					m_objViewer.pe_dwReport1.Refresh();
			}
		}
	}
}
