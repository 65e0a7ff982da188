using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    /// <summary>
    /// 仪器结果表LIS_DEVICE_TEST_RESULT
    /// </summary>
    [Serializable]
    public class clsDeviceReslutVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// The three graph fields are not mapped to any listed column and are read together. The
        /// byte array stays null until it is assigned.
        /// </summary>
        public byte[] bytGraph;
        public int intIsGraphResult;
        public string strGraphFormatName;
        /// <summary>主键IDX_INT</summary>
        public string m_strIdx;
        /// <summary>结果Result_Vchr</summary>     
        public string m_strResult;
        /// <summary>项目名称Device_Check_Item_Name_Vchr</summary>
        public string m_strDeviceCheckItemName;
        /// <summary>单位Unit_Vchr</summary>   
        public string m_strUnit;
        /// <summary>样本号Device_Sample_ID_Chr</summary>
        public string m_strDeviceSampleID;
        #region 扩展
        /// <summary>参考RefRange_Vchr</summary>   
        public string m_strRefRange;
        /// <summary>参考最小值Min_Val_Dec</summary>   
        public string m_strMinVal;
        /// <summary>参考最大值Max_Val_Dec</summary>   
        public string m_strMaxVal;
        /// <summary>提示标志Abnormal_Flag_Cha</summary>   
        public string m_strAbnormalFlag;
        /// <summary>远程机号Device_ID_Chr</summary>   
        public string m_strDeviceID;
        /// <summary>检验时间Check_Dat</summary>   
        public string m_strCheckDat;
        /// <summary>处理状态Pstatus_Int</summary>   
        public string m_strPstatus;
        /// <summary>检验项目ID Check_Item_ID_Chr</summary>
        public string m_strCheckItemID;
        #endregion
        /// <summary>
        /// Second result value. It sits outside the mapped columns listed above and starts null.
        /// </summary>
        public string m_strResult2;
    }
    /// <summary>
    /// Holds the same device result content as clsDeviceReslutVO, but under different field names
    /// and with a long index where that class uses a string key, so copying between them must map
    /// each field by hand.
    /// </summary>
    [Serializable]
    public class clsLIS_Device_Test_ResultVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 物理区,主键,INT型,随机,非主键
        /// </summary>
        public long lngIndex = -1;
        /// <summary>
        /// 返回图像数据 自定义字段
        /// </summary>
        public byte[] bytGraph;
        /// <summary>
        /// 是否返回图像 自定义字段
        /// </summary>
        public int intIsGraphResult;
        /// <summary>
        /// 图像格式 自定义字段
        /// </summary>
        public string strGraphFormatName;
        /// <summary>
        /// 远程设备号,Chr型
        /// </summary>
        public string strDevice_ID;
        /// <summary>
        /// 检验时间
        /// </summary>
        public string strCheck_Date;
        /// <summary>
        /// 远程条码号
        /// </summary>
        public string strDevice_Sample_ID;
        /// <summary>
        ///  检验项目名称
        /// </summary>
        public string strDevice_Check_Item_Name;
        /// <summary>
        /// 结果
        /// </summary>
        public string strResult;
        
        /// <summary>
        /// 结果2
        /// </summary>
        public string strResult2;
        /// <summary>
        /// 单位
        /// </summary>
        public string strUnit;
        /// <summary>
        /// 参考
        /// </summary>
        public string strRefRange;
        /// <summary>
        /// 参考最小值,自定义字段
        /// </summary>
        public string strMinVal;
        /// <summary>
        /// 参考最大值,自定义字段
        /// </summary>
        public string strMaxVal;
        /// <summary>
        /// 提示标志
        /// </summary>
        public string strAbnormal_Flag;
        /// <summary>
        /// 结果标志,自定义字段
        /// </summary>
        public string m_strResult_Few;
    }
}
