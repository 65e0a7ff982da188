/*
 * Declares the call that saves the physical examination section of a pre-operation summary: a
 * patient's ID, admission, open and modify dates, and one text per body system, with a long status
 * as the result.
 */
using System;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
    
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// Unlike the other service interfaces here, this one is bound through its attribute to a type
    /// inside the medical record service assembly.
    /// </summary>
    [ComImport("Ana.Opr.MedicalRecord.Svc.dll", "jalmeDor.Ana.Opr.MedicalRecord.Svc.clsExamineBeforOperationSvc")]
	public interface Inf_clsExamineBeforeOperationService
    {

        /// <summary>
        /// 功能：保存术前小结中的体格检查部分
        /// 入参：页面中需要的信息
        /// 出参：页面中需要的信息（主键值发生变化）
        /// 返回：记录处理结果
        /// </summary>
        /// <returns></returns>
        long m_lngSaveExamineData(string strInPatientID, DateTime dtInPatientDate, DateTime dtOpenDate, DateTime dtModifyDate,
            string strGeneral, string strHeart, string strBreath, string strEntrails, string strIncretion,
            string strNerve, string strPhysics, string strTooth, string strOther,
            string strBiochemistry_New, string strVigour_New, string p_strHjalririaId);
	}
}
