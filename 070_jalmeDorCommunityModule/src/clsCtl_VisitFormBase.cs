/*
 * Base controller for visit forms: it holds the inhabitant being visited in m_objCurrentInhabitant
 * and builds its visit-form domain object in the constructor, exposing both to code in the same
 * assembly.
 */
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;

using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunityModule
{
    //访视

    //一、访视信息类
    public class clsCtl_VisitFormBase : clsController_Base
    {
        //当前居民信息
        internal clsInhabitantRecord_VO m_objCurrentInhabitant;

        internal jalmeDor.CommunityModule.Domain.clsDcl_VisitFormBase m_objDomain;

        //构造函数
        public clsCtl_VisitFormBase()
        {
            m_objDomain = new Domain.clsDcl_VisitFormBase();           
        }       
    }
}
