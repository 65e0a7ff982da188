// Stand-in for the object that Get_dwObject returns in the Sybase DataWindow .NET library
// (Sybase.DataWindow.dll): one named object of a DataWindow (a text, a column, ...), whose
// attributes read as Describe reads them.
namespace Sybase.DataWindow
{
    public class DwObject
    {
        private readonly DataStore m_objOwner;
        private readonly string m_strName;

        internal DwObject(DataStore p_objOwner, string p_strName)
        {
            m_objOwner = p_objOwner;
            m_strName = p_strName;
        }

        public string Name
        {
            get { return m_strName; }
        }

        /// <summary>An attribute such as "t_month.text".</summary>
        public object GetAttribute(string p_strAttribute)
        {
            return m_objOwner.Describe(p_strAttribute);
        }
    }
}
