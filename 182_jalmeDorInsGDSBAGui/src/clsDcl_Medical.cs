using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.GDSBA.Gui
{
    /// <summary>
    /// 病案字典对照与病案上传的中间层访问类: 每个方法新建 Inf_clsInsGDSBA_Query / Inf_clsInsGDSBA_Update 的代理,
    /// 带上当前医院ID调用一次, 异常写日志后返回 -1(out 参数为空表).
    /// </summary>
    public class clsDcl_Medical : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_Medical()
        {
        }

        private string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria == null ? string.Empty : clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        private string m_strEmpID
        {
            get { return clsGlobalValueTool.m_ObjGlobalEmployee == null ? string.Empty : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR; }
        }

        private void m_mthLog(string p_strMethod, Exception ex)
        {
            new clsLogText().LogError("连接中间件(Ins.GDSBA.Svc." + p_strMethod + ")操作异常，" + ex.ToString());
        }

        #region 查询
        /// <summary>
        /// 病案分类
        /// </summary>
        public long m_lngGetCaseName(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetCaseName(m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetCaseName", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 医保病案字典
        /// </summary>
        public long m_lngGetMedicalRecordAllBASYdic(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetMedicalRecordAllBASYdic(m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetMedicalRecordAllBASYdic", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 文书名称
        /// </summary>
        public long m_lngGetEmrName(string p_strCaseType, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetEmrName(p_strCaseType, m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetEmrName", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 文书元素
        /// </summary>
        public long m_lngMedicalRecordInfo(string p_strCaseId, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngMedicalRecordInfo(p_strCaseId, m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngMedicalRecordInfo", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 科室
        /// </summary>
        public long m_lngGetDept(out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetDept(m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetDept", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 病案上传列表
        /// </summary>
        public long m_lngGetMedicalRecordUploadList(string p_strCaseId, string p_strDeptId, string p_strStart, string p_strEnd, string p_strInpatientId, string p_strStatus, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetMedicalRecordUploadList(p_strCaseId, p_strDeptId, p_strStart, p_strEnd, p_strInpatientId, p_strStatus, m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetMedicalRecordUploadList", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        /// <summary>
        /// 病案表上传数据
        /// </summary>
        public long m_lngGetHISBAData(string p_strTableName, string p_strCaseId, string[] p_strRegisterIdArr, out DataTable p_dtbResult)
        {
            long lngRes = -1;
            p_dtbResult = new DataTable();
            try
            {
                Inf_clsInsGDSBA_Query objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Query>();
                lngRes = objSvc.m_lngGetHISBAData(p_strTableName, p_strCaseId, p_strRegisterIdArr, m_strHjalririaID, out p_dtbResult);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngGetHISBAData", ex);
            }
            if (p_dtbResult == null) p_dtbResult = new DataTable();
            return lngRes;
        }

        #endregion

        #region 更新
        /// <summary>
        /// 保存医保病案与元素对照
        /// </summary>
        public long m_lngSaveCorrespondingItem(string p_strCode, string p_strElementId)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngSaveCorrespondingItem(p_strCode, p_strElementId, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveCorrespondingItem", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 按文书保存对照
        /// </summary>
        public long m_lngSaveCorrespondingItemPub(string p_strCaseId, string p_strCode, string p_strElementId, int p_intType)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngSaveCorrespondingItemPub(p_strCaseId, p_strCode, p_strElementId, p_intType, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveCorrespondingItemPub", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 取消对照
        /// </summary>
        public long m_lngCancelCorrespondingItem(string p_strCode)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngCancelCorrespondingItem(p_strCode, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngCancelCorrespondingItem", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 按文书取消对照
        /// </summary>
        public long m_lngCancelCorrespondingItemPub(string p_strCaseId, string p_strCode)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngCancelCorrespondingItemPub(p_strCaseId, p_strCode, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngCancelCorrespondingItemPub", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 新增医保病案项目
        /// </summary>
        public long m_lngSaveElement(string p_strCaseId, string p_strCode, string p_strName)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngSaveElement(p_strCaseId, p_strCode, p_strName, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveElement", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 修改医保病案项目
        /// </summary>
        public long m_lngModifyElement(string p_strCaseId, string p_strCode, string p_strName, string p_strOldCode)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngModifyElement(p_strCaseId, p_strCode, p_strName, p_strOldCode, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngModifyElement", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 删除医保病案项目
        /// </summary>
        public long m_lngDeleteElement(string p_strCaseId, string p_strCode)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngDeleteElement(p_strCaseId, p_strCode, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngDeleteElement", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 记上已上传
        /// </summary>
        public long m_lngSaveUploadFlag(string p_strCaseId, string p_strTableName, List<string> p_lstRegisterId, List<string> p_lstZyh)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngSaveUploadFlag(p_strCaseId, p_strTableName, p_lstRegisterId.ToArray(), p_lstZyh.ToArray(), m_strEmpID, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngSaveUploadFlag", ex);
            }
            return lngRes;
        }

        /// <summary>
        /// 撤销上传
        /// </summary>
        public long m_lngCancelUpload(string p_strCaseId, List<string> p_lstRegisterId, bool p_blnCancelEmrCase)
        {
            long lngRes = -1;
            try
            {
                Inf_clsInsGDSBA_Update objSvc = clsServiceProxyFactory.Create<Inf_clsInsGDSBA_Update>();
                lngRes = objSvc.m_lngCancelUpload(p_strCaseId, p_lstRegisterId.ToArray(), p_blnCancelEmrCase, m_strEmpID, m_strHjalririaID);
            }
            catch (Exception ex)
            {
                m_mthLog("m_lngCancelUpload", ex);
            }
            return lngRes;
        }

        #endregion
    }
}
