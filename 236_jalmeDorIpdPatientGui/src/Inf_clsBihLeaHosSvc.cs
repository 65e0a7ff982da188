using System;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Ipd.Patient.Gui


{
    /// <summary>
    /// The attribute is this library's own ComImportAttribute. It takes the service assembly file
    /// and the full name of the class behind these members, not the parameterless one in
    /// System.Runtime.InteropServices. Adding a using for that namespace makes the name ambiguous
    /// and the file stops compiling. Both strings must keep matching Ipd.Patient.Svc.dll and
    /// clsBihLeaHosSvc. Every member takes the operating principal first and the current hjalriria
    /// ID last.
    /// </summary>
    [
        ComImportAttribute("Ipd.Patient.Svc.dll","jalmeDor.Ipd.Patient.Svc.clsBihLeaHosSvc")
    ]
    public interface Inf_clsBihLeaHosSvc
    {
        /// <summary>
        /// 功能：病人信息登记与办理，根据病人界面选择的病人信息保存到相应的数据库中，并更新病床表的病人数和空床数
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="objPatientVO">病人VO值对象</param>
        /// <param name="m_intCheckOrderStatus">是否检查医嘱状态</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long PreLeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, int m_intCheckOrderStatus, string p_strHjalririaID);


        /// <summary>
        /// 功能：病人信息登记与办理，根据病人界面选择的病人信息保存到相应的数据库中，并更新病床表的病人数和空床数
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="objPatientVO">病人VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long LeaveHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取病人预出院信息信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_objResult">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long GetPreLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, out clsT_Opr_Bih_Leave_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：获取病人出院信息信息
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_pstatus">状态</param>
        /// <param name="p_objResult">输出参数，VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long GetLeaveByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_pstatus, out clsT_Opr_Bih_Leave_VO p_objResult, string p_strHjalririaID);

        /// <summary>
        /// 功能：取消预出院处理
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_RegisterId">挂号ID</param>
        /// <param name="p_OperatorId">操作员ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long CancelPreLeaved(IPrincipal p_objPrincipal, string p_RegisterId, string p_OperatorId, string p_strHjalririaID);
        /// <summary>
        /// 功能：出院病人召回
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="objPatientVO">待召回病人值对象</param>
        /// <param name="operatorId">操作员ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long RecallHjalriria(IPrincipal p_objPrincipal, clsT_Opr_Bih_Leave_VO objPatientVO, string operatorId, string p_strHjalririaID);
        /// <summary>
        /// 功能：新增转科记录
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_srcDeptId">初始科室</param>
        /// <param name="p_srcAreaId">初始病区</param>
        /// <param name="p_srcBedId">初始床位</param>
        /// <param name="p_tgDeptId">目标科室</param>
        /// <param name="p_tgAreaId">目标病区</param>
        /// <param name="p_tgBedId">目标床位</param>
        /// <param name="p_type">类型</param>
        /// <param name="p_des">描述</param>
        /// <param name="p_operatorId">转科操作员</param>
        /// <param name="p_registerId">挂号ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long InsertTransfer(IPrincipal p_objPrincipal, string p_srcDeptId, string p_srcAreaId, string p_srcBedId, string p_tgDeptId, string p_tgAreaId, string p_tgBedId, string p_type, string p_des, string p_operatorId, string p_registerId, string p_strHjalririaID);
        /// <summary>
        /// 功能：根据ID更新病人出院表的状态
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strID">ID</param>
        /// <param name="p_status">状态</param>
        /// <param name="p_operator">操作员</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        long ModifyLeaveStatusByID(IPrincipal p_objPrincipal, string p_strID, int p_status, string p_operator, string p_strHjalririaID);


        /// <summary>
        /// 功能：判断出院是否需要填出院诊断疾病的名称
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_registerId">挂号ID</param>
        /// <param name="HasDisExcOrder">是否需要填出院诊断疾病的名称</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        long IfHasDisExcOrder(IPrincipal p_objPrincipal, string p_registerId, out bool HasDisExcOrder, string p_strHjalririaID);

        /// <summary>
        /// Returns the whole GetInsurncedisease list, because nothing narrows it. The out table is
        /// always assigned by the callee, but check the long result before reading it.
        /// </summary>
        long GetInsurncedisease(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// This overload differs from the one above only by p_strCode. Use it when the list must be
        /// narrowed by a code.
        /// </summary>
        long GetInsurncedisease(IPrincipal p_objPrincipal, string p_strCode, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// The condition travels as free text, so the compiler cannot check its form. Whatever
        /// shape the service expects must be built by the caller.
        /// </summary>
        long GetOutDiagnoses(IPrincipal p_objPrincipal, string p_strCondition, out System.Data.DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// The overloads differ only by p_blnDiseaseType. Use this one whenever the disease type
        /// has to be stated.
        /// </summary>
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, string p_OutDiagnose, bool p_blnDiseaseType, string p_strHjalririaID);

        /// <summary>
        /// The shorter overload has no way to pass a disease type, so only register ID and
        /// diagnosis text reach the service.
        /// </summary>
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, string p_OutDiagnose, string p_strHjalririaID);
        /// <summary>
        /// 功能：更新住院（病案）表中的出院日期
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_dtNewDate">出院日期</param>
        /// <param name="p_objLeave">入院信息VO对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long ModifyLeaveDate(IPrincipal p_objPrincipal, DateTime p_dtNewDate, clsT_Opr_Bih_Leave_VO p_objLeave, string p_strHjalririaID);


        /// <summary>
        /// 功能：根据ID判断病人是否有不允许出院医嘱。
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strRegisterid_chr">挂号ID</param>
        /// <param name="p_strBeginDate">时间条件，开始时间</param>
        /// <param name="p_strEndDate">时间条件，结束时间</param>
        /// <param name="p_hasCharge">是否有不允许出院的医嘱</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>Long型，返回数据库中该病人信息表的记录条数</returns>
        long IfHasCharge(IPrincipal p_objPrincipal, string p_strRegisterid_chr, string p_strBeginDate, string p_strEndDate, out bool p_hasCharge, string p_strHjalririaID);

        /// <summary>
        /// 获取医学证明书
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        ///  <param name="p_strRegisterID">挂号ID</param>
        ///  <param name="p_objOutHosCertificateVO">出院证明书VO值对象</param>
        ///  <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngGetOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);


        /// <summary>
        /// 保存医学证明书
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="p_strRegisterID">挂号ID</param>
        /// <param name="p_strOperatorID">操作员ID</param>
        /// <param name="p_objOutHosCertificateVO">出院记录VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngSaveOutHosCertificate(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOperatorID, clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);

        /// <summary>
        /// 获取病人住院基本志
        /// </summary>
        /// <param name="p_objPrincipal">当前系统的操作用户</param>
        /// <param name="p_strInpatientID">住院ID</param>
        /// <param name="p_objOutHosCertificateVO">出院证明书VO值对象</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns>long</returns>
        long m_lngGetOutHosCerByInpatientID(IPrincipal p_objPrincipal, string p_strInpatientID, 
             out clsOutHosCertificateVO p_objOutHosCertificateVO, string p_strHjalririaID);

        /// <summary>
        /// 添加疾病
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="intFlag">标识1：不是手术病人；2：是手术病人</param>
        /// <param name="strRegisterID">挂号ID</param>
        /// <param name="strDiseaseID">疾病ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <param name="strDiseaseName">疾病名称</param>
        /// <returns></returns>
        long m_lngSaveDisease(IPrincipal p_objPrincipal, int intFlag, 
            string strRegisterID, string strDiseaseID, string strDiseaseName, string p_strHjalririaID);


        /// <summary>
        /// 保存添加疾病
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="intFlag">标识1：不是手术病人；2：是手术病人</param>
        /// <param name="strRegisterID">挂号ID</param>
        /// <param name="strDiseaseID">疾病ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <param name="strDiseaseName">疾病名称</param>
        /// <returns></returns>
        long m_lngUpdateDisease(IPrincipal p_objPrincipal, int intFlag,
            string strRegisterID, string strDiseaseID, string strDiseaseName, string p_strHjalririaID);

        /// <summary>
        /// 删除疾病
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="strRegisterID">挂号ID</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long m_lngDeleteDisease(IPrincipal p_objPrincipal,
            string strRegisterID, string p_strHjalririaID);



        /// <summary>
        /// 引疗护回复登记方法
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="strRegisterid">挂号ID</param>
        /// <param name="strPatientName">病人姓名</param>
        /// <param name="strInhjalririaNo">住院号</param>
        /// <param name="strEmpID">回复人ID</param>
        /// <param name="intOpreatValue">回复人2或者3</param>
        /// <param name="strBkMsg">回复说明</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long SaveXLHReply_gy(IPrincipal p_objPrincipal, string strRegisterid, string strPatientName,
            string strInhjalririaNo, string strEmpID, int intOpreatValue, string strBkMsg, string p_strHjalririaID);

        /// <summary>
        /// This is the batch form of SaveXLHReply_gy. The rows of dt take the place of the
        /// per-patient arguments, and strEmpID and strBkMsg apply to every row. There is no
        /// intOpreatValue here, so the batch call cannot state one. Column names in dt must match
        /// what the service reads.
        /// </summary>
        long SaveXLHReplyMult_gy(IPrincipal p_objPrincipal, DataTable dt, string strEmpID, string strBkMsg, string p_strHjalririaID);

        /// <summary>
        /// 引疗护回复逻辑
        /// </summary>
        /// <param name="p_objPrincipal">用户</param>
        /// <param name="strRegisterID">挂号ID</param>
        /// <param name="strDiseaseID">疾病ID</param>
        /// <param name="strDiseaseName">疾病名称</param>
        /// <param name="strTypeid_chr"></param>
        /// <param name="type_mode">回复类型</param>
        /// <param name="strEmpID">回复人</param>
        /// <param name="strBakmsg">回复说明</param>
        /// <param name="p_strHjalririaID">当前连接医院的ID</param>
        /// <returns></returns>
        long SaveDiseaseReplay(IPrincipal p_objPrincipal, string strRegisterID, string strDiseaseID,
            string strDiseaseName, string strTypeid_chr, int type_mode,
            string strEmpID, string strBakmsg, string p_strHjalririaID);


    }
}
