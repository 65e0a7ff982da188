/*
 * Serializable device record that holds the device's codes, name, IP and serial settings,
 * department, place and dates, plus its model as a nested clsLisDeviceModel_VO.
 */
using System;


namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsLisDevice_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strDeviceCode;//设备代码
       public string m_strDeviceID;//设备ID
       public string m_strDeviceName;//设备名称
       /// <summary>
       /// Null until assigned, because the class has no constructor that creates it.
       /// </summary>
       public clsLisDeviceModel_VO m_objModel;//设备型号
       public string m_strDataAcquistionComputerIP;//数据采集服务器IP
       /// <summary>
       /// The start and end dates are strings, and no parsing or range check happens here.
       /// </summary>
       public string m_strBeginDate;//起用日期
       public string m_strEndDate;//屏蔽日期
       public string m_strPlace;//放置位置
       public string m_strDeptID;//所属科室
       public string m_strDeptName;//所属科室名称
       public string m_strIsDataTrans;//接收数据
       public string m_strDeviceIP;//设备ip
       /// <summary>
       /// The field accepts any string. The codes are listed only in the trailing comment.
       /// </summary>
       public string m_strCheckTypeId;//类型(0:血球分析仪,1:尿液分析仪,2:生化分析仪,3:免疫分析仪,4：大便分析仪，5：透检仪)
       public string m_strCheckTypeName;
       public string m_strCOMno_chr; //串口号
    }
}
