/*
 * Gathers lookup tables and vaccination rows for statistics. The lookups cover small-category
 * vaccines, station registration types, register codes, dictionary entries, hospital information
 * and residence area types, and two queries return vaccination records as DataTables. Every method
 * creates its own proxy and passes objPrincipal first. m_lngGetCSDictInfo uses
 * Inf_clsPublicRecordServ, and all the others use Inf_clsDefineBacterinServ. Nothing is cached, so
 * each repeated call fetches from the service again.
 */
using System.Data;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using CommunitySystem_MainServer_IWcf;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The lookups come first, followed by the small-category statistics query and the analysis
    /// query in their regions. No method here uses another's result, so the order of calls is up to
    /// the caller.
    /// </summary>
    class clsDcl_UnOculateStatReport : clsDomainController_Base
    {
        /// <summary>
        /// 获取小类疫苗
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetMinBacterins(out DataTable p_dtResult)
        {
            // Same call as clsDcl_ChildInoculateInfo.m_lngGetMinBacterins; m_lngGetHjalririaInfo
            // below likewise repeats that class's method.
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetMinBacterins(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取保健站登记的小类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetRegistErinstance(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetRegistErinstance(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取登记簿编码名称
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetRegistrationCode(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetRegistrationCode(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 民族以及户口性质
        /// </summary>
        /// <param name="p_intKind"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCSDictInfo(int p_intKind, out DataTable p_dtResult)
        {
            // p_intKind selects which dictionary the public record service returns. No range check
            // is made on it here.
            Inf_clsPublicRecordServ objServ = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return objServ.m_lngGetCSDictInfo(objPrincipal, p_intKind, out p_dtResult);
        }
        /// <summary>
        /// 获取医院信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetHjalririaInfo(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetHjalririaInfo(objPrincipal, out p_dtResult);
        }
        #region 小类统计
        /// <summary>
        /// 获取接种记录
        /// </summary>
        /// <param name="p_strOculateType">接种方式</param>
        /// <param name="p_strBarArr">卡类型</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetOculateRecord(string p_strOculateType, string[] p_strBarArr, out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // p_strOculateType and p_strBarArr are passed through untouched. A null or empty
            // p_strBarArr is not caught here, so how it is handled depends on the service.
            return objServ.m_lngGetOculateRecord(objPrincipal, p_strOculateType, p_strBarArr, out p_dtResult);
        }
        #endregion

        #region 统计分析
        /// <summary>
        /// 获取户口地域类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetAreaBelone(out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            return objServ.m_lngGetAreaBelone(objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 按流动性、民族、户口类型和户口性质查询儿童信息
        /// </summary>
        /// <param name="p_strAreaArr">流动性</param>
        /// <param name="p_strCaseInArr">民族</param>
        /// <param name="p_strNativeArr">户口性质</param>
        /// <param name="p_strResidenceArr">户口类型</param>
         /// <param name="p_blnIsvolunteer">是否志愿</param>
        /// <param name="p_strBirthStartDat">出生起始日期</param>
        /// <param name="p_strBirthEndDat">出生终止日期</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetChildOculateRecord(string[] p_strAreaArr, string[] p_strCaseInArr, string[] p_strNativeArr, string[] p_strResidenceArr, bool p_blnIsvolunteer, string p_strBirthStartDat, string p_strBirthEndDat, out DataTable p_dtResult)
        {
            Inf_clsDefineBacterinServ objServ = clsServiceProxyFactory.Create<Inf_clsDefineBacterinServ>();
            // All eight filters are passed in a fixed order: the area, ethnicity, native and
            // residence arrays, then the volunteer flag, then the birth start and end dates as
            // strings. The dates are not parsed here, and nothing checks that the start comes
            // before the end. Their format must therefore be one the service accepts.
            return objServ.m_lngGetChildOculateRecord(objPrincipal, p_strAreaArr,p_strCaseInArr,p_strNativeArr,p_strResidenceArr,p_blnIsvolunteer,p_strBirthStartDat,p_strBirthEndDat,out p_dtResult);
        }
        #endregion
    }
}
