using System.Runtime.InteropServices;
using jalmeDor;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Contract for the alias service, bound to the type named in Ana.Dict.Svc.dll. Every member
    /// takes a hjalriria id string. Nothing here keeps that id between calls, so callers pass it
    /// each time. Several names appear more than once and are told apart only by their parameter
    /// lists.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsAlias_Svc")]
    public interface Inf_clsAlias_Svc
    {
        /// <summary>
        /// This overload takes two hjalriria id strings, p_strHospitlid_chr then p_strHjalririaId. A
        /// call such as (vo, "x", "y") binds here, while (vo, true, "y") binds to the overload
        /// below. Keep the argument types distinct, or the wrong member is chosen silently.
        /// </summary>
        long m_lngAddAlias(clsBaseAlias_VO p_objVO, 
                                   string p_strHospitlid_chr,
                                   string p_strHjalririaId);

        /// <summary>
        /// Same name as the member above. A bool in the second position selects this one, and a
        /// string selects the other.
        /// </summary>
        long m_lngAddAlias(clsBaseAlias_VO p_objVO,
                                   bool p_blnSendMsg,
                                   string p_strHospitlid_chr);

        /// <summary>
        /// Takes only the value object, so whatever identifies the alias to remove has to be set on
        /// it before the call.
        /// </summary>
        long m_lngDeleteAlias(clsBaseAlias_VO p_objVO, 
                                          string p_strHospitlid_chr);
        /// <summary>
        /// The new id, name and flag travel beside the value object, not inside it. This contract
        /// fixes no range for the int flag.
        /// </summary>
        long m_lngUpdateAlias(clsBaseAlias_VO p_objVO, 
                                          string p_strId, 
                                          string p_strName, 
                                          int p_intFlag, 
                                          string p_strHospitlid_chr);

        /// <summary>
        /// Same as the update above plus p_blnSendMsg. Five arguments bind to that one and six bind
        /// to this one.
        /// </summary>
        long m_lngUpdateAlias(clsBaseAlias_VO p_objVO,
                                   string p_strId,
                                   string p_strName,
                                   int p_intFlag,
                                   bool p_blnSendMsg,
                                   string p_strHospitlid_chr);

        /// <summary>
        /// Order aliases have their own add, delete and update, apart from the plain alias members
        /// above.
        /// </summary>
        long m_lngAddOrderAlias(clsBaseAlias_VO p_objVO,
                                                string p_strHospitlid_chr);
        /// <summary>
        /// Same parameter list as m_lngAddOrderAlias, so the two can only be told apart by name.
        /// </summary>
        long m_lngAddOrderAlias2(clsBaseAlias_VO p_objVO,
                                                string p_strHospitlid_chr);
        long m_lngDeleteOrderAlias(clsBaseAlias_VO p_objVO,
                                                   string p_strHospitlid_chr);
        /// <summary>
        /// Unlike m_lngUpdateAlias, this update takes no int flag and has no send-message overload.
        /// </summary>
        long m_lngUpdateOrderAlias(clsBaseAlias_VO p_objVO,
                                                   string p_strId,
                                                   string p_strName,
                                                   string p_strHospitlid_chr);
        /// <summary>
        /// The only member here returning a string rather than a long. Its result is the value
        /// itself, not a status.
        /// </summary>
        string strGetChinaCode(string strSource,
                                                    int intOption,
                                                    string strFormat,
                                                    string p_strHospitlid_chr);
        long m_lngAddDtallergicMed(clsBaseAlias_VO p_objVO,
                                string p_strHjalririaId);
        /// <summary>
        /// Returns int, not long like its neighbours. Code that stores every result in a long
        /// widens this one without complaint.
        /// </summary>
        int m_lngChecking(string p_strUserCode,
                                        string p_strHospitlid_chr);
        /// <summary>
        /// Update counterpart of m_lngAddDtallergicMed. The add takes p_strHjalririaId and this
        /// takes p_strHospitlid_chr.
        /// </summary>
        long m_lngUpdateDtallergicMed(clsBaseAlias_VO p_objVO,
                                                      string p_strHospitlid_chr); 
    }
}
