/*
 * Declares one call that adds a message from a type string, an integer operation type,
 * p_strHjalririaID and a value string, returning a long.
 */
using jalmeDor;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// The attribute pairs this interface with the Opd.Base.Svc.dll file and the
    /// clsSvc_DataBaseMessageSender type name.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_DataBaseMessageSender")]
    public interface Inf_clsSvc_DataBaseMessageSender
    {
        //---------------------------------添加消息---------------------------------
        long AddMsg_SynchroTransmitter(string p_strMsgType,
                                       int p_intOpType,
                                       string p_strHjalririaID,
                                       string p_strMsgValue);
          
    }
}
