using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 待随访人员列表
    /// </summary>
    public class clsCtl_NeedVisit : clsController_Base
    {
        /// <summary>
        /// 界面对象
        /// </summary>
        private clsCtl_NeedVisit m_objView;

        /// <summary>
        /// 业务逻辑对象
        /// </summary>
        private clsDcl_NeedVisit m_objDomain;

        /// <summary>
        /// 类对象的构造函数
        /// </summary>
        public clsCtl_NeedVisit()
        {
            this.m_objDomain = new clsDcl_NeedVisit();
        }

        /// <summary>
        /// 从数据库查询数据返回到界面对象
        /// </summary>
        /// <param name="dtResult">查询出来的结果集</param>
        /// <returns>long型，表示执行结果，从数据库查询数据返回到界面对象</returns>
        internal long m_lngGetNeedVisit(int m_intKand,out DataTable dtResult)
        {
            // Passes the kind value straight to the domain layer and returns its result. dtResult
            // holds whatever that call assigns.
            return this.m_objDomain.m_lngGetNeedVisit(m_intKand,out dtResult);
        }
       }
 }
