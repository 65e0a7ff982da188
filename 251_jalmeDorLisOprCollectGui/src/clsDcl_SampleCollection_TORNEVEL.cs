using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// Internal controller for the TORNEVEL collection screens. Reads use the non-transaction service
    /// and writes use Inf_clsSampleCollection_TORNEVEL_Serv. Most calls add the current hjalriria ID,
    /// but two do not.
    /// </summary>
    internal class clsDcl_SampleCollection_TORNEVEL : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 查询区科室ID And 获取病区患者下拉列表
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetDeptInfo(out DataTable p_dtResult)
        {
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objDeptInfo = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            return l_objDeptInfo.m_lngGetDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// 查询未采样申请单
        /// </summary>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_blnIsArea"></param>
        /// <param name="p_strPatName"></param>
        /// <param name="p_strAppDatFrom"></param>
        /// <param name="p_strAppDatTo"></param>
        /// <param name="p_strStatus"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        public long m_lngQueryApp(string p_strDeptID, bool p_blnIsArea, string p_strPatName,
            string p_strAppDatFrom, string p_strAppDatTo, string p_strStatus, out clsLisAppMainBill_TORNEVEL_VO[] p_objResultArr)
        {
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            // In the service call, the hjalriria ID follows the status and comes before the out
            // array.
            return l_objRes.m_lngQueryApp(p_strDeptID, p_blnIsArea, p_strPatName, p_strAppDatFrom, p_strAppDatTo,
                p_strStatus, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        /// <summary>
        /// 判断条码是否可用
        /// </summary>
        /// <param name="p_strBarCode"></param>
        /// <returns></returns>
        public long m_lngQueryBarCodeCanUse(string p_strBarCode, out string p_strHasUsed)
        {
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            return l_objRes.m_lngQueryBarCodeCanUse(p_strBarCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strHasUsed);
        }

        /// <summary>
        /// 判断条码对应信息
        /// </summary>
        /// <param name="p_strBarCode"></param>
        /// <returns></returns>
        public long m_lngQueryAppStatus(string p_strBarCode, out string p_strAppStatus)
        {
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            // No hjalriria ID is sent here, so this lookup is keyed by the barcode alone.
            return l_objRes.m_lngQueryAppStatus(p_strBarCode, out p_strAppStatus);
        }

        /// <summary>
        /// 采样登记
        /// </summary>
        /// <param name="p_objAppVO"></param>
        /// <param name="p_strSeiNOArr"></param>
        /// <returns></returns>
        public long m_lngSampleCollection(clsLisAppMain_TORNEVEL_VO p_objAppVO, string[] p_strSeiNOArr)
        {
            Inf_clsSampleCollection_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_TORNEVEL_Serv>();
            // Here the hjalriria ID is the first argument, ahead of the application object and its
            // serial numbers.
            return l_objRes.m_lngSampleCollection(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objAppVO, p_strSeiNOArr);
        }

        /// <summary>
        /// 修改条码
        /// </summary>
        /// <param name="p_strSerialnoArr"></param>
        /// <param name="p_strBarCode"></param>
        /// <returns></returns>
        public long m_lngModifyBarCode(string[] p_strSerialnoArr, string p_strBarCode)
        {
            Inf_clsSampleCollection_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollection_TORNEVEL_Serv>();
            // One barcode is sent for all serial numbers in the array, in a single call.
            return l_objRes.m_lngModifyBarCode(p_strSerialnoArr, p_strBarCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 查询病房患者
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetAllWardPatient(out DataTable p_dtResult)
        {
            long l_lngRes = 0;
            p_dtResult = null;
            Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv l_objRes = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSampleCollectionNotTransaction_TORNEVEL_Serv>();
            // No hjalriria ID is sent, so this layer does not scope the ward patient list to the
            // current hjalriria.
            l_lngRes = l_objRes.m_lngGetAllWardPatient(out p_dtResult);
            return l_lngRes;
        }
    }
}
