/*
 * Works for the post-operative pain-relief registration form. It fills the form's text boxes from
 * a register query and passes record add, modify and fetch calls to the registration services.
 * Each method creates its own service proxy through clsServiceProxyFactory and passes the global
 * hjalriria ID with every call. Add and modify stamp the global hjalriria enum onto the caller's
 * record before sending it, and fetch stamps it onto the record that comes back. The operator ID
 * is captured at construction from the global employee.
 */
using System;
using System.Collections;
using jalmeDor.Ana.Base.CommonInfo;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Ana.Base.Interface;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using System.Windows.Forms;


namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 功能描述：术后镇痛登记Domain类
    /// </summary>
    public class clsAnaPCARegisterDomain : clsRecordDomain 
    {
        private frmPCARegister m_objViewer;           //术后镇痛登记界面
        private string m_strOPerater;                 //操作员ID

        public clsAnaPCARegisterDomain(frmPCARegister p_frmPCARegister)
        {
            this.m_objViewer = p_frmPCARegister;
            m_strOPerater = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;
        }

        /// <summary>
        /// 获得当前患者的术后镇痛单信息
        /// </summary>
        /// <param name="p_objTrackRecord"></param>
        /// <param name="p_dtmServerTime"></param>
        public void m_mthGetAnaPlanContent(clsGlobalPatientBaseInfo_VO p_objTrackRecord, DateTime p_dtmServerTime)
        {
            // An empty or null inpatient ID returns before any service call; a null
            // p_objTrackRecord would throw here instead.
            if  (string.IsNullOrEmpty(p_objTrackRecord.m_strInPatientID))
            {
                return;
            }

            System.Data.DataTable dbTemp = new System.Data.DataTable();

            System.Collections.ArrayList arlPat = new ArrayList();
            arlPat.Add(p_objTrackRecord.m_strInPatientID.ToString().Trim());
            arlPat.Add(p_objTrackRecord.m_datInPatientDate.ToString());
            arlPat.Add(p_dtmServerTime);

            bool blnIsExisted = false;
            clsAnaPatientRegister[] p_objAnaInfoArr = null;

            Inf_clsAnaPCARegisterQueryService objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaPCARegisterQueryService>();

            // The register query is keyed only on the trimmed inpatient ID; the return code is not
            // checked, so the method relies on the out array alone.
            objService.m_lngGet(p_objTrackRecord.m_strInPatientID.Trim(), out p_objAnaInfoArr,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            if (p_objAnaInfoArr != null && p_objAnaInfoArr.Length != 0)
            {
                // blnIsExisted stays false, so the first operand is true and short-circuit
                // evaluation skips the date comparison. The text boxes are therefore filled
                // whenever the query returned at least one entry, and only the first entry is
                // used.
                if (!blnIsExisted || Convert.ToDateTime(dbTemp.Rows[0]["OpenDate"]) < p_objAnaInfoArr[0].m_dtRegisterDate)
                {
                    //包含术后镇痛保存的信息
                    m_objViewer.m_txtAnaName.Text = p_objAnaInfoArr[0].m_strOperatorName;
                    m_objViewer.m_txtAnaDiagnose.Text = p_objAnaInfoArr[0].m_strAftDiagnose;
                }
            }

            return;
        }

        /// <summary>
        /// 查询当前登录人是否为主麻
        /// </summary>
        /// <param name="p_arlPatient"></param>
        /// <param name="p_arlDoctor"></param>
        public void m_mthGetAnaDoctorsList(ArrayList p_arlPatient, ref ArrayList p_arlDoctor)
        {
            System.Data.DataTable dbTemp = new System.Data.DataTable();
          
            return;
        }

        /// <summary>
        /// 获得当前病人的麻醉医师
        /// </summary>
        /// <param name="p_arlPatient"></param>
        /// <param name="p_objAnaesthetist"></param>
        public void m_mthGetPCAnaesthetistDomain(ArrayList p_arlPatient, ref clsAnaPCARegisterAnaesthetistValue[] p_objAnaesthetist)
        {
            return;
        }

       

        /// <summary>
        /// 添加麻醉的ARR
        /// </summary>
        /// <param name="p_objDoctor"></param>
        /// <param name="p_objPatient"></param>
        /// <param name="p_strFlag"></param>
        /// <param name="p_arlDoctor"></param>
        public void m_mthAddAnaesthtist2Arl(clsEmployee p_objDoctor, clsGlobalPatientBaseInfo_VO p_objPatient, string p_strFlag, ref System.Collections.ArrayList p_arlDoctor)
        {
            clsAnaPCARegisterAnaesthetistValue m_objAna = new clsAnaPCARegisterAnaesthetistValue();
            // A null doctor returns without adding anything, which leaves the caller's list as it
            // was.
            if (p_objDoctor == null)
            {
                return;
            }
            m_objAna.m_strInPatientID = p_objPatient.m_strInPatientID.Trim();
            // The inpatient date is stored as text formatted with the current culture.
            m_objAna.m_strInPatientDate = p_objPatient.m_datInPatientDate.ToString();
            m_objAna.m_strAnaesthetistID = p_objDoctor.m_strEmpID;
            m_objAna.m_strAnaFlag = p_strFlag;
            m_objAna.m_strAnaesthetistName = p_objDoctor.m_strEmpName.Trim();
            // No duplicate check is made, so adding the same doctor twice gives two entries in the
            // list.
            p_arlDoctor.Add(m_objAna);
        }

        /// <summary>
        /// 新增一个新纪录
        /// </summary>
        /// <param name="p_objRecordContent">待新增的纪录内容对象</param>         
        /// <returns>操作是否成功</returns>
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // A null record returns -1 before any service call. The hjalriria enum is written onto
            // the caller's object before sending.
            if (p_objRecordContent == null)
                return -1;
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            Inf_clsAnaPCARegisterService objService = null;
            long lngRes = 0;
            try
            {
                // The finally block is empty, so a failure in creating the proxy or in the service
                // call propagates to the caller, and nothing is returned.
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaPCARegisterService>();
                lngRes = objService.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            finally
            {
            }
            // This is the service's own return code; -1 only comes from the null check above.
            return lngRes;
        }


        /// <summary>
        /// 修改一个记录
        /// </summary>
        /// <param name="p_objRecordContent">待修改的记录内容对象</param>
        /// <returns>操作是否成功</returns>
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            // A null record returns -1 before the enum stamp and the proxy creation.
            if (p_objRecordContent == null)
            {
                return -1;
            }
            // Writes the hjalriria enum onto the caller's object, as the add path does.
            p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;

            // The proxy is created outside the try, so a failure here also reaches the caller.
            Inf_clsAnaPCARegisterService objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaPCARegisterService>();
            long lngRes = 0;

            try
            {
                lngRes = objService.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }

            finally
            {
                // This only drops the local reference; the service's result is still returned.
                objService = null;
            }

            return lngRes;

        }
        /// <summary>
        /// 根据病人住院流水号和手术日期获得病历记录信息
        /// </summary>
        /// <param name="p_strPatientID">病人住院流水号</param>
        /// <param name="p_dtmOpenDate">手术日期</param>
        /// <param name="p_objRecordContent">获得的病历记录类实例</param>
        /// <returns>操作是否成功</returns>
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out clsRecordContentBase p_objRecordContent)
        {
            // The out value is cleared first, so the caller sees null when the ID is empty and -1
            // comes back.
            p_objRecordContent = null;
            if (string.IsNullOrEmpty(p_strPatientID))
                return -1;
            Inf_clsAnaPCARegisterQueryService objService = null;
            long lngRes = 0;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaPCARegisterQueryService>();
                // Exceptions from the proxy or the query are not caught; the finally block is
                // empty.
                lngRes = objService.m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            finally
            {

            }
            // The hjalriria enum is stamped only when a record came back.
            if (p_objRecordContent != null)
            {
                p_objRecordContent.m_enmHjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria;
            }

            return lngRes;
        }
        #region 继承父类
        /// <summary>
        /// Both overrides return null; every method in this class reaches its services through
        /// proxies it creates itself.
        /// </summary>
        protected override clsRecordQuerySvc m_objGetQuerySvc()
        {
            return null;
        }

        protected override clsRecordModifySvc m_objGetModifySvc()
        {
            return null;
        }
        #endregion
    }
}
