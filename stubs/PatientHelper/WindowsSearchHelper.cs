// Stand-in for PatientHelper.WindowsSearchHelper (outside library): runs the caller's Windows Search (OLE DB) query
// on a worker thread, '#' in QueryText replaced by the search text, and hands the found items to
// WindowsSearchCompleteEvent on the caller's thread. Where the Windows Search provider is absent, the event gets an
// empty collection.
using System;
using System.Data.OleDb;
using System.Threading;

namespace PatientHelper
{
    public class WindowsSearchHelper
    {
        public delegate void WindowsSearchCompleteEventHandler(object sender);

        public event WindowsSearchCompleteEventHandler WindowsSearchCompleteEvent;

        public string ConnectionString { get; set; }

        public string QueryText { get; set; }

        public void ExecuteWindowsSearch(string p_strSearchText)
        {
            SynchronizationContext objContext = SynchronizationContext.Current;
            string strConnection = ConnectionString;
            string strQuery = (QueryText ?? "").Replace("#", (p_strSearchText ?? "").Replace("'", "''"));
            ThreadPool.QueueUserWorkItem(delegate
            {
                SearchXPSItemCollection colResult = new SearchXPSItemCollection();
                try
                {
                    using (OleDbConnection conn = new OleDbConnection(strConnection))
                    using (OleDbCommand cmd = new OleDbCommand(strQuery, conn))
                    {
                        conn.Open();
                        using (OleDbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                SearchXPSItem item = new SearchXPSItem();
                                item.Name = reader.IsDBNull(0) ? null : reader.GetValue(0).ToString();
                                item.Path = reader.FieldCount > 1 && !reader.IsDBNull(1) ? reader.GetValue(1).ToString() : item.Name;
                                colResult.Add(item);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    colResult.Clear();
                }
                m_mthRaise(objContext, colResult);
            });
        }

        private void m_mthRaise(SynchronizationContext p_objContext, SearchXPSItemCollection p_colResult)
        {
            WindowsSearchCompleteEventHandler handler = WindowsSearchCompleteEvent;
            if (handler == null) return;
            if (p_objContext != null)
                p_objContext.Post(delegate { handler(p_colResult); }, null);
            else
                handler(p_colResult);
        }
    }
}
