// Stand-in for PatientHelper.MSNSearchHelper (outside library). The MSN web search service it called is not
// available: the search is not sent anywhere, and MSNSearchCompleteEvent gets an empty result collection.
using System.Threading;

namespace PatientHelper
{
    public class MSNSearchHelper
    {
        public delegate void MSNSearchCompleteEventHandler(object sender);

        public event MSNSearchCompleteEventHandler MSNSearchCompleteEvent;

        /// <summary>网络搜索服务的应用 ID</summary>
        public string MsnAppID { get; set; }

        public void ExecuteMSNSearch(string p_strSearchText)
        {
            MSNSearchCompleteEventHandler handler = MSNSearchCompleteEvent;
            if (handler == null) return;
            SearchMSNItemCollection colResult = new SearchMSNItemCollection();
            SynchronizationContext objContext = SynchronizationContext.Current;
            if (objContext != null)
                objContext.Post(delegate { handler(colResult); }, null);
            else
                handler(colResult);
        }
    }
}
