/*
 * Client-side entry points for the first course-of-illness record screen, which reach remote
 * services and hand back each service's long result along with out or ref data. Reads go through
 * Inf_clsInHjalririaMainRecordServ and writes through Inf_clsInHjalririaMainRecordServ_Modify, so
 * a new write operation belongs on the _Modify proxy. The hospital-wide state every call shares is
 * clsGlobalValueTool.m_OblGlobalHjalriria, whose ID goes first in each remote call and whose enum
 * value picks variant paths. Most record calls also pass objPrincipal from the base controller.
 * m_lngGetAllInfo chains the part readers in a fixed order, and m_mthSetPrintInfo fills a print
 * object and may look up the open date remotely. A few methods load a DLL from the startup folder
 * and call it late-bound through dynamic.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{    
    /// <summary>
    /// Client-side controller for the first course-of-illness record. Each method creates a new
    /// service proxy, sends the current hjalriria ID from clsGlobalValueTool, and returns the
    /// service's long result. Within this class a result below 1 counts as failure. A local -1
    /// means the call was refused before reaching the service.
    /// </summary>
    public class clsInHjalririaMainRecordDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// The class declares no fields, so the constructor has nothing to set up. objPrincipal,
        /// which many calls pass along, is inherited from clsDomainController_Base.
        /// </summary>
        public clsInHjalririaMainRecordDomain()
        {

        }


        /// <summary>
        /// 获取首次病程的首次打印日期
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strFirstPrintDate"></param>
        /// <returns></returns>
        public long m_strGetFirstPrintDate(string m_strRegisterID, out string p_strFirstPrintDate)
        {
            // Unlike the open-date and part readers below, this method has no guard on
            // m_strRegisterID. A null or empty ID is sent to the service as it is.
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The out date is filled only by the service. There is no try block, so a proxy or
            // transport exception goes straight to the caller and no result is returned.
            lngRes = objServ.m_lngGetFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, out  p_strFirstPrintDate);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 首次病程打印时
        /// 记录当前时间为打印时间
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <returns></returns>
        public long m_lngUpdateFirstPrintDate(string p_strRegisterID)
        {
            Inf_clsInHjalririaMainRecordServ_Modify objServ = null;
            // Writes use the _Modify interface, while the readers use
            // Inf_clsInHjalririaMainRecordServ.
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = 0;
            // No time value is sent, so the print time that gets recorded comes from the service
            // side. Whether a print date already exists (see m_strGetFirstPrintDate) is not
            // checked here.
            lngRes = objServ.m_lngUpdateFirstPrintDate(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID);
            objServ = null;
            return lngRes;
        }
        /// <summary>
        /// 执行保存
        /// </summary>
        /// <param name="p_objCollection"></param>
        /// <returns></returns>
        public long m_lngDoSave(clsInHjalririaMainRecord_Collection p_objCollection, Boolean p_blnIsAddNew)
        {
            Inf_clsInHjalririaMainRecordServ_Modify objServ = null;
            // The proxy is created outside the try block, so a failure in
            // clsServiceProxyFactory.Create is not caught by the handler below.
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = 0;
            try
            {
                // The same collection goes to either call. p_blnIsAddNew alone decides between
                // inserting a new record and updating an existing one, so passing the wrong flag
                // for a record sends it down the other path.
                if (p_blnIsAddNew)
                {
                    lngRes = objServ.m_lngAddNew(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objCollection);
                }
                else
                {
                    lngRes = objServ.m_lngModify(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_objCollection);
                }
            }
            catch (Exception objException)
            {
                // The exception text is shown to the user and lngRes keeps its initial 0. The
                // caller therefore gets 0, not an exception, and has to treat 0 as an unsaved
                // record.
                clsEmrPublicMethod.ShowInformationMessageBox(objException.Message);
            }
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定首次病程记录的拟制日期
        /// 用于编辑打开时后台比较日期是否被修改过
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public long m_lngGetOpenDateInfo(string p_strRegisterID, out string p_strOpenDate)
        {
            // The out value is assigned before the guard because C# requires every out parameter
            // to be set on every return path, including the early -1.
            p_strOpenDate = null;
            // Only null and "" are rejected. A whitespace-only register ID passes the guard and
            // reaches the service.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The out parameter is passed on as ref, so the service starts from the null set above
            // and replaces it only if it finds a date.
            lngRes = objServ.m_lngGetOpenDateInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, ref p_strOpenDate);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定首次病程记录的基本信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objMain"></param>
        /// <returns></returns>
        public long m_lngGetMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            // Both the register ID and the open-date string are required. Together they pick one
            // record of a patient, so either one being missing returns -1 with p_objMain still
            // null.
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The open date travels as a string, in whatever format the caller got it, usually the
            // value from m_lngGetOpenDateInfo.
            lngRes = objServ.m_lngGetMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定已删除首次病程记录的基本信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objMain"></param>
        /// <returns></returns>
        public long m_lngGetDeletedMainInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Main p_objMain)
        {
            // This mirrors m_lngGetMainInfo but calls the deleted-record query, so the guards and
            // the -1 behaviour are the same.
            p_objMain = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The same key pair (register ID and open date) selects a record that has been marked
            // deleted, for example by m_lngDeleteRecord.
            lngRes = objServ.m_lngGetDeletedMainInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objMain);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定首次病程的本次病史及治疗经过信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        public long m_lngGetContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            // The content reader keeps the same two-key guard. m_lngGetAllInfo calls it second,
            // after the main info has already passed the same checks.
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // p_objContent starts null and is filled only through the ref argument by the service.
            lngRes = objServ.m_lngGetContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定已删除首次病程的本次病史及治疗经过信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objContent"></param>
        /// <returns></returns>
        public long m_lngGetDeletedContentInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Content p_objContent)
        {
            // Deleted-record counterpart of m_lngGetContentInfo, with identical guards.
            p_objContent = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetDeletedContentInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objContent);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定首次病程的手术信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            // The operation array stays null when a guard returns -1. Callers should not expect an
            // empty array in that case.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The local method name says Arr while the service method says Info. Both refer to the
            // same operation rows for this record.
            lngRes = objServ.m_lngGetOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定已删除首次病程的手术信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetDeletedOperationArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Operation[] p_objDataArr)
        {
            // Deleted-record counterpart of m_lngGetOperationArr, with identical guards.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetDeletedOperationInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定首次病程的新生儿信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            // The baby array follows the same null-then-guard pattern as the operation array.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // m_lngGetAllInfo calls this fifth, so a failure here also throws away the main,
            // content, diagnosis and operation data already loaded.
            lngRes = objServ.m_lngGetBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定已删除首次病程的新生儿信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetDeletedBabyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Baby[] p_objDataArr)
        {
            // Deleted-record counterpart of m_lngGetBabyArr.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetDeletedBabyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定首次病程的化疗信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            // The chemotherapy reader is called last by m_lngGetAllInfo, and its result becomes
            // that method's return value.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得指定患者已删除的某次首次病程的化疗信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetDeletedChemotherapyArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr)
        {
            // Deleted-record counterpart of m_lngGetChemotherapyArr, with identical guards.
            p_objDataArr = null;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetDeletedChemotherapyInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            objServ = null;
            return lngRes;
        }


        /// <summary>
        /// 获得指定患者指定首次病程的诊断信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {

            // Unlike the other part readers, the diagnosis readers have no empty-ID guard, so null
            // or empty keys reach the service. Inside m_lngGetAllInfo the main-info guard has
            // already rejected such keys.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            try
            {
                // The call is wrapped in try. If it throws, lngRes stays 0 and no message is
                // shown, so the caller only sees a result below 1.
                lngRes = objServ.m_lngGetDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception objException)
            {
                string strException = objException.Message;
            }
            objServ = null;

            return lngRes;
        }

        /// <summary>
        /// 获得指定患者指定已删除的某次首次病程的诊断信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objDataArr"></param>
        /// <returns></returns>
        public long m_lngGetDeleteDiagnosisArr(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Diagnosis[] p_objDataArr)
        {

            // Deleted-record diagnosis reader, built the same way as m_lngGetDiagnosisArr: no
            // guards, and exceptions are caught.
            p_objDataArr = null;
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            try
            {
                // An exception here also leaves lngRes at 0, which callers treat like any other
                // failure.
                lngRes = objServ.m_lngGetDeleteDiagnosisInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, ref p_objDataArr);
            }
            catch (Exception objException)
            {
                string strException = objException.Message;
            }
            objServ = null;

            return lngRes;
        }

        /// <summary>
        /// 手术列表麻醉方式对话框中自动补齐功能
        /// 执行“麻醉方式”带输入的模糊查询
        /// 仅从首次病程的下拉检索框中录入。
        /// 在结构化手术记录的文本框、结构化手术记录的麻醉方法从字表拿原文。
        /// </summary>
        /// <param name="p_strInput"></param>
        /// <param name="p_objAnaesthesiaModeInOperation"></param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaModeLikeID(string p_strInput, out clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation)
        {
            // The typed text is passed unchanged for the fuzzy match. An empty or null p_strInput
            // is not filtered here, so what it matches is up to the service.
            p_objAnaesthesiaModeInOperation = null;
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetAnaesthesiaModeLikeID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strInput, ref p_objAnaesthesiaModeInOperation);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 根据注册号获得首次病程记录的行数
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_intRows"></param>
        /// <returns></returns>
        public long m_lngGetCreateDateCount(string p_strRegisterID, out int p_intRows)
        {
            // p_intRows is 0 whenever the guard returns -1, so a rejected call reads as zero rows
            // plus a failure code.
            p_intRows = 0;
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The count arrives through ref. The result code and the row count are separate, so a
            // success code with 0 rows means there is no record yet.
            lngRes = objServ.m_lngGetCreateDateCount(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, ref  p_intRows);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取指定患者指定首次病程标记为最后修改时间和操作员
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <returns></returns>
        public long m_lngGetLastModifyDateAndUser(string m_strRegisterID, string p_strOpenDate, out string p_strLastModifyDate, out string p_strLastModifyUserID)
        {
            // Both out values are cleared before the guard so that the early return still assigns
            // them.
            p_strLastModifyDate = null;
            p_strLastModifyUserID = null;

            // Only the register ID is checked. p_strOpenDate is passed on even when null or empty.
            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;//与病历ID不匹配
            }

            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            lngRes = objServ.m_lngGetLastModifyDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, p_strOpenDate, ref  p_strLastModifyDate, ref  p_strLastModifyUserID);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获得已删除的病历的最后修改时间和操作员
        /// </summary>
        /// <param name="m_strRegisterID"></param>
        /// <param name="p_strDeactivedDate"></param>
        /// <param name="p_strDeactivedUserID"></param>
        /// <returns></returns>
        public long m_lngGetDeactivedDateAndUser(string m_strRegisterID, out string p_strDeactivedDate, out string p_strDeactivedUserID)
        {
            // The deactivation date and user start out null and stay null when the guard rejects
            // the call.
            p_strDeactivedDate = null;
            p_strDeactivedUserID = null;

            if (m_strRegisterID == null || m_strRegisterID == "")
            {
                return -1;//与病历ID不匹配
            }

            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // Only the register ID is sent, with no open date, so the service picks the deleted
            // record from that ID alone.
            lngRes = objServ.m_lngGetDeactivedDateAndUser(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, m_strRegisterID, ref  p_strDeactivedDate, ref  p_strDeactivedUserID);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 将记录标记为已删除状态，并记录删除时间
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_strOperatorID"></param>
        /// <returns></returns>
        public long m_lngDeleteRecord(string p_strRegisterID, string p_strOpenDate, string p_strOperatorID)
        {
            // There are no out parameters here, so the guards simply return -1 before any proxy is
            // created.
            if (p_strRegisterID == null || p_strRegisterID == "")
            {
                return -1;
            }
            if (p_strOpenDate == null || p_strOpenDate == "")
            {
                return -1;
            }
            Inf_clsInHjalririaMainRecordServ_Modify objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = 0;
            // p_strOperatorID is not checked and goes to the service as given, together with the
            // register ID and open-date key.
            lngRes = objServ.m_lngDeleteRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, objPrincipal, p_strRegisterID, p_strOpenDate, p_strOperatorID);
            objServ = null;
            return lngRes;
        }

        #region   通用地名
        /// <summary>
        /// 添加地名时控制重复
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strParentID"></param>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public long m_lngAddDistrict(string p_strDistrict, string p_strParentID, string p_strType)
        {
            Inf_clsInHjalririaMainRecordServ_Modify objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = 0;
            // The district calls pass the hjalriria ID but no objPrincipal.
            lngRes = objServ.m_lngAddDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strParentID, p_strType);
            // -31 is the only result code this method reacts to locally. After the duplicate-name
            // message it is still returned, so the caller also sees the failure.
            if (lngRes == -31)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("该地名已存在！");
            }
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 修改地名时控制重复
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strID"></param>
        /// <returns></returns>
        public long m_lngModifyDistrict(string p_strDistrict, string p_strID)
        {
            Inf_clsInHjalririaMainRecordServ_Modify objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = 0;
            // This method shows no message for any result code. Duplicate handling for renames is
            // left to whatever the caller does with lngRes.
            lngRes = objServ.m_lngModifyDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strID);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 获取地名
        /// </summary>
        /// <param name="p_strParentID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDistrict(string p_strParentID, ref DataTable dtResult)
        {
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // dtResult is passed by ref, so the caller's table may be replaced by the one the
            // service returns, not filled in place.
            lngRes = objServ.m_lngGetDistrict(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strParentID, ref dtResult);
            objServ = null;
            return lngRes;
        }

        /// <summary>
        /// 通过名称、类型和父级ID获取ID
        /// </summary>
        /// <param name="p_strDistrict"></param>
        /// <param name="p_strType"></param>
        /// <param name="p_strParentID">若为医院，传入医院ID</param>
        /// <param name="p_strDisID"></param>
        /// <returns></returns>
        public long m_lngGetIDByName(string p_strDistrict, string p_strType, string p_strParentID, out string p_strDisID)
        {
            // The ID starts as an empty string, not null. When no match is set by the service,
            // callers get "" back.
            p_strDisID = "";
            Inf_clsInHjalririaMainRecordServ objServ = null;
            objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            long lngRes = 0;
            // The local name m_lngGetIDByName maps to the service's m_lngGetDisIDByName. The type
            // and parent ID narrow the name lookup, as the p_strParentID note says for hospitals.
            lngRes = objServ.m_lngGetDisIDByName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDistrict, p_strType, p_strParentID, ref  p_strDisID);
            objServ = null;
            return lngRes;
        }
        #endregion

        /// <summary>
        /// 获取指定患者指定首次病程的所有信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strOpenDate"></param>
        /// <param name="p_objCollection"></param>
        /// <returns></returns>
        public long m_lngGetAllInfo(string p_strRegisterID, string p_strOpenDate, out clsInHjalririaMainRecord_Collection p_objCollection)
        {
            // The collection is created first so that each part reader can write straight into its
            // fields through out.
            p_objCollection = new clsInHjalririaMainRecord_Collection();
            long lngRes = 0;
            //基本信息
            lngRes = m_lngGetMainInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objMain);
            // Each step stops the chain at the first result below 1. The partly filled collection
            // is dropped and -1 is returned, whatever code the failing reader gave. For example,
            // if the operation read returns 0, the main, content and diagnosis data already loaded
            // are discarded.
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            //诊疗经过
            lngRes = m_lngGetContentInfo(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objContent);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            //诊断
            lngRes = m_lngGetDiagnosisArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objDiagnosisArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            //手术
            lngRes = m_lngGetOperationArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objOperationArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            //新生儿
            lngRes = m_lngGetBabyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objBabyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            //化疗
            lngRes = m_lngGetChemotherapyArr(p_strRegisterID, p_strOpenDate, out p_objCollection.m_objChemotherapyArr);
            if (lngRes < 1)
            {
                p_objCollection = null;
                return -1;
            }
            // lngRes here is the chemotherapy reader's result, which is at least 1 at this point.
            // It is returned as the overall success value.
            return lngRes;
        }

        /// <summary>
        /// 设置首次病程打印信息
        /// </summary>
        /// <param name="p_objPatient"></param>
        /// <param name="p_objPrintInfo"></param>
        internal void m_mthSetPrintInfo(clsEmrPatient_VO p_objPatient, DateTime p_dtmOpenDate, ref clsPrintInfo_InHjalririaMainRecord p_objPrintInfo)
        {

            #region 基本信息
            // Every field is guarded by a null check and falls back to "". A non-null patient has
            // to be a clsEmrInBedPatient_VO, otherwise the cast throws InvalidCastException.
            p_objPrintInfo.m_strInPatentID = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strHISInPatientID : "";
            // Name, department and area are read from the base clsEmrPatient_VO with no cast, so
            // they work for any patient type.
            p_objPrintInfo.m_strPatientName = p_objPatient != null ? p_objPatient.m_strLASTNAME_VCHR : "";
            p_objPrintInfo.m_strSex = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strSEX_CHR : "";
            p_objPrintInfo.m_strAge = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strAGELONG_CHR : "";
            p_objPrintInfo.m_strBedName = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strCODE_CHR : "";
            p_objPrintInfo.m_strDeptName = p_objPatient != null ? (p_objPatient).m_strDeptName : "";
            p_objPrintInfo.m_strAreaName = p_objPatient != null ? p_objPatient.m_strAreaName : "";
            // With no patient, both date fields get DateTime.MinValue, the same value that means
            // "not set" for the open date below.
            p_objPrintInfo.m_dtmInPatientDate = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate : DateTime.MinValue;
            p_objPrintInfo.m_strHISInPatientID = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_strHISInPatientID : "";
            p_objPrintInfo.m_dtmHISInPatientDate = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_dtmHISInDate : DateTime.MinValue;
            #endregion

            #region 首次病程拟制日期

            // A MinValue argument means the caller has no open date, so it is looked up from the
            // service by the patient's register ID.
            if (p_dtmOpenDate == DateTime.MinValue)
            {
                string strDate = null;
                // Here the patient is cast to clsEmrPatientBaseInfo_VO for the register ID. With a
                // null patient, null is passed, m_lngGetOpenDateInfo returns -1, and the method
                // exits before m_dtmOpenDate and m_strTimes are set.
                if (m_lngGetOpenDateInfo(p_objPatient != null ? ((clsEmrPatientBaseInfo_VO)p_objPatient).m_strREGISTERID_CHR : null, out strDate) < 1)
                {
                    return;
                }
                // A successful lookup can still return no date. That case is stored as MinValue,
                // not parsed.
                if (strDate == null || strDate == "")
                {
                    p_objPrintInfo.m_dtmOpenDate = DateTime.MinValue;
                }
                else
                {
                    // DateTime.Parse uses the current culture and throws FormatException if the
                    // service string cannot be parsed. Nothing here catches it.
                    p_objPrintInfo.m_dtmOpenDate = DateTime.Parse(strDate);
                }
            }
            else
            {
                // A real date supplied by the caller is used as it is, with no remote call.
                p_objPrintInfo.m_dtmOpenDate = p_dtmOpenDate;
            }
            #endregion

            #region 住院次数
            // The admission count is turned into text. With no patient the field becomes
            // string.Empty.
            p_objPrintInfo.m_strTimes = p_objPatient != null ? ((clsEmrInBedPatient_VO)p_objPatient).m_intINPATIENTCOUNT_INT.ToString() : string.Empty;
            #endregion
        }


        /// <summary>
        /// 获得首次病程住院转科实例
        /// </summary>
        /// <param name="p_strRegisterID">注册号</param>
        /// <param name="p_objDeptInstance">转科实例</param>
        /// <returns></returns>
        public long m_lngGetInHjalririaMainTransDeptInstance(string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance)
        {
            long lngRes = 0;
            // This call passes neither objPrincipal nor any guard. p_strRegisterID goes through
            // unchecked, and the out instance comes straight from the service.
            Inf_clsInHjalririaMainRecordServ objSrvc = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
            lngRes = objSrvc.m_lngGetInHjalririaMainTransDeptInstance(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objDeptInstance);
            return lngRes;
        }

        /// <summary>
        /// 修改病人信息
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objPeopleInfo"></param>
        /// <returns></returns>
        public long m_lngSavePatientInfo(string p_strPatientID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo)
        {
            long lngRes = 0;
            // There are two separate remote updates: first the base patient row, then the register
            // detail. If the base update fails its result is returned and the register detail is
            // not updated.
            Inf_clsInHjalririaMainRecordServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            // The base patient row is keyed by p_strPatientID. The register-detail step below is
            // keyed by p_strRegisterID instead.
            lngRes = objServ.m_lngUpdateToBsePatient(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strPatientID, p_objPeopleInfo);
            if (lngRes < 1)
            {
                return lngRes;
            }
            // The cp hjalriria uses its own register-detail update.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.cp)
            {
                // The cp update receives the same patient object as the default path and returns
                // its result in the same way.
                lngRes = objServ.m_lngUpdateToRegisterDetail_CP(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            else
            {
                // For every hospital enum value other than cp, the standard register-detail update
                // is used.
                lngRes = objServ.m_lngUpdateToRegisterDetail(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_objPeopleInfo);
            }
            return lngRes;
        }

        /// <summary>
        /// 获得ICD诊断代码
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetICDDiagnosisCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            // Dictionary tables come from a separate service, Inf_clsDictFromBAServ. The second
            // argument is null at all three dictionary calls, not objPrincipal.
            Inf_clsDictFromBAServ objSrvc = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            lngRes = objSrvc.m_lngGetICDDiagnosisCode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 麻醉方式
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetAnaesthesiaMode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ objSrvc = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // Unlike m_lngGetAnaesthesiaModeLikeID, which filters by typed input, this returns the
            // whole anaesthesia-mode table.
            lngRes = objSrvc.m_lngGetAnaesthesiaMode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }
        /// <summary>
        /// 手术编码字典
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOprationCode(out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            Inf_clsDictFromBAServ objSrvc = clsServiceProxyFactory.Create<Inf_clsDictFromBAServ>();
            // The full operation-code dictionary is returned through the same null-then-ref
            // pattern as the other dictionary readers.
            lngRes = objSrvc.m_lngGetOprationCode(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, ref p_dtbResult);
            return lngRes;
        }

        /// <summary>
        /// 提交到病历库
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtmOpenDate"></param>
        /// <returns></returns>
        public long m_lngCommitToRecord(string p_strRegisterID, DateTime p_dtmOpenDate)
        {
            // The open date is sent as a DateTime here, while the record readers above take it as
            // a string.
            Inf_clsInHjalririaMainRecordServ_Modify objServ = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ_Modify>();
            long lngRes = objServ.m_lngCommitRecord(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_dtmOpenDate);
            objServ = null;
            return lngRes;
        }

        public long m_lngGetCHRCATE(string p_strRegisterID, string p_strPatientID, out clsInHjalririaMainCharge[] p_objRecordArr)
        {
            long lngRes = 0;
            p_objRecordArr = null;
            // The interface DLL is loaded by path from the application's startup folder. If the
            // file is missing, Assembly.LoadFrom throws and nothing here catches it.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Ipd.Interface.dll");
            // The type is created by name and called through dynamic, so a wrong type name or
            // method signature shows up only at run time, when the call is bound.
            dynamic objSynchronousServ = objAssembly.CreateInstance("jalmeDor.Ipd.Interface.clsBIHOrderInterface");
            // The charge sync runs first. Its result decides whether the charge query runs at all.
            lngRes = objSynchronousServ.m_lngSynchronizeCalcHisCharge(p_strRegisterID, p_strPatientID);
            // Only a positive sync result leads to the query. Otherwise the sync result is
            // returned as it is and p_objRecordArr stays null. For example, a sync that returns 0
            // makes the method return 0 with no records.
            if (lngRes > 0)
            {

                // Only the register ID is sent to the query. p_strPatientID is used only by the
                // sync call above.
                Inf_clsInHjalririaMainRecordServ objSrvc = clsServiceProxyFactory.Create<Inf_clsInHjalririaMainRecordServ>();
                // The gc hjalriria reads charges through the _OLD query. Every other hjalriria uses
                // the current one.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.gc)
                {
                    lngRes = objSrvc.m_lngGetCHRCATE_OLD(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
                }
                else
                {
                    lngRes = objSrvc.m_lngGetCHRCATE(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, p_strRegisterID, ref p_objRecordArr);
                }

            }

            return lngRes;
        }

        /// <summary>
        /// 获取过敏信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_objAllergicArr"></param>
        /// <returns></returns>
        public long m_lngGetAllergicInfo(string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr)
        {
            // Allergy data comes from the shared middle-tier service, not from the first-course
            // record service.
            jalmeDor.Emr.IWcf.Inf_clsPublicMiddleTier objSrvc = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            // The out array comes straight from the service call, and no guard is applied to
            // p_strRegisterID.
            long lngRes = objSrvc.m_lngGetAllergicInfo(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                p_strRegisterID, out p_objAllergicArr);
            objSrvc = null;
            return lngRes;
        }


        /// <summary>
        /// 获取了关联目录表
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetRelationPayTypeList(out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            // As in m_lngGetCHRCATE, the DLL is loaded from the startup folder and the domain
            // class is created by name and bound late.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            dynamic objSynchronousServ = objAssembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousPayTypeDomain");
            // The out table is passed through the dynamic call. Its content and the result code
            // come entirely from the loaded class.
            lngRes = objSynchronousServ.m_lngGetRelationPayTypeList(out p_dtbResult);
            return lngRes;
        }


        /// <summary>
        /// 获取职业
        /// </summary>
        /// <param name="p_dtbValue"></param>
        /// <returns></returns>
        public long m_lngGetOccupationDict(out DataTable p_dtbValue)
        {
            p_dtbValue = null;
            long lngRes = 0;
            // The occupation dictionary uses the middle-tier service and a ref table that starts
            // as null.
            jalmeDor.Emr.IWcf.Inf_clsPublicMiddleTier objSrvc = clsServiceProxyFactory.Create<Inf_clsPublicMiddleTier>();
            lngRes = objSrvc.m_lngGetOccupationDict(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_dtbValue);
            return lngRes;
        }

        /// <summary>
        /// 获取科室关联表
        /// </summary>
        /// <param name="p_dtbDict"></param>
        /// <returns></returns>
        public long m_lngDeptRelationDict(out DataTable p_dtbDict)
        {
            p_dtbDict = null;
            long lngRes = 0;
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\Rms.Sync.Gui.dll");
            // The same sync DLL as for pay types, but a different domain class, so both methods
            // depend on Rms.Sync.Gui.dll being present at run time.
            dynamic objSynchronousServ = objAssembly.CreateInstance("jalmeDor.Rms.Sync.Gui.clsEMR_SynchronousDeptDomain");
            // The result code and the department relation table come back from the late-bound call
            // unchanged.
            lngRes = objSynchronousServ.m_lngDeptRelationDict(out p_dtbDict);
            return lngRes;
        }

    }
}
