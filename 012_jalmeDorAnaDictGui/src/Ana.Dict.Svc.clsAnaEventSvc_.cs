/*
 * Declares one call that stores a description with two image byte arrays, linked to an event type
 * id and a custom event id, with an int p_intIsMust flag.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaEventSvc")]
    public interface Inf_clsAnaEventSvc
    {
        //设置(添加、修改)事件参考图片
        long m_lngSetEventImage(string strImageDesc, byte[] bytImage, byte[] bytImage_S, string p_strEventTypeID, string p_strCustomEventID, int p_intIsMust, string p_strHospitlid_chr);
    }
}
