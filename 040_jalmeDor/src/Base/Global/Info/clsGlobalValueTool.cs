using System;
using System.Collections.Generic;
using jalmeDor.Base.Global.Data;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using System.IO;

namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class clsGlobalValueTool
    {
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static clsGlobalEmployeeVO m_ObjGlobalEmployee;
        /// <summary>
        /// 当前登录人基本信息
        /// </summary>
        public static clsLoginInfo m_ObjGlobalLoginInfo;
        /// <summary>
        /// 当前登录的医院
        /// </summary>
        public static clsGlobalHjalririaVO m_OblGlobalHjalriria;
        /// <summary>
        /// MDI父窗体
        /// </summary>
        public static Form s_frmMDIParent;
        /// <summary>
        /// 当前病人基本信息
        /// </summary>
        public static clsGlobalPatientBaseInfo_VO s_objGlobalPatient;
        /// <summary>
        /// 登录文件数据信息
        /// </summary>
        public DataTable dtLoginFile = new DataTable();
        /// <summary>
        /// 登录后初始化当前用户信息
        /// </summary>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_strPassword"></param>
        /// <param name="p_strHjalririaID"></param>
        public void m_mthInitGlobalEmployee(string p_strEmpNO, string p_strPassword, out string p_strHjalririaID)
        {
            // The result replaces the current user even when it is null. m_mthSyncLoginInfo then
            // does nothing, so m_ObjGlobalLoginInfo still holds whatever an earlier login left.
            m_ObjGlobalEmployee = m_objGetEmployeeInfo(p_strEmpNO, p_strPassword, out p_strHjalririaID);
            // This must run after the lookup because it copies from m_ObjGlobalEmployee and from
            // dtLoginFile, and the lookup fills both.
            m_mthSyncLoginInfo();
        }
        /// <summary>
        /// ESIGN登录后初始化当前用户
        /// </summary>
        /// <param name="p_strESignSerial"></param>
        /// <param name="p_strHjalririaID"></param>
        public void m_mthInitGlobalEmployee(string p_strESignSerial, out string p_strHjalririaID)
        {
            clsGlobalEmployeeVO objEmployeeVo = null;
            // This is assigned before the try so the out parameter has a value even when the proxy
            // call throws. It stays null unless the service sets it.
            p_strHjalririaID = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {
                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                //覆盖对象的获取方式
                sm_objGlobalDataSvcClient.m_lngGetGlobalEmployeeVO(p_strESignSerial, out p_strHjalririaID, out objEmployeeVo, out dtLoginFile);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }
            // Only a returned employee replaces the current one. On failure the previous user and
            // login info are kept.
            if (objEmployeeVo != null)
            {
                m_ObjGlobalEmployee = objEmployeeVo;
                m_mthSyncLoginInfo();
            }
        }


        /// <summary>
        /// 根据医院ID初始化全局变量 m_OblGlobalHjalriria
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        public void m_mthInitGlobalHjalriria(string p_strHjalririaID)
        {
            bool blnConvertEnmSucessed;
            this.m_mthInitGlobalHjalriria(p_strHjalririaID, out blnConvertEnmSucessed);

        }

        /// <summary>
        /// 根据医院ID初始化全局变量 m_OblGlobalHjalriria
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        public void m_mthInitGlobalHjalriria(string p_strHjalririaID, out bool p_blnConvertEnmSucessed)
        {
            p_blnConvertEnmSucessed = false;
            // The callee sets the flag to true before calling the service. A failed call therefore
            // returns a null hjalriria with the flag still true unless the service changed it, so
            // test the hjalriria for null.
            m_OblGlobalHjalriria = m_objGetHjalririaInfo(p_strHjalririaID, out p_blnConvertEnmSucessed);
            if (m_OblGlobalHjalriria != null)
            {
                // This is set only when a hjalriria was returned. The path ends with a backslash so
                // module names can be appended directly. For example, "Ward" gives StartupPath +
                // "\Print_Docs\Common\Ward.talrara.pbl".
                m_OblGlobalHjalriria.m_strPblPath = Application.StartupPath + @"\Print_Docs\Common\";

            }

        }
        /// <summary>
        /// ///当对医院进行切换之后，用户所在的科室等相关信息也应切换为同一工号在新医院中所对应的用户信息
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        public void m_mthSwitchGlobalHjalririaUseTheSameAccount(string p_strHjalririaID, out bool p_blnSuccess)
        {
            p_blnSuccess = false;

            // Requires a logged-in employee, since a null m_ObjGlobalEmployee throws here. The
            // same employee number is looked up in the target hjalriria.
            string strEmpNO = m_ObjGlobalEmployee.m_strEMPNO_CHR;
            clsGlobalEmployeeVO objEmployeeVO = m_objGetEmployeeInfoByHjalririaID(strEmpNO, p_strHjalririaID);

            // When the number has no account in that hjalriria, nothing is switched. Employee,
            // login info, hjalriria and cached settings stay as they were.
            if (objEmployeeVO == null)
            {
                return;
            }
            // Order matters. The employee and dtLoginFile, both filled by the lookup above, must
            // be in place before login info is synced, and syncing also fetches the roles for the
            // new hjalriria. The parameter and setting caches are cleared last so later reads load
            // values for the new hjalriria.
            m_ObjGlobalEmployee = objEmployeeVO;
            this.m_mthSyncLoginInfo();

            this.m_mthInitGlobalHjalriria(p_strHjalririaID);
            clsGlobalParameterSettingTool.s_strClearParameter();
            clsGlobalParameterSettingTool.s_strClearSetting();

            // Success reflects the employee lookup only. The result of loading the hjalriria is not
            // checked.
            p_blnSuccess = true;

        }
        /// <summary>
        /// 获取全局的医院资料
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public clsGlobalHjalririaVO m_objGetHjalririaInfo(string p_strHjalririaID)
        {
            bool blnConvertEnmSucessed;
            return this.m_objGetHjalririaInfo(p_strHjalririaID, out blnConvertEnmSucessed);
        }
        /// <summary>
        /// 获取全局的医院资料
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_blnConvertEnmSucessed"></param>
        /// <returns></returns>
        private clsGlobalHjalririaVO m_objGetHjalririaInfo(string p_strHjalririaID, out bool p_blnConvertEnmSucessed)
        {
            // Returns null on any failure, and errors are only logged.
            clsGlobalHjalririaVO objHjalriria = null;
            p_blnConvertEnmSucessed = true;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetCurrentHjalriria(p_strHjalririaID, out objHjalriria, out p_blnConvertEnmSucessed);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return objHjalriria;
        }

        /// <summary>
        /// 获取子医院的资料
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public List<clsGlobalHjalririaVO> m_lstGetChildHjalririaInfo(string p_strHjalririaID)
        {
            // Stays null, not an empty list, when the call fails.
            List<clsGlobalHjalririaVO> lstChildHjalriria = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetChildHjalriria(p_strHjalririaID, out lstChildHjalriria);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc,m_lngGetChildHjalriria)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return lstChildHjalriria;
        }

        /// <summary>
        /// 调用中间件方法，根据员工编号和密码获取当前员工所在的医院集合，
        /// </summary>
        /// <param name="p_strEmpNO">用户的员工编号　</param>
        /// <param name="p_strPassword">用户的密码</param>
        /// <returns></returns>
        public clsGlobalEmployeeVO m_objGetEmployeeInfo(string p_strEmpNO, string p_strPassword, out string p_strHjalririaID)
        {
            clsGlobalEmployeeVO objEmployeeInfo = null;
            p_strHjalririaID = null;
            long lngRes = 0;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {
                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                DataTable dtRet = new DataTable();

                //返回信息: 0/无错误  正数/警告信息   -30以前数/错误',
                //出现-30，返回员工信息出现错误。
                //其他值：见全局错误代码
                lngRes = sm_objGlobalDataSvcClient.m_lngGetHjalririaByEmpNo(p_strEmpNO, p_strPassword, out dtRet);
                // Codes below -30 are failures. The code goes back to the caller as text in
                // p_strHjalririaID, for example -31 becomes "-31", together with a null employee.
                // Callers must check the returned employee before treating that string as a
                // hjalriria id. A code of -30 or higher continues to the hjalriria branches below.
                if (lngRes < -30L)
                {
                    clsLogText logText = new clsLogText();
                    logText.LogError(string.Format("m_lngGetHjalririaByEmpNo return {0}",lngRes));
                    p_strHjalririaID = string.Format("{0}", lngRes);
                    return null;
                }
                //多家医院,选择医院
                if (dtRet != null && dtRet.Rows.Count > 1)
                {
                    frmHjalririaSelect frm = new frmHjalririaSelect(dtRet);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen hjalriria id is sent. The service returns the final hjalriria
                        // id and refills dtLoginFile for m_mthSyncLoginInfo.
                        sm_objGlobalDataSvcClient.m_lngGetGlobalEmployeeVOByHjalririaId(p_strEmpNO, p_strPassword, frm.StrHjalririaId, out p_strHjalririaID, out objEmployeeInfo, out dtLoginFile);
                    }
                }
                else if (dtRet != null && dtRet.Rows.Count == 1)
                {
                    // 1个医院,直接登录
                    lngRes = sm_objGlobalDataSvcClient.m_lngGetGlobalEmployeeVOByHjalririaId(p_strEmpNO, p_strPassword, dtRet.Rows[0]["hjalririaid_chr"].ToString(), out p_strHjalririaID, out objEmployeeInfo, out dtLoginFile);
                }
                else
                {
                    // 一个医院都没有,传空登录（兼容老版本配置）
                    lngRes = sm_objGlobalDataSvcClient.m_lngGetGlobalEmployeeVO(p_strEmpNO, p_strPassword, out p_strHjalririaID, out objEmployeeInfo, out dtLoginFile);
                }

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return objEmployeeInfo;
        }
        /// <summary>
        /// 调用中间件方法，根据员工编号及医院id获取当前员工的信息(如果跨医院账户，则根据医院id获取跨医院的账户信息），
        /// </summary>
        /// <param name="p_strEmpNO"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public clsGlobalEmployeeVO m_objGetEmployeeInfoByHjalririaID(string p_strEmpNO, string p_strHjalririaID)
        {
            clsGlobalEmployeeVO objEmployeeInfo = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                // This call also replaces dtLoginFile with the data for the given hjalriria.
                sm_objGlobalDataSvcClient.m_lngGetEmployeeVOByHjalririaId(p_strEmpNO, p_strHjalririaID, out objEmployeeInfo, out dtLoginFile);


            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);

            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return objEmployeeInfo;
        }

        /// <summary>
        /// 调用中间件方法，根据员工编号返回当前的员工姓名
        /// </summary>
        /// <param name="p_strEmpNO"></param>
        /// <returns></returns>
        public string m_strEmployeeName(string p_strEmpNO, string p_strHjalririaID)
        {
            // Empty string when the call fails.
            string strEmpName = string.Empty;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;

            try
            {
                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetEmployeeNameByEmpNO(p_strEmpNO, p_strHjalririaID, out strEmpName);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return strEmpName;
        }
        /// <summary>
        /// 调用中间件方法，获取员工的角色集合
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public clsGlobalRoleVO[] m_objGetRoleEmp(string p_strEmpID, string p_strHjalririaID)
        {
            // Null when the call fails.
            clsGlobalRoleVO[] objRoleEmp = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;

            try
            {
                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetRoleEmp(p_strEmpID, p_strHjalririaID, out objRoleEmp);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return objRoleEmp;
        }
        /// <summary>
        /// 获取本机器名
        /// </summary>
        /// <returns></returns>
        public static string m_strGetMachineName()
        {
            return System.Environment.MachineName;
        }
        /// <summary>
        /// 获取本机ip地址
        /// </summary>
        /// <returns></returns>
        public static string m_strGetIPAddress()
        {
            // Takes the first IPv4 address in the order DNS returns them and skips IPv6. Returns
            // an empty string when there is no IPv4 address. Exceptions from the DNS lookup are
            // not caught here.
            string s = System.Net.Dns.GetHostName();

            string ip = "";
            System.Net.IPHostEntry ipe = System.Net.Dns.GetHostEntry(s);
            if (ipe.AddressList.Length > 0)
            {
                foreach (System.Net.IPAddress ipa in ipe.AddressList)
                {
                    if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                    {
                        ip = ipa.ToString();
                        break;
                    }
                }
            }
            return ip;
        }

        /// <summary>
        /// 获取本机内网Mac地址
        /// </summary>
        /// <returns></returns>
        public static string m_strGetMacInfo()
        {
            try
            {
                string s = string.Empty;
                System.Management.ManagementClass mc;
                mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (System.Management.ManagementObject mo in mc.GetInstances())
                {
                    // Uses the first adapter with IP enabled, in WMI enumeration order.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        s = mo["MacAddress"].ToString();
                        break;
                    }

                }
                //把冒号替换成横杠
                return s.Trim().Replace(':', '-');
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("获取MAC异常:" + ex.Message);
                // Any WMI failure is logged and yields an empty string rather than an exception.
                return "";
            }
        }
        /// <summary>
        /// 获取主窗体菜单集合
        /// </summary>
        /// <param name="p_objModule"></param>
        public void m_mthGetMainFormModule(out jalmeDor.Base.ValueObject.clsModule[] p_objModule)
        {
            p_objModule = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient;

            //如果当前登录用户为超级用户，则调用获取所有主菜单方法
            if (m_ObjGlobalEmployee.blAdministrator)
            {
                sm_objGlobalDataSvcClient = null;
                try
                {
                    sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();

                    sm_objGlobalDataSvcClient.m_lngGetAllSysModule(
                            m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objModule);
                    return;
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
                    return;
                }
                finally
                {
                    if (sm_objGlobalDataSvcClient != null)
                    {
                        sm_objGlobalDataSvcClient = null;
                    }
                }
            }

            //获取员工角色所对应的菜单
            sm_objGlobalDataSvcClient = null;
            try
            {
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();

                sm_objGlobalDataSvcClient.m_lngGetModuleEmp(
                        m_ObjGlobalEmployee.m_strEMPID_CHR,
                        m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                        out p_objModule);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }
        }
        /// <summary>
        /// 获取工具条
        /// </summary>
        /// <param name="p_objToolbar_Buttons"></param>
        public void m_mthGetToolBar(out  jalmeDor.Base.ValueObject.clsToolbar_Button_VO[] p_objToolbar_Buttons)
        {
            p_objToolbar_Buttons = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.lngGetToolBarButtons(null,
                             out p_objToolbar_Buttons);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }
        }
        /// <summary>
        /// 比较密码是否相同
        /// </summary>
        /// <param name="p_strEmpNo"></param>
        /// <param name="p_strPassword"></param>
        /// <returns></returns>
        public bool m_blnCheckEmployeePassword(string p_strEmpNo, string p_strPassword)
        {
            bool blnRight = false;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                // Needs m_OblGlobalHjalriria loaded. Returns false when the call fails, exactly as
                // for a wrong password.
                sm_objGlobalDataSvcClient.m_mthCheckEmployeePassword(p_strEmpNo,
                              p_strPassword, m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out blnRight);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return blnRight;
        }

        /// <summary>
        /// 根据选择的医院id将登录信息初始化
        /// </summary>
        private void m_mthSyncLoginInfo()
        {
            // A new object is built each time, so fields and area ids from an earlier login or
            // hjalriria are not carried over. Nothing happens when no employee is set.
            if (m_ObjGlobalEmployee != null)
            {
                m_ObjGlobalLoginInfo = new clsLoginInfo();
                m_ObjGlobalLoginInfo.m_strDepartmentID = m_ObjGlobalEmployee.m_strDefaultOPDID;
                m_ObjGlobalLoginInfo.m_strdepartmentName = m_ObjGlobalEmployee.m_strDefaultOPDName;
                m_ObjGlobalLoginInfo.m_strEmpID = m_ObjGlobalEmployee.m_strEMPID_CHR;
                m_ObjGlobalLoginInfo.m_strEmpName = m_ObjGlobalEmployee.m_strLASTNAME_VCHR;
                m_ObjGlobalLoginInfo.m_strEmpNo = m_ObjGlobalEmployee.m_strEMPNO_CHR;
                m_ObjGlobalLoginInfo.m_strExtendID = m_ObjGlobalEmployee.m_strEXTENDID_VCHR;
                // Only the first group is kept.
                if (m_ObjGlobalEmployee.m_objGroup != null && m_ObjGlobalEmployee.m_objGroup.Length > 0)
                {
                    m_ObjGlobalLoginInfo.m_strGroupID = m_ObjGlobalEmployee.m_objGroup[0].m_strGROUPID_CHR;
                }
                if (m_ObjGlobalEmployee.m_objInArea != null && m_ObjGlobalEmployee.m_objInArea.Length > 0)
                {
                    for (int i = 0; i < m_ObjGlobalEmployee.m_objInArea.Length; i++)
                    {
                        m_ObjGlobalLoginInfo.m_ilUsableAreaID.Add(m_ObjGlobalEmployee.m_objInArea[i].m_strDEPTID_CHR);
                    }
                }
                m_ObjGlobalLoginInfo.m_strHjalririaId = m_ObjGlobalEmployee.m_strHJALRIRIAID;
                m_ObjGlobalLoginInfo.m_strInpatientAreaID = m_ObjGlobalEmployee.m_strDefaultIPDID;
                m_ObjGlobalLoginInfo.m_strInpatientAreaName = m_ObjGlobalEmployee.m_strDefaultIPDName;
                m_ObjGlobalLoginInfo.m_strDefaultNursingUnitID = m_ObjGlobalEmployee.m_strDefaultNursingUnitID;
                m_ObjGlobalLoginInfo.m_strDefaultNursingUnitName = m_ObjGlobalEmployee.m_strDefaultNursingUnitName;
                m_ObjGlobalLoginInfo.m_strTechnicalRank = m_ObjGlobalEmployee.m_strTECHNICALRANK_CHR;
                m_ObjGlobalLoginInfo.blAdministrator = m_ObjGlobalEmployee.blAdministrator;
                // This stores a reference to this instance's table, not a copy. A lookup that
                // later assigns a new table to dtLoginFile takes effect here only on the next
                // sync. m_strReadXML reads from this table.
                m_ObjGlobalLoginInfo.dtLoginfile = this.dtLoginFile;
                // This is a further service call, and the roles stay null when it fails.
                m_ObjGlobalLoginInfo.m_EmpRoles = m_GetEmpRoles(m_ObjGlobalLoginInfo.m_strEmpID, m_ObjGlobalLoginInfo.m_strHjalririaId);
            }
        }
        /// <summary>
        /// 获取当前登录人员的角色集合
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        private IEnumerable<string>m_GetEmpRoles(string p_strEmpID, string p_strHjalririaID)
        {
            IEnumerable<string> roles = null;
            try
            {
                var sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetEmpRoles(p_strEmpID, p_strHjalririaID, out roles);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + e.Message);
            }
            return roles;
        }

        /// <summary>
        /// 获取DataWindow动态库的连接字符串
        /// </summary>
        /// <param name="p_strModuleName">模块名前缀</param>
        /// <returns></returns>
        public static string s_strGetDataWindowLibrary(string p_strModuleName)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                return clsGlobalValueTool.m_OblGlobalHjalriria.m_strPblPath + p_strModuleName + ".talrara.pbl";
            }
            else
            {
                // Empty when no hjalriria is loaded, so callers get no library path before login.
                return "";
            }
        }

        /// <summary>
        /// 获取DataWindow动态库的连接字符串
        /// </summary>
        /// <param name="p_strModuleName">模块名前缀</param>
        /// <param name="srdName">模块SRD名</param>
        /// <returns></returns>
        public static string s_strGetDataWindowLibraryDynamic(string p_strModuleName, string srdName)
        {
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                //判断SRD是否被设置路径
                string GetSurePath = GetPathOfPbl(srdName);
                // A non-empty folder from the service selects a per-hjalriria library. The folder
                // is concatenated directly, so it must end with a backslash. For folder "Ward\",
                // module "Rpt" and hjalriria "H01" the result is StartupPath +
                // "\Print_Docs\Ward\Rpt.H01.pbl". An empty folder, including one from a failed
                // lookup, falls back to the common path.
                if (!string.IsNullOrEmpty(GetSurePath))
                {
                    string SurePath = Application.StartupPath + @"\Print_Docs\" + GetSurePath;
                    return SurePath + p_strModuleName + "." + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR + ".pbl";//文件名 + '推导版本' + PBL
                }
                else
                {
                    return clsGlobalValueTool.m_OblGlobalHjalriria.m_strPblPath + p_strModuleName + ".talrara.pbl";//以前
                }

            }
            else
            {
                return "";
            }
        }
        private static string GetPathOfPbl(string srdName)
        {
            string strPblFlag = String.Empty;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;

            try
            {
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();

                // Relies on the caller having checked m_OblGlobalHjalriria for null.
                strPblFlag = sm_objGlobalDataSvcClient.lngGetSourceOfPbl(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, srdName);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return strPblFlag;
        }


        /// <summary>
        /// 在院天数
        /// </summary>
        /// <param name="p_dtmInDate"></param>
        /// <param name="p_dtmOutDate"></param>
        /// <returns></returns>
        public static int s_intCalInHjalririaDays(DateTime p_dtmInDate, DateTime p_dtmOutDate)
        {
            // Only the day count is returned. Hours and minutes are discarded.
            int intDays = 0;
            int p_intHour = 0;
            int p_intMinute = 0;
            m_mthGetInHjalririaDays(p_dtmInDate, p_dtmOutDate, out intDays, out p_intHour, out p_intMinute);
            return intDays;
        }

        /// <summary>
        /// 获取时间间隔方法
        /// </summary>
        /// <param name="p_dtmInHjalririaDate"></param>
        /// <param name="p_dtmOutHjalririaDate"></param>
        /// <param name="p_intDays"></param>
        /// <param name="p_intHours"></param>
        /// <param name="p_intMinutes"></param>
        public static void m_mthGetInHjalririaDays(DateTime p_dtmInHjalririaDate, DateTime p_dtmOutHjalririaDate,
            out int p_intDays, out int p_intHours, out int p_intMinutes)
        {
            p_intDays = 0;
            p_intHours = 0;
            p_intMinutes = 0;
            TimeSpan objTimeSpan = new TimeSpan();
            // Needs m_OblGlobalHjalriria loaded, otherwise this throws NullReferenceException. Any
            // value other than "0", "1" or "3", including null, takes the "2" rule. Example for
            // admission 1 Jan 10:00 and discharge 4 Jan 08:00: rule "0" gives 2 days 22 hours 0
            // minutes, rule "1" gives 2 days 22 hours, rule "3" gives 4 days, and rule "2" gives 3
            // days.
            switch (clsGlobalParameterSettingTool.s_strGetSysSettingValue
                 ("3026", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR))
            {
                //3026：住院平均时间计算方式（按24小时制计算在院日数,天|时|分）
                case "0":
                    objTimeSpan = p_dtmOutHjalririaDate.Subtract(p_dtmInHjalririaDate);
                    // The cast truncates toward zero, so 2.9 days counts as 2. A discharge before
                    // admission yields a negative count.
                    p_intDays = (int)objTimeSpan.TotalDays;
                    p_intHours = objTimeSpan.Hours;
                    p_intMinutes = objTimeSpan.Minutes;

                    break;

                //3026：住院平均时间计算方式（按24小时制计算在院日数,天|时）
                case "1":
                    objTimeSpan = p_dtmOutHjalririaDate.Subtract(p_dtmInHjalririaDate);
                    p_intDays = (int)objTimeSpan.TotalDays;
                    p_intHours = objTimeSpan.Hours;

                    break;
                //3026：住院平均时间计算方式（在院3个24小时算4天）
                case "3":
                    objTimeSpan = p_dtmOutHjalririaDate.Date.Subtract(p_dtmInHjalririaDate.Date);
                    p_intDays = (int)objTimeSpan.TotalDays + 1;
                    break;

                //出院日期只保留年月日，忽略时分秒；入院日期与出院日期之差为0天时（当天出院），顺延1天
                case "2":
                default:
                    // Only calendar dates count. Admission 1 Jan 23:50 with discharge 2 Jan 00:10
                    // is 1 day, and a same-day discharge is raised from 0 to 1. Negative
                    // differences are left unchanged.
                    objTimeSpan = p_dtmOutHjalririaDate.Date.Subtract(p_dtmInHjalririaDate.Date);

                    p_intDays = (int)objTimeSpan.TotalDays;
                    if (p_intDays == 0)
                    {
                        p_intDays = p_intDays + 1;
                    }

                    break;
            }
        }
        /// <summary>
        /// 获取和本机需要相同的各派生版本的HjalririaId集合（兼容旧）
        /// </summary>
        /// <returns></returns>
        public string[] m_strGetLocalSetHjalririaIdArr()
        {
            string[] p_strHjalririaIdArr = null;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();

                // Needs m_OblGlobalHjalriria loaded. Returns null on failure.
                p_strHjalririaIdArr = sm_objGlobalDataSvcClient.m_strGetLocalSetHjalririaIdArr(m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }
            return p_strHjalririaIdArr;
        }


        /// <summary>
        /// 获取PBL标识
        /// </summary>
        private static string m_strGetPblFlag()
        {
            string strPblFlag = "";
            // Needs m_OblGlobalHjalriria loaded. Picks the short code with the highest order. On
            // ties the first wins because the comparison is strict, so orders 1, 3, 3 select the
            // first 3. Orders of -1 or lower are never chosen. The result is empty when the list
            // is null or empty.
            List<clsDeriveVersionVO> lstDervieVersion = clsGlobalValueTool.m_OblGlobalHjalriria.m_lstDeriveVersionList;

            if (lstDervieVersion != null && lstDervieVersion.Count > 0)
            {
                int intMaxOrder = -1;
                foreach (clsDeriveVersionVO clsDeriver in lstDervieVersion)
                {
                    //获取推导版本值最大的PBL名字
                    if (intMaxOrder < clsDeriver.m_intDeriveVerOrder)
                    {
                        intMaxOrder = clsDeriver.m_intDeriveVerOrder;
                        strPblFlag = clsDeriver.m_strDeriveVerShortCode;
                    }
                }
            }

            return strPblFlag;
        }

        /// <summary>
        /// /检查当前医院的推导版本是否是指定的版本
        /// </summary>
        /// <param name="p_enmDeriveVersion"></param>
        /// <returns></returns>
        public static bool m_blnDeriveVersionChecking(enmDeriveVersion p_enmDeriveVersion)
        {
            bool blnFlag = false;
            if (clsGlobalValueTool.m_OblGlobalHjalriria != null)
            {
                List<clsDeriveVersionVO> lstDervieVersion = clsGlobalValueTool.m_OblGlobalHjalriria.m_lstDeriveVersionList;

                if (lstDervieVersion != null && lstDervieVersion.Count > 0)
                {
                    foreach (clsDeriveVersionVO clsDeriver in lstDervieVersion)
                    {
                        // Compares against the enum member name, case-sensitively. Returns false
                        // when no hjalriria is loaded or no entry matches.
                        if (clsDeriver.m_strDeriveVerShortCode == p_enmDeriveVersion.ToString())
                        {
                            blnFlag = true;
                            break;
                        }
                    }
                }
            }
            return blnFlag;
        }
        /// <summary>
        /// 读取LoginFile.xml
        /// </summary>
        /// <param name="p_strXMLPath">路径</param>
        /// <param name="key">key值</param>
        /// <param name="attribute">节点属性名</param>
        /// <returns>配置信息内容</returns>
        public static string m_strReadXML(string p_strXMLPath, string key, string attribute)
        {
            string resultInfo = string.Empty;
            // Reads the configuration from the table cached at login, not from LoginFile.xml.
            // Needs m_ObjGlobalLoginInfo set, otherwise this throws outside the try.
            DataView dView = m_ObjGlobalLoginInfo.dtLoginfile.DefaultView;
            if (string.IsNullOrEmpty(key))
            {
                key = "AnyOne";
            }
            // For path "Sys" and an empty key this gives "Sys\AnyOne".
            string paramKey = p_strXMLPath + "\\" + key;
            try
            {
                // Quotes are doubled so a value such as O'Brien stays one literal in the RowFilter
                // expression. When several rows match, the first is used.
                dView.RowFilter = "parentpath_vchr = '" + m_strEscapeFilterValue(paramKey) + "' and name_vchr = '" + m_strEscapeFilterValue(attribute) + "'";//进行过滤只获得我们需要的信息//key是值后面的 保证了一定有值，否则需要进行再次过滤
                if (dView.ToTable().Rows.Count == 0)
                {
                    new clsLogText().LogError(p_strXMLPath + " ~ " + key + " 两个过滤没找到配置信息，所以读取的是AnyOne的配置");
                    // The fallback asks for the same attribute under the shared "AnyOne" key of
                    // the same path. If that also finds nothing, Rows[0] throws and the catch
                    // returns an empty string.
                    dView.RowFilter = "parentpath_vchr = '" + m_strEscapeFilterValue(p_strXMLPath + "\\AnyOne") + "' and name_vchr = '" + m_strEscapeFilterValue(attribute) + "'";
                    resultInfo = dView.ToTable().Rows[0]["value_vchr"].ToString();
                }
                else
                {
                    resultInfo = dView.ToTable().Rows[0]["value_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex.Message);
                resultInfo = string.Empty;
            }
            finally
            {
                dView = null;
            }
            return resultInfo;
        }

        /// <summary>
        /// 转义过滤条件中的单引号
        /// </summary>
        /// <param name="p_strValue"></param>
        /// <returns></returns>
        private static string m_strEscapeFilterValue(string p_strValue)
        {
            // Null passes through unchanged. Concatenated into the filter it becomes an empty
            // literal.
            return p_strValue == null ? p_strValue : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 判断用户是否在线
        /// </summary>
        /// <param name="strEmpId"></param>
        /// <param name="strHjalririaId"></param>
        /// <param name="strStatus"></param>
        public void m_mthCheckOnlineStatus(string strEmpId, string strHjalririaId, out string strStatus)
        {

            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            // "0" is returned when the call fails.
            strStatus = "0";
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();

                //发消息至服务器
                sm_objGlobalDataSvcClient.m_mthCheckOnlineStatus(strEmpId, strHjalririaId, out strStatus);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(Inf_clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

        }

        /// <summary>
        /// 获取员工状态信息
        /// </summary>
        /// <param name="strEmpno"></param>
        /// <returns></returns>
        public bool isExistEmpNo(string strEmpno)
        {
            bool bln = false;
            int InputCount = 0;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                //InputCount=1表明存在这条记录
                sm_objGlobalDataSvcClient.m_lngGetCountByEmpNo(strEmpno, ref InputCount);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(Inf_clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            // The count stays 0 when the call fails, so errors report the employee number as
            // absent.
            if (InputCount > 0)
            {

                bln = true;
            }

            return bln;

        }

        /// <summary>
        /// 记录客户端异常
        /// </summary>
        /// <param name="p_strEx"></param>
        /// <returns></returns>
        public long m_lngClientLogError(string p_strEx)
        {
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;
            try
            {

                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_mthLogError(p_strEx);
            }
            catch (System.Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(Inf_clsGlobalDataSvc.m_mthLogError)操作异常，" + ex.ToString());
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            // Always 1, even when sending the log failed. That failure is only written to the
            // local log.
            return 1;
        }

        /// <summary>
        /// 获取当前用户的密码
        /// </summary>
        /// <param name="p_strEmpNO">员工号</param>
        /// <returns>密码</returns>
        public string m_strEmployeePwd(string p_strEmpNO, string p_strHjalririaID)
        {
            // Empty string when the call fails.
            string strEmpPwd = string.Empty;
            Inf_clsGlobalDataSvc sm_objGlobalDataSvcClient = null;

            try
            {
                // 获取代理对象
                sm_objGlobalDataSvcClient = clsServiceProxyFactory.Create<Inf_clsGlobalDataSvc>();
                sm_objGlobalDataSvcClient.m_lngGetEmpPass(p_strEmpNO, p_strHjalririaID, out strEmpPwd);

            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsGlobalDataSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (sm_objGlobalDataSvcClient != null)
                {
                    sm_objGlobalDataSvcClient = null;
                }
            }

            return strEmpPwd;
        }
      
    }
}
