/*
 * Declares the calls for four kinds of high-blood records: main record, flow, SOAP and effect
 * valuation, each with insert, update and delete, plus a read by kind strings. Reads return main
 * records as one VO, valuations as an array, and flow and SOAP rows as DataTables. Inserts return
 * no key. Deletes address a record by its string ID together with a record-date string.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsHighBloodServ")]
	public interface Inf_clsHighBloodServ
	{
		long m_lngGetHBRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetHBRecordFlow(IPrincipal p_objPrincipal, string p_strId, string p_strHjalririaId, out DataTable p_dtResult);

		/// <summary>
		/// The extra int narrows the SOAP read, and it is the only filter among these reads that is
		/// not a string.
		/// </summary>
		long m_lngGetHBRecordSOAP(IPrincipal p_objPrincipal, string p_strId, int p_intMainquestion, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetHBMainRecord(IPrincipal p_objPrincipal, string p_strId, string p_strHjalririaId, out clsHBMainRecord_VO p_objResult);

		long m_lngGetHBEffecteValuate(IPrincipal p_objPrincipal, string p_strId, string p_strHjalririaId, out clsHBEffecteValuate_VO[] p_objResultArr);

		long m_lngHBInsertRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBInsertFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBInsertSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBInsertEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBUpdateRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBUpdateFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBUpdateSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord, string p_strHjalririaId);

		long m_lngHBUpdateEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord, string p_strHjalririaId);

		/// <summary>
		/// All four deletes share this exact signature, so swapping one method name for another
		/// still compiles and targets a different kind of record for the same ID and date.
		/// </summary>
		long m_lngHBDelRecord(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat, string p_strHjalririaId);

		long m_lngHBDelRecordFlow(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat, string p_strHjalririaId);

		long m_lngHBDelRecordSOAP(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat, string p_strHjalririaId);

		long m_lngHBDelRecordEffecteValuate(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat, string p_strHjalririaId);
	}
}
