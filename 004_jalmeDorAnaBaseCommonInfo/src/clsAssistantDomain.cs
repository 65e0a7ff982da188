using System.Windows.Forms;
using jalmeDor.Ana.ValueObject;
using com.obsania.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.CommonInfo
{
    public class clsAssistantDomain
    {
        private static clsAssistantDomain m_instance;
        private string[] m_lstAnaLevel;

        private clsAssistantDomain()
        {
        }

        public static clsAssistantDomain GetInstance()
        {
            if (m_instance == null)
            {
                m_instance = new clsAssistantDomain();
            }
            return m_instance;
        }

        /// <summary>
        /// 获得分级
        /// </summary>
        public string[] m_lstGetAnaLevel()
        {
            if (m_lstAnaLevel == null)
            {
                // Built on the first call, after which the same array is returned, so an element
                // changed by one caller is seen by every later caller.
                m_lstAnaLevel = new string[]{"","I","II","III","IV"};
            }
            return m_lstAnaLevel;
        }
    }
}
