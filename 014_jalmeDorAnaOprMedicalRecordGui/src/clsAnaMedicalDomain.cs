/*
 * Client-side gateway for anaesthesia medical record calls. Writes, outpatient records and
 * analgesia entries go to Inf_clsAnaMedicalRecordSvc, while lookups of applications, records,
 * employees, reports and admission dates go to Inf_clsAnaMedicalRecordQuerySvc. The class holds no
 * fields, so the only state its methods share is the global hjalriria object that every call
 * reads. Each method builds its own proxy, forwards its arguments with that ID appended, and hands
 * back the service's long result, while out and ref values come straight from the service call. No
 * method depends on another having run first.
 */
using System;
using jalmeDor.Base.ObjectGenerator;

using jalmeDor.Ana.ValueObject;
using System.Data;
using jalmeDor.Ana.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
    class clsAnaMedicalDomain
    {
        /// <summary>
        /// The hjalriria ID is read from the global hjalriria object at call time, so that object
        /// must be set before any method here runs. The service's result code is returned
        /// unchanged, and exceptions from proxy creation or the call reach the caller.
        /// </summary>
        public long m_lngAddNewRecord(clsRecordContentBase p_objRecordContent)
        {
            // The 0 is always replaced by the service result below; if the proxy or the call
            // throws, the method exits without returning it.
            long lngRes = 0;
            // A new proxy is created for every call, and none is kept between calls in this class.
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            lngRes = objSvc.m_lngAddNewRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            return lngRes;
        }

        /// <summary>
        /// Same flow as m_lngAddNewRecord but sent to the service's outpatient add method. The same
        /// clsRecordContentBase type carries the content, so the caller picks the route by method,
        /// not by payload type.
        /// </summary>
        public long m_lngAddOutpatientRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            lngRes = objSvc.m_lngAddOutpatientRecord(p_objRecordContent,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngDeleteRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            lngRes = objSvc.m_lngDeleteRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngModifyRecord(clsRecordContentBase p_objRecordContent)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            lngRes = objSvc.m_lngModifyRecord(p_objRecordContent, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #region 麻醉镇痛记录
        /// <summary>
        /// With ref, the callee can reassign the caller's variable, so after the call p_objAsaVO
        /// holds whatever object the service call left there. Any other reference the caller kept
        /// to the original may no longer be the same object.
        /// </summary>
        public long m_lngAddanalgesiInfo(ref clsAnaMedicalRecord p_objAsaVO)
        {
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            return objSvc.m_lngAddanalgesiInfo(ref p_objAsaVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Unlike the add, this takes the record by value, so the service call cannot swap the
        /// caller's object.
        /// </summary>
        public long m_lngUpdateanalgesiInfo(clsAnaMedicalRecord p_objAsaVO)
        {
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            return objSvc.m_lngUpdateanalgesiInfo(p_objAsaVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region 停止应用
        public long m_lngStopanalgesiInfo(clsAnaMedicalRecord p_objAsaVO)
        {
            Inf_clsAnaMedicalRecordSvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordSvc>();
            return objSvc.m_lngStopanalgesiInfo(p_objAsaVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion

        /// <summary>
        /// Takes no filter beyond the hjalriria ID, and it reads from the query service, not the
        /// write service used above.
        /// </summary>
        public long m_lngGetAllanalgesiInfo(out System.Data.DataTable p_dtResult)
        {
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            return objSvc.m_lngGetAllanalgesiInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        #endregion


        /// <summary>
        /// Both outs are assigned only by the service call; if it throws, the exception propagates
        /// before the caller can read them.
        /// </summary>
        public long m_lngQueryApplicationInfo(clsQueryApplication_VO p_objQueryVO, out clsAnaMedicalRecord p_objVOt, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            lngRes = objSvc.m_lngQueryApplicationInfo(p_objQueryVO, out p_objVOt, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// Forwards to the query service's m_lngQueryPreoperAnaInfo, so the record and its sign
        /// array keyed by p_intAnaID arrive together from one call.
        /// </summary>
        public long m_lngQueryMedicalInfo(int p_intAnaID, out clsAnaMedicalRecord p_objResult, out clsEmrSigns_VO[] p_objSignArr)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            lngRes = objSvc.m_lngQueryPreoperAnaInfo(p_intAnaID, out p_objResult, out p_objSignArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            lngRes = objSvc.m_lngGetAllEmployeeInfo(out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// The start and end dates pass through unchecked, and any rule on their order or range is
        /// left to the service.
        /// </summary>
        public long m_lngQueryAnaReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            lngRes =objSvc.m_lngQueryAnaReport(p_dtmStart,p_dtmEnd,out p_dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// This is the only method here keyed by a string; the patient ID goes through as given,
        /// including null or empty.
        /// </summary>
        public long  m_lngGetInPatintDate(string  p_strInPatientid,out DateTime p_dtDateTime)
        {
            Inf_clsAnaMedicalRecordQuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsAnaMedicalRecordQuerySvc>();
            return  objSvc.m_lngGetInPatintDate(p_strInPatientid, out p_dtDateTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
