/*
 * Drives a PACS statistics report screen. Once Set_GUI_Apperance has attached the frmPacsReports
 * form, m_mthInitData fills its lookup boxes from the report query service. m_mthGetData then
 * turns the chosen report, the date range and the focused filter box into SQL text with ?
 * placeholders, and shows the returned rows in m_dwShow. Placeholders are bound strictly by
 * position, so each report builds its parameter list in the same order the placeholders appear.
 * Grouped reports carry [column] and [case] markers, which are replaced with a grouping column and
 * an optional equality filter chosen from the name of the form's current control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pacs.Rpt.Svc;
namespace jalmeDor.Pacs.Rpt.Gui
{
	/// <summary>
	/// Controller for the frmPacsReports form; form wiring is inherited from clsController_Base.
	/// </summary>
	public class clsCtl_PacsReport : clsController_Base
	{
		#region 属性声明
		/// <summary>
		/// Form this controller reads from and writes to; it stays null until Set_GUI_Apperance
		/// runs, so both data methods depend on that call coming first.
		/// </summary>
		private frmPacsReports m_objViewer;
		internal bool m_blnIsCase = false;
		/// <summary>
		/// Lower bound for every reportdate filter: the begin picker's day at 00:00:00, recomputed
		/// on each m_mthGetData call.
		/// </summary>
		private DateTime m_dtmStart;
		/// <summary>
		/// Upper bound: the end picker's day at 23:59:59, so the SQL between covers the whole last
		/// day.
		/// </summary>
		private DateTime m_dtmEnd;
		/// <summary>
		/// Caption that reports 2, 3 and 4 write into their layout's title label; while it is empty
		/// the label text becomes empty.
		/// </summary>
		internal string m_strCurrentItem = String.Empty;
		#endregion

		#region 公有方法

		public clsCtl_PacsReport()
		{

		}

		/// <summary>
		/// Lets the base controller set up the child form first, then keeps it cast to
		/// frmPacsReports; passing any other form type makes the cast throw InvalidCastException.
		/// </summary>
		public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
		{
			base.Set_GUI_Apperance(frmMDI_Child_Base_in);
			m_objViewer = (frmPacsReports)frmMDI_Child_Base_in;
		}

		#endregion
	    #region 自定义函数

		/// <summary>
		/// Loads lookup tables into the form's filter boxes through a service proxy, scoping each
		/// query to the global m_strHJALRIRIAID_CHR value. One DataTable variable is reused as the
		/// out target, so each call replaces it before the next assignment reads it.
		/// </summary>
		public void m_mthInitData()
		{
			Inf_clsPacsRptQuerySvc m_objQuery = clsServiceProxyFactory.Create<Inf_clsPacsRptQuerySvc>();
            DataTable dtbResultData;
			//导入科室列表
			m_objQuery.m_lngGetdeptdescData(null,out dtbResultData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// The department list from m_lngGetdeptdescData feeds the applying-department box.
			m_objViewer.m_txtApplyDept.m_GetDataTable= dtbResultData;
            //申请医生            
            m_objQuery.m_lngGetDoctorBYdeptData(null, out dtbResultData, "", false,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// Applying doctors are queried with an empty department id, unlike the next query,
			// which passes the login user's department.
			m_objViewer.m_txtApplyDoctor.m_GetDataTable = dtbResultData;
            //审核(报告)医生
			m_objQuery.m_lngGetDoctorBYdeptData(null, out dtbResultData, m_objViewer.LoginInfo.m_strDepartmentID ,	false,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// Audit, report and technician boxes all receive the very same DataTable instance from
			// one query, so a change made to the table through one box is seen by the other two.
			m_objViewer.m_txtAuditDoctor.m_GetDataTable = dtbResultData;
			m_objViewer.m_txtReportDoctor.m_GetDataTable =  dtbResultData;
			m_objViewer.m_txtTechDoctor.m_GetDataTable =  dtbResultData;
			//项目部位
			m_objQuery.m_lngGetAllCheckPart("",out dtbResultData,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
			// The check-part list feeds m_txtCheckPart, whose text later becomes the like pattern
			// of report 5.
			m_objViewer.m_txtCheckPart.m_GetDataTable = dtbResultData;
		}

		/// <summary>
		/// Builds and runs the report picked in m_cboReportName: 1 disease search, 2 counts per
		/// department or doctor, 3 positive versus total counts, 4 doctor workload, 5
		/// positive/negative split, 6 daily counts. The date pickers are first rounded to whole
		/// days through the format strings, so a begin value at 14:30 becomes that day at 00:00:00.
		/// </summary>
		public void m_mthGetData()
		{
			//开始的具体时间
			m_dtmStart = Convert.ToDateTime(m_objViewer.m_datBegin.Value.ToString("yyyy-MM-dd 00:00:00"));
			//截止时间
			m_dtmEnd = Convert.ToDateTime(m_objViewer.m_datEnd.Value.ToString("yyyy-MM-dd 23:59:59"));
            // Receives the query result; the service's out parameter assigns a new value to this
            // variable.
            DataTable dtbResultData = new DataTable();
			// Positional values for the ? placeholders; their count and order must match the
			// placeholders in the final SQL text, or every later value binds to the wrong slot.
			List<object> objParameterlist = new List<object>();
			String sqlstring = string.Empty;
			String strtxtValuse= string.Empty;
			String strwhere = string.Empty;
			// Grouping column substituted for [column]; it stays empty when the current control's
			// name matches no case of the report's switch.
			String strcolumn =string.Empty;
			switch (m_objViewer.m_cboReportName.SelectedIndex)
			{
					#region 疾病统计
				// Lists finished reports (status 2) whose examineprompt contains the disease text,
				// tags each one CT when ctno is set and CR otherwise, and adds the patient's
				// address and phone.
				case 1:
					sqlstring =
					@"select case
         when t.ctno is not null then
          'CT'
         else
          'CR'
       end as 类型,
       t.patientname as 姓名,
       t.patientsex as 性别,
       t.patientage as 年龄,
       t.reportdoctorname as 报告医生,
       t.examineprompt as 诊断意见,
       t.aduitdate as 检查时间,
       a.homeaddress_vchr as 联系地址,
       a.homephone_vchr as 联系电话
  from imagereport t, t_bse_patient a
 where a.patientid_chr = t.patientid
   and t.reportdate between
       ? and
       ? and t.examineprompt like ?
   and t.status = 2
 order by t.aduitdate"
 ;
					// Three values in placeholder order: start, end, then the contains pattern;
					// for text 'lung' the pattern is '%lung%', and an empty box gives '%%', which
					// matches any non-null prompt.
					objParameterlist.Add(m_dtmStart);
                    objParameterlist.Add(m_dtmEnd);
					objParameterlist.Add("%" + m_objViewer.m_txtDisease.Text.Trim()+"%");
					break;
					#endregion
				// Counts reports per title, split into CT and CR; t1 holds every title in range,
				// and the left joins attach the per-modality counts, leaving null where a title
				// has none of that type.
				case 2:
					sqlstring = @"select t1.title, CT申请例数, CR申请例数
  from (select title, sum(checknum) as 总例数
          from (select title, type, count(*) as checknum
                  from (select t.reportid,
                               [column] as title,
                               case
                                 when ctno is not null then
                                  'CT'
                                 else
                                  'CR'
                               end as type
                          from imagereport t, t_opr_pacs_booking_order a
                         where t.reportid = a.reportid
                           and a.pstatus_int <> -1
                           and t.reportdate between
                               ? and
                               ? [case]
                           and t.status = 2) a
                 group by type, title
                 order by title, type)
         group by title) t1
 left join (select title, sum(checknum) as CT申请例数
               from (select title, type, count(*) as checknum
                       from (select t.reportid,
                                    [column] as title,
                                    case
                                      when ctno is not null then
                                       'CT'
                                      else
                                       'CR'
                                    end as type
                               from imagereport t, t_opr_pacs_booking_order a
                              where t.reportid = a.reportid
                                and a.pstatus_int <> -1
                                and t.reportdate between
                               ? and
                               ? [case]
                                and t.status = 2) a
                      group by type, title
                      order by title, type)
              where type = 'CT'
              group by title) t2 on t1.title = t2.title
  left join (select title, sum(checknum) as CR申请例数
          from (select title, type, count(*) as checknum
                  from (select t.reportid,
                               [column] as title,
                               case
                                 when ctno is not null then
                                  'CT'
                                 else
                                  'CR'
                               end as type
                          from imagereport t, t_opr_pacs_booking_order a
                         where t.reportid = a.reportid
                           and a.pstatus_int <> -1
                           and t.reportdate between
                               ? and
                               ? [case]
                           and t.status = 2) a
                 group by type, title
                 order by title, type)
         where type = 'CR'
         group by title) t3 on t1.title = t3.title
";
                    strtxtValuse = "";
					// Maps the focused filter box to its grouping column; only the department and
					// applying-doctor boxes are handled in this report.
					switch (m_objViewer.m_ctlCurrent.Name)
					{
						case "m_txtApplyDept":
							strcolumn = "requestofficename";
							break;
						case "m_txtApplyDoctor":
							strcolumn = "doctor_name_vchr";
					        break;
					}
					// The filter already names the real column, so later [column] replacement
					// leaves it alone; for the department box it reads 'and requestofficename =
					// ?'.
					strwhere = "and [column] = ?".Replace("[column]", strcolumn);
					if (m_objViewer.m_ctlCurrent != null)
						strtxtValuse = m_objViewer.m_ctlCurrent.txtValuse.Trim();
					// Adds one start, end and optional filter value per subquery, in the order the
					// placeholders appear. With filter text 'X' the list holds nine values; with
					// an empty box the filter is cleared and only six dates are added, matching
					// the SQL once [case] becomes empty.
					for (int i = 0; i < 3; i++)
					{
                        objParameterlist.Add(m_dtmStart);
                        objParameterlist.Add(m_dtmEnd);
						// Tests the untrimmed text here, while the value added to the list is the
						// trimmed one.
						if (m_objViewer.m_ctlCurrent.txtValuse.Length == 0)
						{
							strwhere = "";
						}
						else
						{
                            objParameterlist.Add(strtxtValuse);
						}
					}
					// Fills every [case] marker with the filter, or with nothing, and every
					// [column] marker with the grouping column.
					sqlstring = sqlstring.Replace("[case]", strwhere); 
					sqlstring = sqlstring.Replace("[column]", strcolumn); 
					// Writes m_strCurrentItem into the layout's title_t label through a Modify
					// expression.
					m_objViewer.m_dwShow.Modify("title_t.text='" + m_strCurrentItem + "'");
					break;
				// Per title, counts total and positive (positive_int = 1) finished reports for CT
				// in aa (ctno set) and for CR in bb (ctno null). cc lists every title, and the
				// Oracle (+) outer joins with nvl turn missing counts into 0. Output columns run
				// title, CR positive, CR total, CT positive, CT total. All five subqueries leave
				// out requestofficeid '0000195'.
				case 3:
					//阳性例数与总例数统计
					sqlstring = @"select cc.title,
       nvl(bb.positivesum, 0),
       nvl(bb.totalnum, 0),
       nvl(aa.positivesum, 0),
       nvl(aa.totalnum, 0)
  from (select a.title, a.totalnum, nvl(b.positivesum, 0) as positivesum
          from (select [column] as title, count(*) as totalnum
                  from imagereport t, t_opr_pacs_booking_order a
                 where t.reportid = a.reportid
                   and a.pstatus_int <> -1
                   and t.reportdate between ? and ? [case]
                   and t.status = 2
                   and t.ctno is not null
                   and t.requestofficeid <> '0000195'
                 group by [column]) a,
               (select [column] as title, count(*) as positivesum
                  from imagereport t, t_opr_pacs_booking_order a
                 where t.reportid = a.reportid
                   and a.pstatus_int <> -1
                   and t.reportdate between ? and ? [case]
                   and t.status = 2
                   and t.positive_int = 1
                   and t.ctno is not null
                   and t.requestofficeid <> '0000195'
                 group by [column]) b
         where a.title = b.title(+)) aa,
       (select a.title, a.totalnum, nvl(b.positivesum, 0) as positivesum
          from (select [column] as title, count(*) as totalnum
                  from imagereport t, t_opr_pacs_booking_order a
                 where t.reportid = a.reportid
                   and a.pstatus_int <> -1
                   and t.reportdate between ? and ? [case]
                   and t.status = 2
                   and t.ctno is null
                   and t.requestofficeid <> '0000195'
                 group by [column]) a,
               (select [column] as title, count(*) as positivesum
                  from imagereport t, t_opr_pacs_booking_order a
                 where t.reportid = a.reportid
                   and a.pstatus_int <> -1
                   and t.reportdate between ? and ? [case]
                   and t.status = 2
                   and t.positive_int = 1
                   and t.ctno is null
                   and t.requestofficeid <> '0000195'
                 group by [column]) b
         where a.title = b.title(+)) bb,
       (select [column] as title
          from imagereport t, t_opr_pacs_booking_order a
         where t.reportid = a.reportid
           and a.pstatus_int <> -1
           and t.reportdate between ? and ? [case]
           and t.status = 2
           and t.requestofficeid <> '0000195'
         group by [column]) cc
 where cc.title = aa.title(+)
   and cc.title = bb.title(+)
";
					// Besides department and applying doctor, this report also accepts the report
					// and audit doctor boxes, grouping by reportdoctorname or aduitdoctorname.
					switch (m_objViewer.m_ctlCurrent.Name)
					{
						case "m_txtApplyDept":
							strcolumn = "requestofficename";
							break;
						case "m_txtApplyDoctor":
							strcolumn = "doctor_name_vchr";
							break;
                        case "m_txtReportDoctor":
							strcolumn = "reportdoctorname";
					        break;
                        case "m_txtAuditDoctor":
							strcolumn = "aduitdoctorname";
					        break;
					}
					strwhere = "and [column] = ?".Replace("[column]", strcolumn);
					if (m_objViewer.m_ctlCurrent != null)
						strtxtValuse = m_objViewer.m_ctlCurrent.txtValuse.Trim();
					// Five subqueries carry '? and ? [case]', so the loop runs five rounds:
					// fifteen values with a filter, ten without.
					for (int i = 0; i < 5; i++)
					{
                        objParameterlist.Add(m_dtmStart);
                        objParameterlist.Add(m_dtmEnd);
						if (m_objViewer.m_ctlCurrent.txtValuse.Length == 0)
						{
							strwhere = "";
						}
						else
						{
                            objParameterlist.Add(strtxtValuse);
						}
					}
					sqlstring = sqlstring.Replace("[case]", strwhere);
					sqlstring = sqlstring.Replace("[column]", strcolumn); 
					// This layout names its title label t_4 rather than title_t.
					m_objViewer.m_dwShow.Modify("t_4.text='" + m_strCurrentItem + "'");
					break;

				// Counts finished reports per doctor in total, for CT and for CR. It reads
				// imagereport alone, without the booking-order join and its pstatus_int check used
				// in reports 2 and 3.
				case 4:
					//医生工作量
					sqlstring = @"select t1.title, CT工作量, CR工作量, 总工作量
  from (select title, count(*) as 总工作量
          from (select [column] as title,
                       case
                         when a.ctno is not null then
                          'CT'
                         else
                          'CR'
                       end as type
                  from imagereport a
                 where a.reportdate between ? and ? [case]
                   and a.status = 2) b
         group by title
         order by title) t1
  left join (select title, count(*) as CT工作量
               from (select [column] as title,
                            case
                              when a.ctno is not null then
                               'CT'
                              else
                               'CR'
                            end as type
                       from imagereport a
                      where a.reportdate between ? and ? [case]
                        and a.status = 2) b
              where type = 'CT'
              group by title
              order by title) t2 on t1.title = t2.title
  left join (select title, count(*) as CR工作量
               from (select [column] as title,
                            case
                              when a.ctno is not null then
                               'CT'
                              else
                               'CR'
                            end as type
                       from imagereport a
                      where a.reportdate between ? and ? [case]
                        and a.status = 2) b
              where type = 'CR'
              group by title
              order by title) t3 on t1.title = t3.title
";
					// Groups by the report, audit or technician doctor column, depending on the
					// focused box.
					switch (m_objViewer.m_ctlCurrent.Name)
					{
						case "m_txtReportDoctor":
							strcolumn = "reportdoctorname";
							break;
						case "m_txtAuditDoctor":
							strcolumn = "aduitdoctorname";
							break;
                        case "m_txtTechDoctor":
							strcolumn = "oprdoctorname_chr";
					        break;
					}
					strwhere = "and [column] = ?".Replace("[column]", strcolumn);
					if (m_objViewer.m_ctlCurrent != null)
						strtxtValuse = m_objViewer.m_ctlCurrent.txtValuse.Trim();
					// Three subqueries, so three rounds: nine values with a filter, six without.
					for (int i = 0; i < 3; i++)
					{
                        objParameterlist.Add(m_dtmStart);
                        objParameterlist.Add(m_dtmEnd);
						if (m_objViewer.m_ctlCurrent.txtValuse.Length == 0)
						{
							strwhere = "";
						}
						else
						{
                            objParameterlist.Add(strtxtValuse);
						}
					}
					sqlstring = sqlstring.Replace("[case]", strwhere);
					sqlstring = sqlstring.Replace("[column]", strcolumn); 
					// Same title label as report 2, filled with m_strCurrentItem.
					m_objViewer.m_dwShow.Modify("title_t.text='" + m_strCurrentItem + "'");
					break;
				// Splits finished reports whose examinename contains the check-part text into CT
				// and CR rows, with total, negative (positive_int = 0) and positive (any other
				// value) counts. It uses no [column] or [case] markers.
				case 5:
					//阳性率统计
					sqlstring = @"select t1.type2,阴性例数,阳性例数, 总例数
  from (select b.type2, count(*) as 总例数
          from (select a.reportid,
                       case
                         when trim(a.positive_int) = '0' then
                          '阴性'
                         else
                          '阳性'
                       end as type,
                       case
                         when a.ctno is not null then
                          'CT'
                         else
                          'CR'
                       end as type2
                  from imagereport a
                 where a.reportdate between
                       ? and ?
                   and a.status = 2
                   and a.examinename like ?) b
         group by b.type2
         order by b.type2) t1
 left join (select b.type2, count(*) as 阴性例数
          from (select a.reportid,
                       case
                         when trim(a.positive_int) = '0' then
                          '阴性'
                         else
                          '阳性'
                       end as type,
                       case
                         when a.ctno is not null then
                          'CT'
                         else
                          'CR'
                       end as type2
                  from imagereport a
                 where a.reportdate between
                       ? and ?
                   and a.status = 2
                   and positive_int = 0
                   and a.examinename like ?) b
         group by b.type2
         order by b.type2) t2 on t1.type2 = t2.type2
 left join
 (select b.type2, count(*) as 阳性例数
    from (select a.reportid,
                 case
                   when trim(a.positive_int) = '0' then
                    '阴性'
                   else
                    '阳性'
                 end as type,
                 case
                   when a.ctno is not null then
                    'CT'
                   else
                    'CR'
                 end as type2
            from imagereport a
           where a.reportdate between
                 ? and ?
             and a.status = 2
             and positive_int <> 0
             and a.examinename like ?) b
   group by b.type2
   order by b.type2) t3 on t1.type2 = t3.type2";
					// Each of the three subqueries takes start, end and the like pattern, giving
					// nine values; an empty check part yields '%%'.
					for (int i = 0; i < 3; i++)
					{
						objParameterlist.Add(m_dtmStart);
						objParameterlist.Add(m_dtmEnd);
						objParameterlist.Add("%" + m_objViewer.m_txtCheckPart.txtValuse.Trim() + "%");
					}
					break;
				// One row per report day (to_char yyyy-mm-dd) with CT total, CT positive, CR total
				// and CR positive, where positive means the trimmed positive_int differs from '0'.
				// t1 holds only days that have a finished report, so days with none get no row.
				case 6:
					//按日期统计
					sqlstring = @"select t1.dat, CT总例数, CT阳性例数, CR总例数, CR阳性例数
  from (select dat, count(*) as 总例数
          from (select to_char(a.reportdate, 'yyyy-mm-dd') as dat,
                       a.reportid,
                       case
                         when trim(a.positive_int) = '0' then
                          '阴性'
                         else
                          '阳性'
                       end as type,
                       case
                         when a.ctno is not null then
                          'CT'
                         else
                          'CR'
                       end as type2
                  from imagereport a
                 where a.reportdate between ? and ?
                   and a.status = 2) b
         group by dat
         order by dat) t1
 left join (select dat, count(*) as CT总例数
          from (select to_char(a.reportdate, 'yyyy-mm-dd') as dat,
                       a.reportid,
                       case
                         when trim(a.positive_int) = '0' then
                          '阴性'
                         else
                          '阳性'
                       end as type,
                       case
                         when a.ctno is not null then
                          'CT'
                         else
                          'CR'
                       end as type2
                  from imagereport a
                 where a.reportdate between ? and ?
                   and a.status = 2) b
         where type2 = 'CT'
         group by dat
         order by dat) t2 on t1.dat = t2.dat
 left join (select dat, count(*) as CT阳性例数
               from (select to_char(a.reportdate, 'yyyy-mm-dd') as dat,
                            a.reportid,
                            case
                              when trim(a.positive_int) = '0' then
                               '阴性'
                              else
                               '阳性'
                            end as type,
                            case
                              when a.ctno is not null then
                               'CT'
                              else
                               'CR'
                            end as type2
                       from imagereport a
                      where a.reportdate between
                            ? and ?
                        and a.status = 2) b
              where type2 = 'CT'
                and type = '阳性'
              group by dat
              order by dat) t3 on t1.dat = t3.dat
 left join (select dat, count(*) as CR总例数
               from (select to_char(a.reportdate, 'yyyy-mm-dd') as dat,
                            a.reportid,
                            case
                              when trim(a.positive_int) = '0' then
                               '阴性'
                              else
                               '阳性'
                            end as type,
                            case
                              when a.ctno is not null then
                               'CT'
                              else
                               'CR'
                            end as type2
                       from imagereport a
                      where a.reportdate between
                            ? and ?
                        and a.status = 2) b
              where type2 = 'CR'
              group by dat
              order by dat) t4 on t1.dat = t4.dat
 left join (select dat, count(*) as CR阳性例数
               from (select to_char(a.reportdate, 'yyyy-mm-dd') as dat,
                            a.reportid,
                            case
                              when trim(a.positive_int) = '0' then
                               '阴性'
                              else
                               '阳性'
                            end as type,
                            case
                              when a.ctno is not null then
                               'CT'
                              else
                               'CR'
                            end as type2
                       from imagereport a
                      where a.reportdate between
                            ? and ?
                        and a.status = 2) b
              where type2 = 'CR'
                and type = '阳性'
              group by dat
              order by dat) t5 on t1.dat = t5.dat
";
					// Five subqueries, each taking only a date pair, so ten values.
					for (int i = 0; i < 5; i++)
					{
                        objParameterlist.Add(m_dtmStart);
                        objParameterlist.Add(m_dtmEnd);
					}
					break;
			}
			// Unhandled report indexes, including 0 and -1, stop here with no query and the grid
			// left as it was.
			if(string.IsNullOrEmpty(sqlstring)){return;}
			// A fresh proxy runs the assembled SQL with the positional list.
			Inf_clsPacsRptQuerySvc m_objQuery = clsServiceProxyFactory.Create<Inf_clsPacsRptQuerySvc>();
            m_objQuery.m_lngGetData(sqlstring, objParameterlist, out dtbResultData);
			// Preview is switched off before the rows are loaded, and the control is refreshed
			// afterwards to show them.
			m_objViewer.m_dwShow.PrintProperties.Preview = false ;
            m_objViewer.m_dwShow.Retrieve(dtbResultData);
			m_objViewer.m_dwShow.Refresh ();
		}
         #endregion
    }
}
