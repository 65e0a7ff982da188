/*
 * Client-side wrappers for PACS queries and updates. Each method gets a service proxy from
 * clsServiceProxyFactory, forwards its arguments and returns the service's result code or value.
 * Most calls go to the query service; the single-table update goes to the booking service and the
 * matching call goes to the DICOM service. Many calls also carry objPrincipal, and most add the
 * global hjalriria ID instead of taking one from the caller. Two of the SQL-text wrappers show a
 * message box on -1, and the serial queries branch on whether the global hjalriria is LANZHOU_RM.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// PACS域控制
    /// </summary>
    public class clsDcl_PACS : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_PACS()
        {
        }

        /// <summary>
        /// 取检查类型
        /// </summary>
        /// <param name="dtCheckCategory"></param>
        public long m_lngGetCheckCategory(string p_strHjalririaID, out System.Data.DataTable dtCheckCategory)
        {

            // p_strHjalririaID is not used; the overload below takes the hjalriria ID from global
            // state.
            return m_lngGetCheckCategory(out dtCheckCategory);              
        }





        public long m_lngGetCheckCategory(out System.Data.DataTable dtCheckCategory)
        {

            Inf_clsPACS_QuerySvc objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The caller's principal and the global hjalriria ID are passed to the service.
            long lngRes = objSvc.m_lngGetAllCheckCategory(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, out dtCheckCategory);
            objSvc = null;
            return lngRes;

        }


        /// <summary>
        /// 查数据
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_tblTable"></param>
        /// <returns></returns>
        public long m_lngQueryPatientImageInfo(string strSQL, out DataTable dtPatientInfo, System.Collections.Generic.List<object> p_lstParam)
        {            
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The SQL text and p_lstParam go to the service together. Only -1 brings up the
            // message box, and -1 is still returned; any other code is returned without a message.
            long lngRes = objSvc.m_lngGetData(strSQL, p_lstParam, out dtPatientInfo);
            objSvc = null;
            if (lngRes == -1)
            {
                MessageBox.Show("SQL执行错误!");
            }
            return lngRes;
        }



        /// <summary>
        /// 查数据
        /// </summary>
        /// <param name="p_strSql"></param>
        /// <param name="p_tblTable"></param>
        /// <returns></returns>
        public long m_lngGetData(string p_strSQL, ref DataTable p_dtRecords)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // p_dtRecords is passed by ref, so the service may fill the caller's table or replace
            // it, and the caller keeps whichever table results.
            long lngRes = objSvc.m_lngGetData(p_strSQL, ref p_dtRecords);
            objSvc = null;
            if (lngRes == -1)
            {
                MessageBox.Show("SQL执行错误!");
            }
            return lngRes;
        }



        /// <summary>
        /// 简单更新单个表
        /// </summary>
        /// <param name="strSQL">传入的SQL语句</param>
        /// <returns></returns>
        public long m_lngUpdateSingleTable(string strSQL)
        {
            Inf_clsPacsBookingSvc objSVC = clsServiceProxyFactory.Create<Inf_clsPacsBookingSvc>();
            // The SQL text goes to the booking service as it is, with no parameter list, so any
            // values must already be in the text; the result code is returned without a message.
            long lngRes = objSVC.m_lngUpdateTable(strSQL);
            objSVC = null;
            return lngRes;
        }

        /// <summary>
        /// 查询时间检查参数 t_sys_setting
        /// </summary>
        /// <returns></returns>
       
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR, out string p_strOutResult)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The global hjalriria ID is added as the last argument. Unlike the other wrappers
            // here, the proxy reference is not cleared afterwards.
            return objSvc.m_strGetsetstatusFromt_sys_setting(p_strsetid_chr, p_strMODULEID_CHR, out p_strOutResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        public bool m_blnIsHaveCheckPartNotSign(string p_strOrderID)
        {
           
            Inf_clsPACS_QuerySvc objSVC = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Returns the service's bool directly; there is no result code to check.
            return objSVC.m_blnIsHaveCheckPartNotSign(p_strOrderID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        # region WSV7.0.2.9　获取部门字典表里的科室信息
        /// <summary>
        /// Departments and the doctors of one department. Both pass the principal and the global
        /// hjalriria ID.
        /// </summary>
        public long m_lngGetdeptdescData(out System.Data.DataTable PartName)
        {
            
            Inf_clsPACS_QuerySvc objSVC = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            return objSVC.m_lngGetdeptdescData(objPrincipal, out PartName,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
          
        }
        public long m_lngGetDoctorBYdeptData(out System.Data.DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight)
        {

            Inf_clsPACS_QuerySvc objSVC = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // p_strDeptID and p_blnHasPrescriptionRight are forwarded unchanged; nothing is
            // filtered here.
            return objSVC.m_lngGetDoctorBYdeptData(objPrincipal, out PartName, p_strDeptID, p_blnHasPrescriptionRight, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        #endregion

        /// <summary>
        /// 取小图像
        /// </summary>
        /// <param name="p_strCategory"></param>
        /// <param name="p_strCheckNo"></param>
        /// <param name="p_strSerialsID"></param>
        /// <param name="p_dtbSmallImage"></param>
        /// <returns></returns>
        public long m_lngGetSmallImage(string p_strCategory, string p_strCheckNo, string p_strSerialsID, out System.Data.DataTable p_dtbSmallImage)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Category, check number and serial ID are forwarded unchanged, and the table is
            // whatever the service returns.
            return objSvc.m_lngGetSmallImage(objPrincipal, p_strCategory, p_strCheckNo, p_strSerialsID, out p_dtbSmallImage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        public long m_lngGetSmallImage(string p_strCategory, string p_strCheckNo, string p_strSerialsID,decimal[] numberuid,out System.Data.DataTable p_dtbSmallImage)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Same query as the overload above, with the numberuid array also forwarded.
            return objSvc.m_lngGetSmallImage(objPrincipal, p_strCategory, p_strCheckNo, p_strSerialsID, numberuid, out p_dtbSmallImage, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// 取序列号
        /// </summary>
        /// <param name="p_strCategory"></param>
        /// <param name="p_strCheckNo"></param>
        /// <param name="p_dtbSerials"></param>
        /// <returns></returns>
        public long m_lngGetDicomSerials(string p_strCategory, string p_strCheckNo,bool m_bolDicom, out System.Data.DataTable p_dtbSerials)
        {
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // m_bolDicom is forwarded unchanged; the check-date overload below calls the same
            // service method with false for LANZHOU_RM.
            return objSvc.m_lngGetDicomSerials(objPrincipal, p_strCategory, p_strCheckNo, m_bolDicom, out p_dtbSerials, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
       

        public long m_lngGetDicomSerials(string p_strCategory, string p_strCheckNo, string check_date, out System.Data.DataTable p_dtbSerials)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // LANZHOU_RM uses the boolean overload with false and ignores check_date. Every other
            // hjalriria filters by check_date.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.LANZHOU_RM) {
                // check_date goes to the service as a string; it is not parsed or checked here.
                lngRes = objSvc.m_lngGetDicomSerials(objPrincipal, p_strCategory, p_strCheckNo, check_date, out p_dtbSerials, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            else{
                
                lngRes=  objSvc.m_lngGetDicomSerials(objPrincipal, p_strCategory, p_strCheckNo, false, out p_dtbSerials, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            
            }
            return lngRes;
        }

        public long m_lngGetDicomSerialsBYSid(String p_sid, string p_strCategory, string p_strCheckNo, string check_date, out System.Data.DataTable p_dtbSerials)
        {
            long lngRes = 0;
            // The table starts as null and the code as 0. For LANZHOU_RM no call is made, so the
            // caller gets 0 with a null table and must check the table, not just the code.
            p_dtbSerials = null;

            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.LANZHOU_RM)
            {
                // The service receives the check number before the category, the reverse of this
                // method's parameter order.
                lngRes = objSvc.m_lngGetDicomSerialsBySID(p_sid, p_strCheckNo, p_strCategory, check_date, out p_dtbSerials, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            return lngRes;
        }
        /// <summary>
        /// Same as m_lngGetDicomSerialsBYSid but without a check date: LANZHOU_RM again returns 0
        /// with a null table, and check number again comes before category.
        /// </summary>
        public long m_lngGetDicomSerialsBYSidcp(String p_sid, string p_strCategory, string p_strCheckNo, out System.Data.DataTable p_dtbSerials)
        {
            long lngRes = 0;
            p_dtbSerials = null;

            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.LANZHOU_RM)
            {
                lngRes = objSvc.m_lngGetDicomSerialsBySIDcp(p_sid, p_strCheckNo, p_strCategory, out p_dtbSerials, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            }
            return lngRes;
        }

        /// <summary>
        /// 图像用户信息
        /// </summary>
        /// <returns></returns>
        public long m_lngGetEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // Unlike most queries here, no principal is passed, only the out table and the
            // hjalriria ID.
            lngRes = objSvc.m_lngGetEmployeeInfo(out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }
        public long m_lngGetData(string p_strSql, byte p_bytDSN, System.Collections.Generic.List<object> p_lstParam, out DataTable p_dtValue)
        {
            Inf_clsPACS_QuerySvc objclsPACS_QuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // p_bytDSN is forwarded unchanged. Unlike the other two SQL-text wrappers, -1 shows no
            // message box here, and no hjalriria ID is added.
            return objclsPACS_QuerySvc.m_lngGetData(p_strSql, p_bytDSN, p_lstParam, out p_dtValue);
        }

        /// <summary>
        /// Runs on the DICOM service, not the query service. The global hjalriria ID is added as the
        /// last argument.
        /// </summary>
        public long m_lngMatching(
         string p_strCheckNO,
         string p_strCheckNUM,
         string p_strSID,
           string p_strName)
        {
            Inf_clsDicomSvc objectclsDicomSvc = clsServiceProxyFactory.Create<Inf_clsDicomSvc>();
            return  objectclsDicomSvc.m_lngMatching(p_strCheckNO, p_strCheckNUM,p_strSID, p_strName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
