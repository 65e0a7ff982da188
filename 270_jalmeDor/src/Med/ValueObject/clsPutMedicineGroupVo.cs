using System;
using System.Collections.Generic;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 住院摆药组：一个病人同一组医嘱的摆药明细
    /// </summary>
    [Serializable]
    public class clsPutMedicineGroupVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public double m_dbloverdraftlimit_mny = 0;
        public double m_dblTotalMoney = 0;
        public string m_strPatientpaytypeidid = string.Empty;
        public string m_strRegisterid = string.Empty;
        public string m_strRelateRegisterid = string.Empty;
        public string m_strReqid = string.Empty;
        /// <summary>
        /// 组号 (key of the failed-group list in clsCtlTalleRioedStoreManage.m_mthPutMedicineByAllRecords)
        /// </summary>
        public string m_strGroupid = string.Empty;
        public List<string> objPutMedicineDetailidList = new List<string>();
        public List<clsPutMedicineDetailVo> objPutMedicineDetailList = new List<clsPutMedicineDetailVo>();
        #endregion
    }

    /// <summary>
    /// 住院摆药明细（一条执行单的发药/退药行）
    /// </summary>
    [Serializable]
    public class clsPutMedicineDetailVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public bool m_blnIsPutInMed = false;
        public byte m_byteFlag = 0;
        public double m_dblBasicDosage = 0;
        public double m_dblDosageAmount = 0;
        public double m_dblGetAmount = 0;
        public double m_dblIPAmount = 0;
        public double m_dblOPAmount = 0;
        public double m_dblPackage = 0;
        public double m_dblPriceMny = 0;
        public double m_dblReturnAmount = 0;
        public double m_dblSingleOrderMny = 0;
        public DateTime m_dtmBirthDate = DateTime.MinValue;
        public DateTime m_dtmUpdateDate = DateTime.MinValue;
        public int m_intActivatetype = 0;
        public int m_intAttachtimes_int = 0;
        public int m_intcheckFlag = 0;
        public int m_intexecdays = 0;
        public int m_intexectimes = 0;
        public int m_intGroupNo = 0;
        public int m_intIPChargeFlag = 0;
        public int m_intIsRecrurt = 0;
        public int m_intMedProperty = 0;
        public int m_intPauseflg_int = 0;
        public int m_intPrintlabel = 0;
        public int m_medicineflag = 0;
        public List<clsPutMedStorageDetailVo> m_objStorageDetailVo = new List<clsPutMedStorageDetailVo>();
        public string m_strAreaID = string.Empty;
        public string m_strAssistcode = string.Empty;
        public string m_strBedNo = string.Empty;
        public string m_strcheckname = string.Empty;
        public string m_strComment = string.Empty;
        public string m_strCreateTime = string.Empty;
        public string m_strDeptid = string.Empty;
        public string m_strdiagnose_vchr = string.Empty;
        public string m_strDosUnit = string.Empty;
        public string m_strDrugStoreid = string.Empty;
        public string m_strExecTime = string.Empty;
        public string m_strExecTimeBackup = string.Empty;
        public string m_strExecutor = string.Empty;
        public string m_strFreqDesc = string.Empty;
        public string m_strFrequency = string.Empty;
        public string m_strFrequencyBackup = string.Empty;
        public string m_strInpatientNo = string.Empty;
        public string m_strIpdFreqDesc = string.Empty;
        public string m_strIPRealGross_vchr = string.Empty;
        public string m_strIPUnit = string.Empty;
        public string m_strIsAnaesthesia_chr = string.Empty;
        public string m_strIsBuchi = string.Empty;
        public string m_strLocation = string.Empty;
        public string m_strLotNo = string.Empty;
        public string m_strmedianremark = string.Empty;
        public string m_strMedicineid_chr = string.Empty;
        public string m_strMedicineName = string.Empty;
        public string m_strMedicinePrepTypeName = string.Empty;
        public string m_strMedicineTypeId = string.Empty;
        public string m_strMedSpec = string.Empty;
        public string m_strMsg = string.Empty;
        public string m_strNurserUnitName = string.Empty;
        public string m_strNurseUnitid = string.Empty;
        public string m_strOPUnit = string.Empty;
        public string m_strOrderExecuteid = string.Empty;
        public string m_strOrderid = string.Empty;
        public string m_strOrderType = string.Empty;
        public string m_strOrderTypeInt = string.Empty;
        public string m_strPatientAge = string.Empty;
        public string m_strPatientChargeid = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strPausereason_vchr = string.Empty;
        public string m_strProductor = string.Empty;
        public string m_strPutMedDetailid = string.Empty;
        public string m_strPutMedDetailID2 = string.Empty;
        public string m_strPutMedName = string.Empty;
        public string m_strRecipeNo = string.Empty;
        public string m_strRegisterid = string.Empty;
        public string m_strReqid = string.Empty;
        public string m_strReturnMedBillNO = string.Empty;
        public string m_strReturnUnit = string.Empty;
        public string m_strSequenceNo = string.Empty;
        public string m_strSeriesid_vchr = string.Empty;
        public string m_strSex = string.Empty;
        public string m_strStoragerackid = string.Empty;
        public string m_strUnit = string.Empty;
        public string m_strUsasge = string.Empty;
        public string m_strUsasgeid = string.Empty;
        #endregion
    }

    /// <summary>
    /// 摆药明细扣减的库存批次
    /// </summary>
    [Serializable]
    public class clsPutMedStorageDetailVo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public double m_dblIPAmount = 0;
        public double m_dblIPCurrentAmount = 0;
        public double m_dblOPAmount = 0;
        public double m_dblOPCurrentAmount = 0;
        public int m_intReDedutionFlag = 0;
        public long m_lngStorageSerial = 0;
        public string m_strDeptid = string.Empty;
        public string m_strDrugStoreid = string.Empty;
        public string m_strMedicineid = string.Empty;
        public string m_strPutMedicineDetailid = string.Empty;
        #endregion
    }
}
