using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// Single wrapper for storing an event image. It has no exception handling, so proxy or service
    /// failures propagate to the caller.
    /// </summary>
    class clsDcl_AnaEvent
    {
        /// <summary>
        ///  文档图片存储
        /// </summary>
        /// <param name="strImageDesc">文档描述</param>
        /// <param name="bytImage">图片</param>
        /// <param name="bytImage_S">小文档图片</param>
        /// <param name="p_strEventTypeID">事件ID</param>
        /// <returns></returns>
        public long m_lngSetEventImage(string strImageDesc, byte[] bytImage, byte[] bytImage_S, string p_strEventTypeID, string p_strCustomEventID, int p_intIsMust)
        {
            long lngRes = 0;

            Inf_clsAnaEventSvc serviceComponent
                  = clsServiceProxyFactory.Create<Inf_clsAnaEventSvc>();
            // One call carries both the full image and the small one, along with the event type,
            // the custom event ID and the must flag, scoped to the current hjalriria.
            lngRes = serviceComponent.m_lngSetEventImage(strImageDesc, bytImage, bytImage_S, p_strEventTypeID, p_strCustomEventID, p_intIsMust, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;

        }

    }
}
