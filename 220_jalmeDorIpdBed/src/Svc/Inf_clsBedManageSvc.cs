/*
 * Declares, by signature only, a bed service contract with no implementation. Its members change,
 * delete, query and count records typed as clsT_Bse_Bed_VO. Others look up departments, areas and
 * patients, book and release beds, and read order and skin-test data. Every member takes an
 * IPrincipal first. Most report through a long return and hand data back through out parameters
 * typed as value objects, arrays of them, DataTables, strings, ints or bools. The attribute pairs
 * the interface with a DLL file name and a class name, both given as strings.
 */
using System;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Bed.Svc{
	/// <summary>
	/// Both attribute arguments are plain strings, so a renamed DLL or class is not caught at
	/// compile time.
	/// </summary>
	[ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBedManageSvc")]
	public interface  Inf_clsBedManageSvc
	{
		/// <summary>
		/// Members return a long status and pass data back through out parameters. Every
		/// implementation must assign each out parameter on every path, failure paths included, or
		/// it will not compile. Most members take the hjalriria ID as their last argument.
		/// </summary>
		long  m_lngModifyBedByBedID( IPrincipal p_objPrincipal,string p_strBedid_chr,int p_intStatus_int,string p_strHjalririaID);
		/// <summary>
		/// This takes the same int status update as the bed-ID version, but picks the bed by an
		/// area ID plus a code, two strings, instead of one ID.
		/// </summary>
		long  m_lngModifyBedByAreaIDCode( IPrincipal p_objPrincipal,string p_strAreaID_chr,string p_strCode_chr,int p_intStatus_int,string p_strHjalririaID);
		/// <summary>
		/// p_strBEDID_CHR is passed separately from p_objRecord, so the ID that picks the row and
		/// the record's contents are two independent inputs.
		/// </summary>
		long  m_lngModifyBedInfoByVo( IPrincipal p_objPrincipal,string  p_strBEDID_CHR,clsT_Bse_Bed_VO  p_objRecord,string p_strHjalririaID);
		long  m_lngDeleteBedInfoByByCode_chr(IPrincipal p_objPrincipal,string p_strCode_chr,string p_strHjalririaID);
		/// <summary>
		/// The deletes on this line and the one above are keyed by one string each and have no out
		/// parameter, so the long return is their only result.
		/// </summary>
		long  m_lngDeleteBedInfoByByAreaid_chr(IPrincipal p_objPrincipal,string p_strAreaid_chr,string p_strHjalririaID);
		long  m_lngGetAllBedInfo( IPrincipal p_objPrincipal,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		/// <summary>
		/// The m_lngGetBedInfoByAreaID overloads are told apart by argument count: four arguments
		/// reach this one, five (adding p_strStatus as a string) the next, and six (adding the
		/// bool) the third.
		/// </summary>
		long  m_lngGetBedInfoByAreaID( IPrincipal p_objPrincipal,string p_strAreaid_chr,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoByAreaID(IPrincipal p_objPrincipal,string p_strAreaid_chr,string p_strStatus,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		/// <summary>
		/// seach adds a bool just before the hjalriria ID. The argument count and types alone decide
		/// which overload a call reaches.
		/// </summary>
		long  m_lngGetBedInfoByAreaID(IPrincipal p_objPrincipal,string p_strAreaid_chr,string p_strStatus,out clsT_Bse_Bed_VO[] p_objResultArr, bool seach,string p_strHjalririaID);
		/// <summary>
		/// Unlike the array-returning lookups, this hands back a single clsT_Bse_Bed_VO for an
		/// area-and-code pair.
		/// </summary>
		long  m_lngGetBedInfoByAreaIDAndCode( IPrincipal p_objPrincipal,string p_strAreaID_chr,string p_strCode_chr,out clsT_Bse_Bed_VO p_objResult,string p_strHjalririaID);
		/// <summary>
		/// The four numbered variants take no filter argument at all, so only the method name
		/// separates them. m_lngGetBedInfoByStatus_int takes the status value explicitly instead.
		/// </summary>
		long  m_lngGetBedInfoByStatus_1(IPrincipal p_objPrincipal,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoByStatus_2(IPrincipal p_objPrincipal,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoByStatus_3(IPrincipal p_objPrincipal,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoByStatus_4(IPrincipal p_objPrincipal,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoByStatus_int(IPrincipal p_objPrincipal,int p_intStatus_int,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		/// <summary>
		/// The rate filter is a double, so money values are passed in floating point.
		/// </summary>
		long  m_lngGetBedInfoByRate_mny( IPrincipal p_objPrincipal,double p_dblRate_mny,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetBedInfoBySex_int( IPrincipal p_objPrincipal,int p_Sex_int,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		/// <summary>
		/// The count comes back in intNumber, apart from the long return, so a caller reads both.
		/// </summary>
		long  m_lngStatBedNumberByAreaID( IPrincipal p_objPrincipal,string p_strAreaid_chr,out int intNumber,string p_strHjalririaID);
		long  m_lngStatEmptyBedNumberByAreaID( IPrincipal p_objPrincipal,string p_strAreaid_chr,out int intNumber,string p_strHjalririaID);
		long  m_lngStatEmptyBedNumberByAreaIDSex( IPrincipal p_objPrincipal,string p_strAreaid_chr,int intSEX_INT,out int intNumber,string p_strHjalririaID);
		long  m_lngGetDeptInfo(IPrincipal p_objPrincipal,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngGetsickArea(IPrincipal p_objPrincipal,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngGetDeptAreaInfo( IPrincipal p_objPrincipal,string p_strDeptID,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		/// <summary>
		/// The two area-by-status methods have exactly the same parameter list; only the trailing 2
		/// in the name decides which one is called.
		/// </summary>
		long  m_lngGetAreaBedInfoByStatus_int( IPrincipal p_objPrincipal,string p_strAreaid_chr,int p_intStatus_int,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngGetAreaBedInfoByStatus_int2( IPrincipal p_objPrincipal,string p_strAreaid_chr,int p_intStatus_int,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngDeptIDToName( IPrincipal p_objPrincipal,string p_strID,out string p_strName,string p_strHjalririaID);
		long  m_lngBedIDToBedNo( IPrincipal p_objPrincipal,string p_strID,out string p_strName,string p_strHjalririaID);
		long  m_lngGetAllAreaInfo( IPrincipal p_objPrincipal,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		/// <summary>
		/// Department, area and bed IDs are passed by position in that order. Since all three are
		/// strings, swapped arguments still compile.
		/// </summary>
		long  m_lngGetPatientInfoByDeptIDAreaIDBedID(IPrincipal p_objPrincipal,string p_strDeptID,string p_strAreaID,string p_strBedID,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string Registerid,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long  m_lngGetRegisterIDByAreaIDBedID(IPrincipal p_objPrincipal,string p_strAreaID,string p_strBedID,out string p_strRegisterID,string p_strHjalririaID);
		long  m_lngGetRegisterIDByInpatientID(IPrincipal p_objPrincipal,string p_strInpatientID,out string p_strRegisterID,string p_strHjalririaID);
		/// <summary>
		/// The yes/no answer comes back in the out bool, apart from the long return;
		/// lngCheckIsIllAreaID below follows the same pattern without the m_ prefix.
		/// </summary>
		long  m_lngCheckIsExistBedByAreaIDAndCode(IPrincipal p_objPrincipal,string p_strAreaID_chr,string p_strCode_chr,out bool IsExistBed,string p_strHjalririaID);
		long  m_lngCheckIsEmptyBedByAreaIDAndCode(IPrincipal p_objPrincipal,string p_strAreaID_chr,string p_strCode_chr,out bool IsEmptyBed,string p_strHjalririaID);
		long lngCheckIsIllAreaID(IPrincipal p_objPrincipal, string p_strDEPTID_CHR,out bool IsAreaID,string p_strHjalririaID);
		/// <summary>
		/// p_strQueryCondition is a free-form string, so the signature puts no limit on what the
		/// filter contains.
		/// </summary>
		long  m_lngGetBedInfo(IPrincipal p_objPrincipal,string p_strQueryCondition,out clsT_Bse_Bed_VO[] p_objResultArr,string p_strHjalririaID);
		/// <summary>
		/// The caller supplies the full statement text in p_strSQLUpdate, whereas
		/// m_lngModifyBedInfoByVo takes a typed record instead.
		/// </summary>
		long  m_lngModifyBedInfo(IPrincipal p_objPrincipal,string p_strSQLUpdate,string p_strHjalririaID);
		long  m_lngDeleteBedInfo(IPrincipal p_objPrincipal,string p_strSQLDelete,string p_strHjalririaID);
		long  m_lngGetBedChargeItem(IPrincipal p_objPrincipal,out clsT_bse_chargeitem_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetAIRRATEChargeItem(IPrincipal p_objPrincipal,out clsT_bse_chargeitem_VO[] p_objResultArr,string p_strHjalririaID);
		long  m_lngGetSpChargeItemIDType(IPrincipal p_objPrincipal,out System.Data.DataTable dtbResult,string p_strHjalririaID);
		long m_lngGetPatientRegisterInfoByID(IPrincipal p_objPrincipal,string p_strRegisterID,out clsT_Opr_Bih_Register_VO p_objResult,string p_strHjalririaID);
		/// <summary>
		/// Each of these ID lookups fills one out value object rather than an array.
		/// </summary>
		long m_lngGetBedInfoByID(IPrincipal p_objPrincipal,string p_strBedID,out clsT_Bse_Bed_VO p_objResult,string p_strHjalririaID);
		long  m_lngGetAreaInfoByID(IPrincipal p_objPrincipal, string p_strAreaID,out clsT_BSE_DEPTDESC_VO p_objResult,string p_strHjalririaID);
		//病人护理信息查询
		long m_lngGetPatientCareInfo(IPrincipal p_objPrincipal,string p_strResgisterID,out System.Data.DataTable dtbResult,string p_strHjalririaID);
		//通过医嘱项目ID获取医嘱名称
		long m_lngGetChargeNameByID(IPrincipal p_objPrincipal,string p_strChargeItemID,out clsT_bse_chargeitem_VO p_objResult,string p_strHjalririaID);
		long m_lngGetPatientLastestTransferInfo(IPrincipal p_objPrincipal, string strResgisterID, out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		//删除病人的转科记录
		long  m_lngDeleteTransferInfoByID(IPrincipal p_objPrincipal,string p_strTransferID,string p_strHjalririaID);
		//撤销转科操作
		long m_lngUndoTransferOut(IPrincipal p_objPrincipal,string AreaID,string p_strTransferID,string RegisterID,string strBedID,string p_strHjalririaID);
		/// <summary>
		/// p_intType appears only here. The report on the next line takes the same patient type,
		/// area and time window without it.
		/// </summary>
		long m_lngGetInhjalririaReportData(IPrincipal p_objPrincipal,int p_intType,int p_intInPatienType,string p_strAreaid,DateTime p_BeginTime,DateTime p_EndTime,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		long m_lngGetOuthjalririaReportData(IPrincipal p_objPrincipal,int p_intInPatienType,string p_strAreaid,DateTime p_BeginTime,DateTime p_EndTime,out System.Data.DataTable p_dtbResult,string p_strHjalririaID);
		/// <summary>
		/// Five members, these four and m_blnJudgeReturnMedcine, return their value directly
		/// instead of a long status with out parameters.
		/// </summary>
		string m_mlngGetEMRroomIDBYAREAID(IPrincipal p_objPrincipal,string AreaID,string p_strHjalririaID);
		string m_mlngGetEMRbedIDBYbedcode(IPrincipal p_objPrincipal,string roomID,string bedcode,string p_strHjalririaID);
		bool m_blnEMRGetInPatientByID(IPrincipal p_objPrincipal,string InpatientID,string p_strHjalririaID);
		string GetBedIDByRoomID(IPrincipal p_objPrincipal,string roomid,string BedName,string p_strHjalririaID);
		//内科预约床位
		long m_lngAddPatientOccupyBed(IPrincipal p_objPrincipal ,string p_strRegisterid,string p_strBedid,string p_strHjalririaID);
		/// <summary>
		/// The PatientOccupyBed and OccupyBed delete pairs have identical signatures, so only the
		/// name decides which one is reached.
		/// </summary>
		long m_lngDelPatientOccupyBedByBedID(IPrincipal p_objPrincipal, string p_strBedid,string p_strHjalririaID);
		long m_lngDelPatientOccupyBedByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID,string p_strHjalririaID);
		long m_lngDelOccupyBedByBedID(IPrincipal p_objPrincipal, string p_strBedid,string p_strHjalririaID);
		long m_lngDelOccupyBedByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID,string p_strHjalririaID);
		/// <summary>
		/// This has the same parameters in the same order as m_lngAddPatientOccupyBed: register ID
		/// first, then bed ID, both strings.
		/// </summary>
		long m_lngAddOccupyBed(IPrincipal p_objPrincipal,string p_strRegisterid,string p_strBedid,string p_strHjalririaID);
		//查询预约的患者
		long  m_lngQueryOccupyBed(IPrincipal p_objPrincipal, string p_strRegisterid,out System.Data.DataTable dtbResult,string p_strHjalririaID);
		//根据床位id查询于该床位有冲突的预约床位信息
		long m_lngQueryPatientInfoByOccupiedBedid(IPrincipal p_objPrincipal, string Bedid,out System.Data.DataTable dtbResult,string p_strHjalririaID);
		//离开床位
		long m_lngLeaveBed(IPrincipal p_objPrincipal,string p_strRegID,string p_strEmpId,string p_strHjalririaID);
		//病人声明离开
		long m_lngClearBedInfo(IPrincipal p_objPrincipal, string p_strRegID,string p_strHjalririaID);
		//病区待床的病人(床位安排)
		long m_lngGetUnArrangeBedPatientByAreaID(IPrincipal p_objPrincipal, string p_strAreaid_chr, out System.Data.DataTable p_dtbResult, string p_strHjalririaID);
		/// <summary>
		/// The second overload adds p_blnChangeCreator just before the hjalriria ID. Both fill the
		/// same five out values.
		/// </summary>
		long m_lngGetOrderByPatientAndState2(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int intVeiwerType, out int intCount,out int MaxRecipeno,out int intBackCount, out int m_intOutHisCout,out clsBIHOrder[] arrOrder,string p_strHjalririaID);
		/// <summary>
		/// A call that supplies a bool just before the hjalriria ID binds here; leaving it out
		/// binds to the overload above. The viewer-type parameter names differ between the two,
		/// which matters only for named arguments.
		/// </summary>
		long m_lngGetOrderByPatientAndState2(IPrincipal p_objPrincipal, string strRegisterID, string m_strEmpID, bool blnOnlyToday, int intFilterType, int p_intVeiwerType, out int intCount,out int MaxRecipeno,out int intBackCount, out int m_intOutHisCout,out clsBIHOrder[] arrOrder, bool p_blnChangeCreator,string p_strHjalririaID);
		/// <summary>
		/// Takes a DataTable as input and returns a clsBIHOrder array through arrOrder, unlike the
		/// order queries above, which take a register ID.
		/// </summary>
		long m_lngGetOrderArrFromDataTableNew2(IPrincipal p_objPrincipal, System.Data.DataTable objDT, out clsBIHOrder[] arrOrder,string p_strHjalririaID);
		//判断当天是否有退药记录
		bool m_blnJudgeReturnMedcine(IPrincipal p_objPrincipal ,string p_strRegID,string p_strHjalririaID);
		/// <summary>
		/// The last parameter is spelled p_strHjalririaid here, which matters only to callers using
		/// named arguments. The member after this one takes no hjalriria ID at all.
		/// </summary>
		long m_mthSkinTeResultByHjalririaid(IPrincipal p_objPrincipal,out System.Data.DataTable m_dtbSkinTeResult,string p_strHjalririaid);
		//根据醫療證號碼取得皮試結果
		long m_mthSkinTeResult(IPrincipal p_objPrincipal,string p_strPatientCardID,out System.Data.DataTable m_dtbSkinTeResult);

	}
}
