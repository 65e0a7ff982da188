using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.Global.Info
{
	/// <SUMMARY>
	/// Implements Interface of Library Object: Local
	/// </SUMMARY>
	[ComImport("Base.Global.Svc.dll", "jalmeDor.Base.Global.Svc.clsGlobalDataSvc")]
	public interface Inf_clsGlobalDataSvc
	{
		
		long m_lngGetEmpRoles(string empID, string p_strHjalririaID, out IEnumerable<string> p_EmpRoles);
		/// <summary>
		/// The password match result comes back in p_blnIsRight, separate from the long return
		/// value.
		/// </summary>
		long m_mthCheckEmployeePassword(string p_strEmpNo, string p_strPassword, string p_strHjalririaId, out bool p_blnIsRight);

		/// <summary>
		/// Looks up by employee number and password; the hjalriria ID comes back as an output, not
		/// an input.
		/// </summary>
		long m_lngGetGlobalEmployeeVO(string p_strEmpNo, string p_strPassword, out string p_strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginFile);
		long m_lngGetEmployeeNameByEmpNO(string p_strEmpNo, string p_strHjalririaID, out string p_strName);
		/// <summary>
		/// This overload looks up by e-sign serial, with no password; the hjalriria ID is again an
		/// output.
		/// </summary>
		long m_lngGetGlobalEmployeeVO(string p_strESignSerial, out string p_strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginFile);

		/// <summary>
		/// The four department arrays are outputs only. The default IDs and names are ref, so the
		/// caller's values go in and may come back replaced.
		/// </summary>
		long m_lngGetDeptEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalDeptVO[] p_objInDept, out clsGlobalDeptVO[] p_objInArea, out clsGlobalDeptVO[] p_objOutDept, out clsGlobalDeptVO[] p_objLabDept, ref string p_strDefaultIPDID, ref string p_strDefaultIPDName, ref string p_strDefaultOPDID, ref string p_strDefaultOPDName);
		long m_lngGetGroupEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalGroupVO[] p_objGroup);
		long m_lngGetRoleEmp(string p_strEmpID, string p_strHjalririaID, out clsGlobalRoleVO[] p_objRole);

		/// <summary>
		/// The conversion flag is a separate output from the long return value, so read it
		/// alongside that value.
		/// </summary>
		long m_lngGetCurrentHjalriria(string p_strHjalririaID, out clsGlobalHjalririaVO p_objHjalriria, out bool p_blnConvertEnmSucessed);
		long m_lngGetChildHjalriria(string p_strHjalririaID, out List<clsGlobalHjalririaVO> p_lstHjalriria);

		long m_lngGetModuleEmp(string strEmpID, string p_strHjalririaID, out clsModule[] arrModule);
		long m_lngGetAllSysModule(string p_strHjalririaID, out clsModule[] arrModule);

		#region 取得工具栏按钮信息
		/// <summary>
		/// Takes an IPrincipal instead of an employee ID and hjalriria ID, unlike the other members
		/// here.
		/// </summary>
		long lngGetToolBarButtons(System.Security.Principal.IPrincipal p_objUser_Principal, out clsToolbar_Button_VO[] objToolbar_Buttons);
		#endregion
		/// <summary>
		/// Returns the array directly, with no status code.
		/// </summary>
		string[] m_strGetLocalSetHjalririaIdArr(string p_strHjalririaID);

        #region patient card
        /// <summary>
        /// 获取额外的卡记录
        /// </summary>
        long m_lngGetPatientExtendCardType(string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 通过额外的卡号查找病人病历号
        /// </summary>
        /// <param name="p_blnIsIdCard">true按照身份证查询病人,p_intExtendCardType表示证件的类型,p_strExtendCardNo身份证号码;false按照PatientExtendCars查询</param>
        /// <param name="p_intExtendCardType">额外卡类型-3身份证，4医疗保险</param>
        /// <param name="p_strExtendCardNo">额外卡卡号-如身份证，医疗保险卡等</param>
        /// <param name="p_strPatientCard">病人病历号</param>
        long m_lngGetPatientCardByExtendCard(bool p_blnIsIdCard, int p_intExtendCardType, string p_strExtendCardNo, string p_strHjalririaID, out string p_strPatientCard);

        /// <summary>
        /// 查找相关的账号
        /// </summary>
        long m_lngGetCountByEmpNo(string EmpNo, ref int count);
        #endregion

        /// <summary>
        /// The caller supplies the activity time; the service does not take it from its own clock.
        /// </summary>
        long m_lngActiveOnlin(string strEmpId, string strHjalririaId, DateTime dtActiveDat);
        /// <summary>
        /// Returns void, so strStatus is the only output of this call.
        /// </summary>
        void m_mthCheckOnlineStatus(string strEmpId, string strHjalririaId,out string strStatus);

        /// <summary>
        /// Keyed only by employee and hjalriria; no login-record index is passed.
        /// </summary>
        long m_lngLoginOff(string strEmpId, string strHjalririaId);

        /// <summary>
        /// Returns a string directly, not a long status.
        /// </summary>
        string lngGetSourceOfPbl(string strHjalririaId, string p_strSrdName);

        /// <summary>
        /// 获取子医院信息
        /// </summary>
        long m_lngGetSubHjalriria(string p_strHosParentID, out DataTable dtResult);
        /// <summary>
        /// 获得该账户包含的医院信息
        /// </summary>
        long m_lngGetHjalririaByEmpNo(string EmpNo, string Psw, out DataTable dtResult);

        /// <summary>
        /// 根据账号获取有效的账号
        /// </summary>
        /// <param name="p_strEmpNo">账号（如果身份证优先查找身份证对应病人）</param>
        /// <param name="p_strPassword">账号对应的密码-在院后台验证时可以为空</param>
        /// <param name="p_strHjalririaId">医院</param>
        /// <param name="p_objEmp">账号实体</param>
        /// <param name="dtLoginfile">账号相关登录档案记录</param>
        long m_lngGetGlobalEmployeeVOByHjalririaId(string p_strEmpNo, string p_strPassword, string p_strHjalririaId, out string strHjalririaID, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginfile);

        /// <summary>
        /// 根据账号和医院获取有效账号
        /// </summary>
        /// <param name="p_strEmpNo">账号</param>
        /// <param name="p_strHjalririaId">医院</param>
        /// <param name="p_objEmp">账号实体</param>
        long m_lngGetEmployeeVOByHjalririaId(string p_strEmpNo, string p_strHjalririaId, out clsGlobalEmployeeVO p_objEmp, out DataTable dtLoginfile);

        long m_mthLogError(string p_strEx);

        /// <summary>
        /// The out parameter comes before the hjalriria ID here, which reverses the order used
        /// elsewhere in this interface.
        /// </summary>
        long m_lngGetTitleByHjalririaID(out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetEmpPass(string p_strEmpNo, string p_strHosptialId, out string p_strPwd);
	}
}
