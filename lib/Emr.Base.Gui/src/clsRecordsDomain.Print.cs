using System;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 多行记录 Domain: 打印用的记录与首次打印时间
    /// </summary>
    public partial class clsRecordsDomain
    {
        /// <summary>
        /// 取打印信息: 病人本类的全部记录(按创建时间), 每份记录的首次打印时间与是否首次打印
        /// (未打印过的记录首次打印时间取当前时间). p_intPrintRecordNumber 为 0 时取全部, 否则取最后若干份. 返回值 &gt; 0 为取到
        /// </summary>
        public long m_lngGetPrintInfo(string p_strRegisterID, int p_intPrintRecordNumber, ref clsTransDataInfo[] p_objTransDataArr, ref DateTime[] p_dtmFirstPrintDateArr, ref bool[] p_blnIsFirstPrintArr)
        {
            clsTransDataInfo[] objArr = null;
            long lngRes = m_lngGetTransDataInfoArr(p_strRegisterID, out objArr);
            if (lngRes <= 0 || objArr == null || objArr.Length == 0)
            {
                p_objTransDataArr = null;
                p_dtmFirstPrintDateArr = null;
                p_blnIsFirstPrintArr = null;
                return lngRes <= 0 ? lngRes : 0;
            }
            Array.Sort(objArr);
            if (p_intPrintRecordNumber > 0 && p_intPrintRecordNumber < objArr.Length)
            {
                clsTransDataInfo[] objLast = new clsTransDataInfo[p_intPrintRecordNumber];
                Array.Copy(objArr, objArr.Length - p_intPrintRecordNumber, objLast, 0, p_intPrintRecordNumber);
                objArr = objLast;
            }
            DateTime dtmNow = DateTime.Now;
            p_objTransDataArr = objArr;
            p_dtmFirstPrintDateArr = new DateTime[objArr.Length];
            p_blnIsFirstPrintArr = new bool[objArr.Length];
            for (int i = 0; i < objArr.Length; i++)
            {
                DateTime dtmFirst = objArr[i].m_objRecordContent == null ? DateTime.MinValue : objArr[i].m_objRecordContent.m_dtmFirstPrintDate;
                p_blnIsFirstPrintArr[i] = dtmFirst == DateTime.MinValue;
                p_dtmFirstPrintDateArr[i] = p_blnIsFirstPrintArr[i] ? dtmNow : dtmFirst;
            }
            return objArr.Length;
        }

        /// <summary>
        /// 记下首次打印时间: p_intRecordTypeArr[i] 为第 i 份记录的记录类型(clsTransDataInfo.m_intFlag), p_dtmOpenDateArr[i] 为其记录时间
        /// </summary>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID, int[] p_intRecordTypeArr, DateTime[] p_dtmOpenDateArr, DateTime p_dtmFirstPrintDate)
        {
            if (p_intRecordTypeArr == null || p_dtmOpenDateArr == null)
            {
                return 0;
            }
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            Inf_clsDiseaseTrackServ objServ = clsServiceProxyFactory.Create<Inf_clsDiseaseTrackServ>();
            long lngRes = 1;
            for (int i = 0; i < p_intRecordTypeArr.Length && i < p_dtmOpenDateArr.Length; i++)
            {
                int intType = p_intRecordTypeArr[i] == 0 ? (int)m_enmRecordsType : p_intRecordTypeArr[i];
                long lngOne = objServ.m_lngUpdateFirstPrintDate(strHjalririaID, intType, p_strRegisterID, p_dtmOpenDateArr[i].ToString("yyyy-MM-dd HH:mm:ss"), p_dtmFirstPrintDate);
                if (lngOne <= 0)
                {
                    lngRes = lngOne;
                }
            }
            return lngRes;
        }
            /// <summary>
        /// 自定义护理记录单(表单由 XML 定义, p_objUseVO 为其结构): 取病人本类记录中属于该表单(表名相同)的记录. 返回值 &gt; 0 为成功
        /// </summary>
        public long m_lngGetTransDataInfoArrByCustom(string p_strRegisterID, clsUser_VO p_objUseVO, out clsTransDataInfo[] p_objTransDataInfoArr)
        {
            clsTransDataInfo[] objArr = null;
            long lngRes = m_lngGetTransDataInfoArr(p_strRegisterID, out objArr);
            p_objTransDataInfoArr = objArr;
            if (lngRes <= 0 || objArr == null || p_objUseVO == null)
            {
                return lngRes;
            }
            System.Collections.Generic.List<clsTransDataInfo> lstInfo = new System.Collections.Generic.List<clsTransDataInfo>();
            foreach (clsTransDataInfo objInfo in objArr)
            {
                clsUser_VO objContent = objInfo == null ? null : objInfo.m_objRecordContent as clsUser_VO;
                if (objContent != null && objContent.m_strTableName == p_objUseVO.m_strTableName)
                {
                    lstInfo.Add(objInfo);
                }
            }
            p_objTransDataInfoArr = lstInfo.ToArray();
            return lngRes;
        }
    }
}
