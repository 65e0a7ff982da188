/*
 * Declares the inpatient-number contract, tagged by its attribute with the patient service DLL and
 * a class name. Its members return m_strHead, m_strMaxNo and m_intSour through out parameters,
 * write to or delete from number tables, move a registration between number types, test whether a
 * number exists, and search native places by a find code. Every member takes the principal first
 * and the hjalriria ID last.
 */
using System.Data;

using System.Security.Principal;

using System.Runtime.InteropServices;


using jalmeDor.Ipd.ValueObject;

using jalmeDor.Ins.ValueObject;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.Patient.Gui{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsBeINpatientNOSvc")]

    public interface  Inf_clsBeINpatientNOSvc
    {

        long m_lngGetBigPatientIDNor( IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID) ;


        long m_lngGetBigPatientIDOth( IPrincipal p_objPrincipal, out string m_strHead, out string m_strMaxNo, out int m_intSour, string p_strHjalririaID) ;


        /// <summary>
        /// Unlike the Nor and Oth variants, this one also takes an input number and an int flag. It
        /// reports a count through p_intcount, and the three shared outputs keep the same order.
        /// </summary>
        long m_lngGetBigPatientIDFree(IPrincipal p_objPrincipal, out string p_strHead, out string p_strMaxNo, out int p_intSour, string p_strInPatientNO, int p_flag_int, out int p_intcount, string p_strHjalririaID);

        /// <summary>
        /// Three overloads share this name. The second adds m_strHead, and the third adds m_strHead
        /// and m_intSour. The int type always comes first, so positional calls must keep that
        /// order.
        /// </summary>
        long m_lngAddBigIDTableMax( IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strMain, string p_strHjalririaID) ;


        long m_lngAddBigIDTableMax( IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strHead, string m_strMain, string p_strHjalririaID) ;


        long m_lngAddBigIDTableMax( IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID) ;

        /// <summary>
        /// 函数功能:删除数据库里编号历史表里面的住院编号
        /// </summary>
        long m_lngDelInpatientNohis( IPrincipal p_objPrincipal, string m_strHead, string m_strMain, string p_strHjalririaID) ;

        /// <summary>
        /// 函数功能:添加现有病人入院编号到历史表里
        /// </summary>
        long m_lngAddBigIDTableHis(IPrincipal p_objPrincipal, int inpatientnotype_int, string m_strInpatientid_chr, string p_strHjalririaID) ;


        /// <summary>
        /// Takes the old inpatient ID with its old and new number types plus the new head, main
        /// part and source. The Oth variant below has an identical parameter list.
        /// </summary>
        long m_lngChangePatientIDNor( IPrincipal p_objPrincipal, string m_strRegisterid_chr, string oldInpatientid_chr, int oldinpatientnotype_int, int newinpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID) ;


        long m_lngChangePatientIDOth( IPrincipal p_objPrincipal, string m_strRegisterid_chr, string oldInpatientid_chr, int oldinpatientnotype_int, int newinpatientnotype_int, string m_strHead, string m_strMain, int m_intSour, string p_strHjalririaID) ;


        long m_lngCheckInputNoHave( IPrincipal p_objPrincipal, string inpatientid_chr, out bool m_blnHave, string p_strHjalririaID) ;



        /// <summary>
        /// This overload adds p_blnNeedMiddle as an input and p_strMessage as an output beside the
        /// existence flag. The shorter overload above and the _OLD variant below have neither.
        /// </summary>
        long m_lngCheckInputNoHave(IPrincipal p_objPrincipal, string p_strInPatientID, bool p_blnNeedMiddle, out bool p_blnHave, out string p_strMessage, string p_strHjalririaID);


        long m_lngCheckInputNoHave_OLD(IPrincipal p_objPrincipal, string p_strPatientID, out bool p_blnHave, string p_strHjalririaID);


        long m_lngGetNativeplace(IPrincipal p_objPrincipal, string m_strFindCode, out DataTable m_dtResult, string p_strHjalririaID);

    }

}
