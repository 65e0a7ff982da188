/*
 * Declares the service contract for the workload-setting and nurse workload reports. Doctor and
 * nursing score tables are read as arrays of value objects and written back one object at a time.
 * Dictionary lookups and workload statistics come back as DataTables. m_lngAddNursingField returns
 * a second value object through an out parameter, separate from the one passed in. Nursing records
 * are deleted by a SEQID string, while m_lngResetDoctorScore takes a report ID plus a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using com.obsania.Utility;
using jalmeDor.Opd.ValueObject;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Data.Odbc;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// The attribute names Opd.Charge.Rpt.Svc.dll and the full service type name. Every method
	/// returns a long and takes the hjalriria ID as its last input, before any out parameter. Dates
	/// for the workload queries travel as strings, so their format is not checked at compile time.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_MZNurseWorkloadSettingQuery")]
	public interface Inf_clsSvc_MZNurseWorkloadSettingQuery
	{
		/// <summary>
		/// 热值设置报表里面医生记分表的显示
		/// </summary>
		long m_lngGetDoctorRpt(string p_strReportID, string p_strHjalririaID, out clsVO_MZDoctorWorkloadSetting[] p_objVOArr);
		/// <summary>
		/// 更新热值设置的数据
		/// </summary>
		long m_lngUpdateDoctorRpt(clsVO_MZDoctorWorkloadSetting p_objVO, string p_strHjalririaID);
		/// <summary>
		/// 医嘱词典
		/// </summary>
		long m_lngGetOrderDic(int p_intType, string p_strContent, string p_strHjalririaID, out DataTable dtResult);
		/// <summary>
		/// 收费项目词典
		/// </summary>
		long m_lngGetChargeItem(int p_intType, string p_strContent, string p_strHjalririaID, out DataTable dtResult);
		/// <summary>
		/// 将所有值全部成1
		/// </summary>
		long m_lngResetDoctorScore(string p_strReportID, List<clsVO_MZDoctorWorkloadSetting> p_lstVOArr, string p_strHjalririaID);
		/// <summary>
		/// 热值设置报表里面护理记分表的显示
		/// </summary>
		long m_lngGetNursingRpt(string p_strHjalririaID, out clsVO_MZNurseWorkloadSetting[] p_objVOArr);

		/// <summary>
		/// 更新热值设置的增加属性数据
		/// </summary>
		long m_lngAddNursingField(clsVO_MZNurseWorkloadSetting p_objVO, string p_strHjalririaID, out clsVO_MZNurseWorkloadSetting p_objVO_new);

		/// <summary>
		/// 更新热值设置的数据
		/// </summary>
		long m_lngUpdateNursingRpt(clsVO_MZNurseWorkloadSetting p_objVO, string p_strHjalririaID);

		/// <summary>
		/// 删除热值设置记录的数据
		/// </summary>
		long m_lngDeleteNursingRpt(string p_strSEQID, string p_strHjalririaID);

		/// <summary>
		/// 支援科工作量查询
		/// </summary>
		long m_lngGetAidNurseWorkload(String p_strBeginDate, String p_strEndDate, List<string> p_lstAidDept, int p_intAidFlag, string p_strHjalririaID, out DataTable p_dtbResult);

		/// <summary>
		/// 护士工作量统计
		/// </summary>
		long m_lngGetNurseWorkload(String p_strBeginDate, String p_strEndDate, String p_strDeptid, string p_strHjalririaID, out DataTable p_dtbResult);

	}
}
