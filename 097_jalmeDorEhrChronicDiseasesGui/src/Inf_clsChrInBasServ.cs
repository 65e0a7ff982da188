/*
 * Declares the GUI's calls into the service class that keeps several record groups: inhabitants'
 * basic info, chronic main and syndrome records, SOAP notes, effect appraisals and CRBRS records.
 * It also covers five parallel visit-record families (GXY, TNB, GXB, ZL, NCZ) and their
 * edited-drug lists. Results come back only through out or ref parameters, never through the
 * return value. Save and Insert calls hand back a new sequence ID as an out long, and the Del
 * calls take a long key of the same kind. Each visit family offers a date list, and a date string
 * from that list is the key its by-date fetch takes. Several names are overloaded, and the
 * compiler picks among them by argument types.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	/// <summary>
	/// The assembly and class names are plain strings that the compiler does not check. Every
	/// method takes the caller's principal and a hjalriria ID, and returns a long status.
	/// </summary>
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsChrInBasServ")]
	public interface Inf_clsChrInBasServ
	{
		/// <summary>
		/// Belongs with the NCZ edited-drug calls at the end of the interface. Like the other
		/// edited-drug deletes it takes a long key, while the matching getters take the drug ID as
		/// a string.
		/// </summary>
		long m_lngDelNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strHjalririaId);

		/// <summary>
		/// This overload and the one two lines down differ only in the out type, one record or an
		/// array, so the compiler chooses by the declared type of the caller's variable. Writing
		/// out var here fails to compile, because the type to infer is ambiguous.
		/// </summary>
		long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strInhabitantId, string p_strHjalririaId, out clsChrInBasInfo p_objRecord);

		long m_lngGetInhBaseInfoByID(IPrincipal p_objPrincipal, string p_strPatientId, string p_strHjalririaId, out clsChrInBasInfo p_objRecord);

		/// <summary>
		/// Takes one string that may hold either an ID or a name, unlike the by-ID and by-name
		/// calls beside it, and always fills an array.
		/// </summary>
		long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strIdOrName, string p_strHjalririaId, out clsChrInBasInfo[] p_objResultArr);

		long m_lngGetInhBaseInfoArr(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaId, out clsChrInBasInfo[] p_objResultArr);

		long m_lngGetChroniceMain(IPrincipal p_objPrincipal, string p_strInhabitant, string p_strHjalririaId, out clsChroniceMain_VO[] p_objRecordArr);

		/// <summary>
		/// Overloaded with the next line by out type (array or DataTable), so out var is rejected
		/// here too. The third parameter is named p_strHosptialId here and p_strHjalririaId there,
		/// so a call that names that argument selects one overload by name alone.
		/// </summary>
		long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, string p_strHosptialId, out clsChroniceSyndromeVO[] p_objChroniceSyndromeArr);

		long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, string p_strHjalririaId, out DataTable p_dtbResult);

		/// <summary>
		/// The new key comes back in p_lngSeqId, and m_lngDelChroniceMain takes a long of the same
		/// name to address a record.
		/// </summary>
		long m_lngSaveChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

		/// <summary>
		/// Saves a whole array in one call and returns the keys as long[], the same type
		/// m_lngDelChroniceSyndrome accepts.
		/// </summary>
		long m_lngSaveChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr, string p_strHjalririaid, out long[] p_lngSeqIdArr);

		long m_lngUpdateChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord, string p_strHjalririaId);

		long m_lngUpdateChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr, string p_strHjalririaId);

		/// <summary>
		/// This delete and m_lngDelChroniceSyndromeByMain both take a single long and differ only
		/// by name, so passing a key meant for one to the other compiles without any warning.
		/// </summary>
		long m_lngDelChroniceMain(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		long m_lngDelChroniceSyndrome(IPrincipal p_objPrincipal, long[] p_lngSeqIDArr, string p_strHjalririaId);

		long m_lngDelChroniceSyndromeByMain(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		/// <summary>
		/// The chronic IDs go in as long[] and the dates come back as string[].
		/// m_lngGetClinicalSoap takes one such date as its p_strRecordDat string.
		/// </summary>
		long m_lngGetChroniceReportDate(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngChronicId, string p_strHjalririaId, out string[] p_strRecordDat);

		long m_lngGetClinicalSoap(IPrincipal p_objPrincipal, string p_strPatientID, string p_strRecordDat, string p_strHjalririaId, out DataTable p_dtResult);

		/// <summary>
		/// This method and the next differ in name only by letter case (Chnorice and chnorice) and
		/// by key: this one takes an inhabitant string, the next a long chronic ID. C# names are
		/// case-sensitive, so a one-letter slip calls the other method or fails to compile.
		/// </summary>
		long m_lngGetChnoriceSoap(IPrincipal p_objPrincipal, string p_strInhabitant, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetchnoricesoap(IPrincipal p_objPrincipal, long p_lngChroniceId, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngSaveChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

		long m_lngUpdateChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord, string p_strHjalririaId);

		long m_lngDelChnoricesoap(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		long m_lngDelChnoriceSoapByMain(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		/// <summary>
		/// The two overloads differ only in taking a single check-item ID or an array of them. A
		/// literal null in that position matches both string and string[] and is rejected as
		/// ambiguous, so it needs a cast, for example (string[])null. Both overloads pass the start
		/// and end dates as strings.
		/// </summary>
		long m_lngGetSpecialResult(IPrincipal p_objPrivilege, string p_strInhabitantId, string p_strCheckItemId, string p_strStartDat_dat, string p_strEndDate_dat, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetSpecialResult(IPrincipal p_objPrincipal, string p_strInhabitantId, string[] p_strCheckItemIdArr, string p_strStartDat, string p_strEndDat, string p_strHjalririaId, out DataTable p_dtResult);

		/// <summary>
		/// The overloads differ in the key: a long main sequence ID or a string inhabitant ID. An
		/// int literal such as 5 widens to long and picks this one, "5" picks the next, and null
		/// can only match the string overload.
		/// </summary>
		long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal, long p_lngMainSeqId, string p_strHjalririaId, out clsEffectAppraise_VO[] p_objRecordArr);

		long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal, string p_strInhabitantId, string p_strHjalririaId, out clsEffectAppraise_VO[] p_objRecordArr);

		long m_lngSaveAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

		long m_lngUpdateAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord, string p_strHjalririaId);

		long m_lngDelAppraiseEffect(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		long m_lngDelAppraiseEffectByMain(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		/// <summary>
		/// Reads CRBRS rows by a long sequence ID, not by an inhabitant string as the visit
		/// families below do.
		/// </summary>
		long m_lngGetCRBRSRecords(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId, out clsCRBRS_VO[] p_objRecordArr);

		long m_lngInsertCRBRSRecord(IPrincipal p_objPrincipal, clsCRBRS_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqId);

		long m_lngUpdateCRBRSRecord(IPrincipal p_objPrincipal, clsCRBRS_VO p_objRecord, string p_strHjalririaId);

		long m_lngDelCRBRSRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		long m_lngDelCRBRSRecordByMain(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strHjalririaId);

		/// <summary>
		/// Each visit family (GXY here, then TNB, GXB, ZL and NCZ) repeats the same six calls with
		/// its own VO type. They are: get all for an inhabitant, insert returning p_lngMainSeqId,
		/// update, delete by a long key, list visit dates, and fetch one record by date.
		/// </summary>
		long m_lngGetGXYVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out clsGXYVisitRecordVO[] p_objRecordArr);

		long m_lngInsertGXYVisitRecord(IPrincipal p_objPrincipal, clsGXYVisitRecordVO m_objTemp, string p_strHjalririaId, out long p_lngMainSeqId);

		long m_lngUpdateGXYVisitRecord(IPrincipal p_objPrincipal, clsGXYVisitRecordVO p_objUpdateGXYVO, string p_strHjalririaId);

		long m_lngDeleteGXYVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID, string p_strHjalririaId);

		/// <summary>
		/// Dates come back as strings, and m_lngGetGXYVisitRecordByVisitDate takes one of them as
		/// p_strVisitDate. A value from this list can therefore be passed back as it is, with no
		/// DateTime conversion in between.
		/// </summary>
		long m_lngGetGXYVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out string[] p_strVisitDateArr);

		long m_lngGetGXYVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, string p_strHjalririaId, out clsGXYVisitRecordVO p_objRecord);

		long m_lngGetTNBVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out clsTNBVisitRecordVO[] p_objResultArr);

		long m_lngInsertTNBVisitRecord(IPrincipal p_objPrincipal, clsTNBVisitRecordVO p_objRecord, string p_strHjalririaId, out long p_lngMainSeqId);

		long m_lngUpdateTNBVisitRecord(IPrincipal p_objPrincipal, clsTNBVisitRecordVO p_objRecord, string p_strHjalririaId);

		long m_lngDeleteTNBVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID, string p_strHjalririaId);

		long m_lngGetTNBVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out string[] p_strVisitDateArr);

		long m_lngGetTNBVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, string p_strHjalririaId, out clsTNBVisitRecordVO p_objRecord);

		long m_lngGetGXBVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out clsGXBVisitRecordVO[] p_objResultArr);

		long m_lngInsertGXBVisitRecord(IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord, string p_strHjalririaId, out long p_lngMainSeqId);

		long m_lngUpdateGXBVisitRecord(IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord, string p_strHjalririaId);

		long m_lngDeleteGXBVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID, string p_strHjalririaId);

		long m_lngGetGXBVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out string[] p_strVisitDateArr);

		long m_lngGetGXBVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, string p_strHjalririaId, out clsGXBVisitRecordVO p_objRecord);

		long m_lngGetZLVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out clsZLVisitRecordVO[] p_objResultArr);

		long m_lngInsertZLVisitRecord(IPrincipal p_objPrincipal, clsZLVisitRecordVO p_objRecord, string p_strHjalririaId, out long p_lngMainSeqId);

		long m_lngUpdateZLVisitRecord(IPrincipal p_objPrincipal, clsZLVisitRecordVO p_objRecord, string p_strHjalririaId);

		long m_lngDeleteZLVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID, string p_strHjalririaId);

		long m_lngGetZLVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out string[] p_strVisitDateArr);

		long m_lngGetZLVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, string p_strHjalririaid, out clsZLVisitRecordVO p_objRecord);

		long m_lngGetNCZVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out clsNCZVisitRecordVO[] p_objResultArr);

		long m_lngInsertNCZVisitRecord(IPrincipal p_objPrincipal, clsNCZVisitRecordVO p_objRecord, string p_strHjalririaId, out long p_lngMainSeqId);

		long m_lngUpdateNCZVisitRecord(IPrincipal p_objPrincipal, clsNCZVisitRecordVO p_objRecord, string p_strHjalririaId);

		long m_lngDeleteNCZVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID, string p_strHjalririaId);

		long m_lngGetNCZVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strHjalririaId, out string[] p_strVisitDateArr);

		long m_lngGetNCZVisitRecordByVisitDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strVisitDate, string p_strHjalririaId, out clsNCZVisitRecordVO p_objRecord);

		/// <summary>
		/// Unlike the visit calls, the edited-drug getters use ref. The caller must pass a
		/// definitely assigned array variable (null is allowed), and after the call that variable
		/// holds whatever the service left in it. The drug ID is a string, while Add returns keys
		/// as a long, so an ID taken from Add must be formatted first, for example 42 to "42".
		/// </summary>
		long m_lngGetGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);

		/// <summary>
		/// Takes no drug ID, and its p_strType string comes last, after the ref array. Every other
		/// call in this interface ends with the hjalriria ID or with an out or ref value.
		/// </summary>
		long m_lngGetMZEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objMZEidtDrugArr, string p_strType);

		/// <summary>
		/// The Add methods return the new key through p_lngSeqid, and the Del methods take a long
		/// named p_lngSeqID.
		/// </summary>
		long m_lngAddGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, string p_strHjalririaId, out long p_lngSeqid);

		long m_lngUpdateGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord, string p_strHjalririaId);

		long m_lngDelGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strHjalririaId);

		long m_lngGetTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);

		long m_lngAddTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, string p_strHjalririaId, out long p_lngSeqid);

		long m_lngUpdateTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord, string p_strHjalririaId);

		long m_lngDelTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strHjalririaId);

		long m_lngGetGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);

		long m_lngAddGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, string p_strHjalririaId, out long p_lngSeqid);

		long m_lngUpdateGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord, string p_strHjalririaId);

		long m_lngDelGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strHjalririaId);

		long m_lngGetZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);

		long m_lngAddZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, string p_strHjalririaId, out long p_lngSeqid);

		long m_lngUpdateZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord, string p_strHjalririaId);

		long m_lngDelZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strHjalririaId);

		long m_lngGetNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, string p_strHjalririaId, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);

		long m_lngAddNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, string p_strHjalririaId, out long p_lngSeqid);

		/// <summary>
		/// Ends the NCZ edited-drug group, whose delete is declared first in the interface.
		/// </summary>
		long m_lngUpdateNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord, string p_strHjalririaId);
	}
}
