using System;
using System.Data;
using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 用于管理急症手术记录的外部服务类
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsEmergencyRecordSvc")]
	public interface Inf_clsEmergencyRecordSvc
    {
        /// <summary>
        /// 添加急症手术记录
        /// </summary>
        /// <param name="p_objRecord">要添加的记录</param>
        /// <returns>处理状态</returns>
        long m_lngAddEmergencyRecord(clsEmergencyRecord p_objRecord, string p_strHjalririaId);

        /// <summary>
        /// 修改急症手术记录
        /// </summary>
        /// <param name="p_objRecord">要修改的记录</param>
        /// <param name="p_dtmStart">原开始时间</param>
        /// <returns>处理状态</returns>
        long m_lngModifyEmergencyRecord(clsEmergencyRecord p_objRecord, DateTime p_dtmStart, string p_strHjalririaId);


        /// <summary>
        /// 删除急症手术记录
        /// </summary>
        /// <param name="p_intAneID">手术ID</param>
        /// <param name="p_dtmStartDate">开始时间</param>
        /// <returns>处理状态</returns>
        long m_lngDeleteEmergencyRecord(int p_intAneID, DateTime p_dtmStartDate, string p_strHjalririaId);

        /// <summary>
        /// 获取急症手术记录
        /// </summary>
        /// <param name="p_intAneID">手术ID号</param>
        /// <param name="dtbValue">获取的记录</param>
        /// <returns>处理状态</returns>
        long m_lngGetEmergencyRecord(int p_intAneID, ref DataTable dtbValue, string p_strHjalririaId);
	}
}
