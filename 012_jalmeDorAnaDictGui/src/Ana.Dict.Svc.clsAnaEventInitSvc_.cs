/*
 * Declares writes for event records and for event types, where each type carries a parent type id.
 * Adding a type passes p_strEnentTypeID by ref, so the service can hand a value back in the
 * caller's variable, which must be assigned before the call.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaEventInitSvc")]
    public interface Inf_clsAnaEventInitSvc
    {
        long m_lngAddEventRecord(clsAna_Collection_EventContentValue p_objAnaEvent,
                                            string p_strHospitlid_chr);
        //新增服务方法接口
        long m_lngAddAnaEnentType(string p_strPEnentTypeID,
                                  string p_strEnentTypeName,
                                  ref  string p_strEnentTypeID,
                                  string p_strHospitlid_chr); 

        long m_lngDeleteAnaEventImage(string strEventID,
                                        string p_strHospitlid_chr);

        /// <summary>
        /// Order here is type id, name, parent id; m_lngAddAnaEnentType puts the parent id first
        /// instead, so positional arguments do not carry over between the two.
        /// </summary>
        long m_lngEditAnaEnentType(string p_strEnentTypeID,
                                     string p_strEnentTypeName,
                                     string p_strPEnentTypeID,
                                     string p_strHospitlid_chr); 

        /// <summary>
        /// p_strEvenID and p_strEvenTypeID are both plain strings, so swapping them compiles
        /// without warning.
        /// </summary>
        long m_lngUpdateAfterClassify(string p_strEvenID,
                                               string p_strEvenTypeID,
                                               string p_strHospitlid_chr); 

        long m_lngUpdateDBAfterDelServ(string p_strEventTypeID,
                                              string p_strHospitlid_chr);

        long m_lngDelAnaEnentType(string p_strEnentTypeID,
                                                 string p_strHospitlid_chr); 

        long m_lngSetCommonUseAnaEnentType(string p_strEnentTypeID,
                                    string p_strHospitlid_chr);  

    }
}
