// Stand-in for the ward pharmacy's automatic dispensing machine (摆药机 / 发药机). The machine is a device with its own interface
// tables, which are not here and which no file describes; these members only let 住院药房摆药's code run: the machine holds no
// records of an order, and what is sent to it (order records, stock totals, sent marks) is accepted and kept nowhere.
// The screen reaches them only with the machine settings on (frmTalleRioedStoreManage m_strUsePutMachine1500 / 1501, off here).
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Svc
{
    public partial class clsTalleRioedStoreManageSupportedSvc
    {
        /// <summary>
        /// 发药机上这条医嘱的记录: 没有发药机, 总是没有
        /// </summary>
        [AutoComplete]
        public long m_lngGetByjInfo(IPrincipal p_objPrincipal, string p_strOrderID, string p_strRecipeNO2, string p_strMedid, string p_strExecTime, string p_strDrugstoreID, string p_strPutid, int p_intBuciIndex, out List<clsBYJ_OrderRecordsInfo> p_objByjVOArr, string p_strHjalririaID)
        {
            p_objByjVOArr = new List<clsBYJ_OrderRecordsInfo>();
            return 1;
        }
    }

    public partial class clsTalleRioedStoreManageSvc
    {
        /// <summary>
        /// 送发药机的医嘱记录: 收下, 不存
        /// </summary>
        [AutoComplete]
        public long m_lngAddByjInfo(IPrincipal p_objPrincipal, List<clsBYJ_OrderRecordsInfo> objByjVOArr, string p_strHjalririaID)
        {
            return 1;
        }

        /// <summary>
        /// 发药机的摆药库存汇总: 收下, 不存
        /// </summary>
        [AutoComplete]
        public long m_lngSaveStorageTotal(IPrincipal p_objPrincipal, DataTable p_dtbResult, System.DateTime p_dtmCreateTime, int p_intType, string p_strType1, string p_strType2, string p_strSortID, string p_strHjalririaID)
        {
            return 1;
        }

        /// <summary>
        /// 已送发药机的标记: 收下, 不存
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSendFlag(IPrincipal p_objPrincipal, string[] p_strIDArr, string p_strHjalririaID)
        {
            return 1;
        }
    }
}
