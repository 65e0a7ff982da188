/*
 * Holds the five-disease management view given to its constructor and creates a
 * clsDcl_FiveDiseaseManage domain object; it declares no other members.
 */
using System.Windows.Forms;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 五病管理的控制层对象。
    /// </summary>
    public class clsCtl_FiveDiseaseManage
    {
        /// <summary>
        /// 视图对象。
        /// </summary>
        private ctlFiveDiseaseManage m_objView;
        /// <summary>
        /// 数据层对象。
        /// </summary>
        private clsDcl_FiveDiseaseManage m_objDomain;

        /// <summary>
        /// 构造函数，初始化各个成员变量。
        /// </summary>
        /// <param name="p_objView">视图对象。</param>
        public clsCtl_FiveDiseaseManage(ctlFiveDiseaseManage p_objView)
        {
            // The view is stored as passed, without a null check.
            m_objView = p_objView;
            m_objDomain = new clsDcl_FiveDiseaseManage();
        }
    }
}
