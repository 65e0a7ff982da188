namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    using System.Security.Principal;
    using jalmeDor.Base.ValueObject;

	///// <summary>
	///// 保健门诊初诊参考信息的接口
	///// </summary>
    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsOutpatientReferenceSvc")]
    public interface Inf_clsOutpatientReferenceSvc
    {
		///// <summary>
		///// 新增“发热”项记录
		///// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
	    Int64 m_lngAddNewFever(string p_strHjalririaID ,out string p_strRecordID,  clsOutpatientFever_vo p_objRecord);
		///// <summary>
		///// 新增“腹泻”项记录
		///// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
	    Int64 m_lngAddNewDiarrhea(string p_strHjalririaID ,out string p_strRecordID,  clsOutpatientDiarrhea_vo p_objRecord);

		///// <summary>
		///// 修改“发热”项记录。
		///// </summary>
        ///// <param name="p_strHjalririaID">医院ID</param>
		Int64 m_lngModifyFever(string p_strHjalririaID ,out string p_strRecordID,  clsOutpatientFever_vo p_objRecord);
		///// <summary>
		///// 修改“腹泻”项记录。
		///// </summary>
        ///// <param name="p_strHjalririaID">医院ID</param>
		Int64 m_lngModifyDiarrhea(string p_strHjalririaID ,out string p_strRecordID,  clsOutpatientDiarrhea_vo p_objRecord);

        ///// <summary>
        ///// “腹泻”与“发热”状态进行修改
        ///// </summary>
        ///// <param name="p_strRecordID">门诊号</param>
        ///// <param name="p_strType">腹泻或发热</param>
        Int64 m_lngDeleteDiarrhea(string p_strRecordID, string p_strType,string p_strHjalririaID);



    }
}
