/*
 * Declares the operations for image reports: getting a new report id, adding, modifying, auditing
 * and reusing reports, attaching or deleting images, and setting status and print flags. Every
 * method returns a long, and any further result comes back through an out parameter. An
 * implementation must assign each out parameter before it returns normally. Nearly all methods end
 * with a string p_strHjalririaID; m_lngGetReportID and m_lngFindImegReportList do not.
 */
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
	/// <summary>
	/// The two attribute arguments are a DLL file name and a class name in the same namespace as
	/// this interface.
	/// </summary>
	[ComImport("Pacs.Opr.Doctor.Svc.dll", "jalmeDor.Pacs.Opr.Doctor.Svc.clsImageReport")]
	public interface Inf_clsImageReport
	{
        long m_lngAuditing(clsImageReportInfo p_objReportInfo, string p_strHjalririaID);
		long m_lngGetReportID(out string p_strReportID);
        long m_lngGetReportInfo(string p_strReportID, out clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_mthAddReportInfoWithHjalririaid(clsImageReportInfo p_objInfo, out string strReportID, string p_strHjalririaid_chr);
        long m_mthAddReportInfo(clsImageReportInfo p_objInfo, out string strReportID, string p_strHjalririaID);
        long m_mthAddReportInfo_SZ(clsImageReportInfo p_objInfo, out string strReportID, string p_strHjalririaID);
        long m_lngModifyReportInfo_SZ(IPrincipal p_objPrincipal, clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_lngModifyReportInfo(IPrincipal p_objPrincipal, clsImageReportInfo p_objInfo, string p_strHjalririaID);
        long m_lngDeleteImage(string p_strReportID, string p_strPictureID, string p_strHjalririaID);
        /// <summary>
        /// This overload and the one below differ only in where the image comes from: a byte array
        /// here, a file path there. The compiler chooses between them by the type of the second
        /// argument, and both hand back a clsImageReportPicture through p_objReportPic.
        /// </summary>
        long m_lngSendImageToReport(string p_strReportID, byte[] p_bytImage, int p_intPictureFlag, out clsImageReportPicture p_objReportPic, string p_strHjalririaID);
        long m_mthSaveImage(clsImageReportPicture p_objReportPic, out string strPictureID, string p_strHjalririaID);
        long m_lngSendImageToReport(string p_strReportID, string p_strImageFilePath, int p_intPictureFlag, out clsImageReportPicture p_objReportPic, string p_strHjalririaID);
        long m_lngFindImegReportList(IPrincipal p_objPrincipal, string p_strSql, out clsImageReportInfo[] p_objResultArr);
        long m_lngUpdateStatusThree(IPrincipal p_objPrincipal, string p_strREPORTID, string p_status, string p_strHjalririaID);
        /// <summary>
        /// Three out strings are mixed in among the inputs: a new report id, a new order id and a
        /// new MODIFY_DAT. The plain string inputs p_strOrderID, p_strMODIFY_DAT and
        /// p_strHjalririaID share one type, so a call that mixes up their order still compiles.
        /// </summary>
        long m_lngReuseImageReport(IPrincipal p_objPrincipal, out string p_strReportIDNew, clsImageReportInfo p_objInfo, out string p_strOrderIDNew, string p_strOrderID, string p_strMODIFY_DAT, out string p_strMODIFY_DATNew, string p_strHjalririaID);
        long m_lngUpdatePrintStatus(string p_strREPORTID, int p_status, string p_strHjalririaID);
	}
}
