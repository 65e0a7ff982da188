using System;
using System.EnterpriseServices;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ana.Dict.Svc
{
    /// <summary>
    /// 复苏室床位维护(012 frmPACUBedInfo 的确定按钮): 床位 t_ana_pacubed, 床位所配设备 t_ana_pacubeddevice
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPACUBedModifySvc : clsMiddleTierBase
    {
        /// <summary>
        /// 新增床位(床位号为空时由本服务生成)及其设备
        /// </summary>
        [AutoComplete]
        public long m_lngAddNewBed(clsPACUBed p_objBed, string p_strHjalririaId)
        {
            long lngRes = 0;
            try
            {
                if (string.IsNullOrEmpty(p_objBed.m_strBedID))
                {
                    p_objBed.m_strBedID = clsAnaDictSqlHelper.s_strGetNextID("t_ana_pacubed", "bedid_chr", 4, p_strHjalririaId);
                }
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_pacubed (bedid_chr, hjalririaid_chr, bedname_vchr, machineid_vchr, idflag_int)
values (?, ?, ?, ?, ?)", p_objBed.m_strBedID, p_strHjalririaId, p_objBed.m_strBedName, p_objBed.m_strMachineID, p_objBed.m_intIDFlag);
                if (lngRes > 0)
                {
                    lngRes = m_lngSaveBedDevice(p_objBed, p_strHjalririaId);
                }
            }
            catch (Exception objEx)
            {
                lngRes = -1;
                new clsLogText().LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改床位及其设备
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateBed(clsPACUBed p_objBed, string p_strHjalririaId)
        {
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"update t_ana_pacubed set bedname_vchr = ?, machineid_vchr = ?, idflag_int = ?
 where bedid_chr = ? and hjalririaid_chr = ?", p_objBed.m_strBedName, p_objBed.m_strMachineID, p_objBed.m_intIDFlag, p_objBed.m_strBedID, p_strHjalririaId);
            if (lngRes > 0)
            {
                lngRes = m_lngSaveBedDevice(p_objBed, p_strHjalririaId);
            }
            return lngRes;
        }

        /// <summary>
        /// 重写床位的设备(监护仪/呼吸机)
        /// </summary>
        private long m_lngSaveBedDevice(clsPACUBed p_objBed, string p_strHjalririaId)
        {
            long lngRes = clsAnaDictSqlHelper.s_lngExecute(@"delete from t_ana_pacubeddevice
 where bedid_chr = ? and hjalririaid_chr = ?", p_objBed.m_strBedID, p_strHjalririaId);
            if (lngRes < 0)
            {
                return lngRes;
            }
            foreach (clsDevice objDev in p_objBed.m_lstDevice)
            {
                lngRes = clsAnaDictSqlHelper.s_lngExecute(@"insert into t_ana_pacubeddevice (bedid_chr, deviceid_chr, hjalririaid_chr, typeid_chr)
values (?, ?, ?, ?)", p_objBed.m_strBedID, objDev.m_strDeviceID, p_strHjalririaId, objDev.m_strTypeID);
                if (lngRes < 0)
                {
                    return lngRes;
                }
            }
            return 1;
        }
    }
}
