/*
 * Thin controller that hands queries about residents without a created file to
 * ctsDcl_CheckCreatFileList: a lookup by surname and address into a DataTable, counts of missing
 * records per category, and removal by patient id. Each method passes its arguments straight
 * through and returns the domain result unchanged, adding no checks or caching.
 */
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.Gui;
using System.Windows.Forms;
using jalmeDor.CommunityModule.Domain;
namespace jalmeDor.CommunityModule
{
    public class ctsCtl_CheckCreatFileList : clsController_Base
    {
        private ctsDcl_CheckCreatFileList m_objDomain;

        public ctsCtl_CheckCreatFileList()
        {
            m_objDomain = new ctsDcl_CheckCreatFileList();
        }
        /// <summary>
        /// 该方法根据姓 户主挂靠地址 获取缺居民档案
        /// </summary>
        /// <param name="p_strLastName">姓氏</param>
        /// <param name="p_strHomeAddress">户主地址</param>
        /// <param name="isShowInfer">是否显示亲友</param>
        /// <param name="p_dtNoCreateFileMainInfo"></param>
        /// <returns></returns>
        public long m_lngGetNoCreateFileMainInfoByLastName(string p_strLastName, string p_strHomeAddress,bool isShowInfer, out DataTable p_dtNoCreateFileMainInfo)
        {
            long lngRes = 0;

            // The out table is assigned by the domain call itself; lngRes starts at 0 but is
            // always overwritten.
            lngRes = m_objDomain.m_lngGetNoCreateFileMainInfoByLastName(p_strLastName, p_strHomeAddress, isShowInfer,out p_dtNoCreateFileMainInfo);

            return lngRes;
        }
        /// <summary>
        /// 该方法根据传入参数的值得到未建档的慢病信息
        /// </summary>
        /// <param name="m_intGXYRecord">高血压记录数量</param>
        /// <param name="m_intTNBRecord">糖尿病记录数量</param>
        /// <param name="m_intLNR">离年人记录数量</param>
        /// <param name="m_intET">儿童记录数量</param>
        /// <param name="m_intFN">孕妇记录数量</param>
        internal void m_lngGetRecodeNotContInfo(ref int m_intGXYRecord, ref int m_intTNBRecord, ref int m_intLNR, ref int m_intET,ref int m_intFN)
        {
            // The domain call's return value is discarded, so results arrive only through the five
            // ref counters, which keep the caller's values if the domain leaves them unchanged.
            m_objDomain.m_lngGetRecodeNotContInfo(ref m_intGXYRecord,ref m_intTNBRecord,ref m_intLNR,ref m_intET,ref m_intFN);
        }

        internal long m_lngRemoveNoCreateFileMainInfoByPatientID(string p_strPatientID)
        {
            long lngRes = 0;

            // Returns whatever the domain reports for the removal, with no handling of its own.
            lngRes = m_objDomain.m_lngRemoveNoCreateFileMainInfoByPatientID(p_strPatientID);

            return lngRes;
        }
    }
}
