// Stand-in for PatientHelper's search result classes (outside library): the result lists that the patient explorer
// binds, one for local (Windows Search) results and one for web (MSN) results.
using System.Collections.ObjectModel;

namespace PatientHelper
{
    /// <summary>本机搜索结果项</summary>
    public class SearchXPSItem
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public override string ToString() { return Name ?? Path ?? ""; }
    }

    public class SearchXPSItemCollection : ObservableCollection<SearchXPSItem>
    {
    }

    /// <summary>网络搜索结果项</summary>
    public class SearchMSNItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Path { get; set; }
        public override string ToString() { return Title ?? Path ?? ""; }
    }

    public class SearchMSNItemCollection : ObservableCollection<SearchMSNItem>
    {
    }

    /// <summary>搜索结果（界面资源 SearchDataResults 的数据）</summary>
    public class SearchData
    {
        private readonly SearchXPSItemCollection m_colXPS = new SearchXPSItemCollection();
        private readonly SearchMSNItemCollection m_colMSN = new SearchMSNItemCollection();

        public SearchXPSItemCollection SearchXPSData { get { return m_colXPS; } }
        public SearchMSNItemCollection SearchMSNData { get { return m_colMSN; } }
    }
}
