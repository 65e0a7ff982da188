using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using CommunitySystem_MainServer_IWcf;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 下拉框常用语领域层: 按院区、科室、界面名(类型)读写下拉框的常用内容(服务端 CommunitySystem_MainServer.clsComboBoxServ)
    /// </summary>
    public class clsComboBoxDomain : clsDomainController_Base
    {
        /// <summary>
        /// 取某科室某界面的全部常用语
        /// </summary>
        public long m_lngGetAllItemByTypeId(string p_strHjalririaID, string p_strDeptID, string p_strTypeID, out clsComboBoxValue[] p_objValueArr)
        {
            Inf_clsComboBoxServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsComboBoxServ>();
            return objServ.m_lngGetAllItemByTypeId(objPrincipal, p_strHjalririaID, p_strDeptID, p_strTypeID, out p_objValueArr);
        }

        /// <summary>
        /// 增加常用语, 返回保存的条数
        /// </summary>
        public long m_lngAddItemToDB(string p_strHjalririaID, clsComboBoxValue p_objValue)
        {
            Inf_clsComboBoxServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsComboBoxServ>();
            return objServ.m_lngAddItemToDB(objPrincipal, p_strHjalririaID, p_objValue);
        }

        /// <summary>
        /// 把常用语(旧内容)改为新内容, 返回修改的条数
        /// </summary>
        public long m_lngModifyItem(string p_strHjalririaID, clsComboBoxValue p_objOldValue, string p_strNewItemContent)
        {
            Inf_clsComboBoxServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsComboBoxServ>();
            return objServ.m_lngModifyItem(objPrincipal, p_strHjalririaID, p_objOldValue, p_strNewItemContent);
        }

        /// <summary>
        /// 删除常用语, 返回删除的条数
        /// </summary>
        public long m_lngDeleteItem(string p_strHjalririaID, clsComboBoxValue p_objValue)
        {
            Inf_clsComboBoxServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsComboBoxServ>();
            return objServ.m_lngDeleteItem(objPrincipal, p_strHjalririaID, p_objValue);
        }
    }
}
