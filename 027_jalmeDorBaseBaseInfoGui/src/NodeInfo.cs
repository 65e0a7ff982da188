/*
 * Plain holder of two public string fields, each initialised empty rather than null.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    public class NodeInfo
    {
        public string strTreeNodeID = string.Empty;
        public string strHjalririaID = string.Empty;

        public NodeInfo()
        {

        }
   
    }
}
