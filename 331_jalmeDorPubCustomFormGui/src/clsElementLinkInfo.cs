/*
 * Data holder: a start and end index, a used flag with its own index pair, and a text, defaulting
 * to zero, false and empty.
 */
namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 元素关联信息
    /// </summary>
    public class clsElementLinkInfo
    {
        public int m_intStartIndex = 0;
        public int m_intEndIndex = 0;
        public bool m_blnHasUse = false;
        public int m_intUseStartIndex = 0;
        public int m_intUseEndIndex = 0;
        public string m_strText = string.Empty;

        public clsElementLinkInfo()
        {
        }
    }
}
