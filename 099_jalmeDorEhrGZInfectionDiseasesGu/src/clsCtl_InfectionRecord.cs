using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ehr.GZInfectionDiseases.ValueObject;

namespace jalmeDor.Ehr.GZInfectionDiseases.Gui
{
    /*****************************************************************************
     * 类 名 称    : clsCtl_InfectionRecord
     * 功能说明    : 传染病报告卡(广州)窗口控制层: 省市区街道、传染病分类字典、病人信息、保存报卡;
     *               住院医生站(Ipd.Doctor frmBIHOrderInput)按名字创建它并调用 m_showInfectionRecord 打开报卡
     *****************************************************************************/
    public class clsCtl_InfectionRecord : clsController_Base
    {
        /// <summary>
        /// 窗体对象层
        /// </summary>
        private frmInfectionRecord m_objViewer;
        /// <summary>
        /// 中间件访问层
        /// </summary>
        private clsDcl_InfectionRecord m_objDomain;
        /// <summary>
        /// 本次打开的报卡已保存
        /// </summary>
        private bool m_blnSaved = false;

        public clsCtl_InfectionRecord()
        {
            m_objDomain = new clsDcl_InfectionRecord();
        }

        public override void Set_GUI_ApperanceEx(frmMDI_Ixdelio_lorbeTo frmMDI_Child_Base_in)
        {
            base.Set_GUI_ApperanceEx(frmMDI_Child_Base_in);
            m_objViewer = (frmInfectionRecord)frmMDI_Child_Base_in;
        }

        private string m_strHjalririaID
        {
            get { return clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR; }
        }

        #region 打开报卡
        /// <summary>
        /// 按就诊类型(1 门诊处方, 5 住院登记)打开传染病报告卡; p_intType: 1 已保存, 0 未保存
        /// </summary>
        public void m_showInfectionRecord(string p_strType, string p_strRegisterID, string p_strPatientID, List<jalmeDor.Opd.ValueObject.clsICD10_VO> p_lstICD10, string p_strHjalririaID, out int p_intType)
        {
            p_intType = 0;
            frmInfectionRecord frm = new frmInfectionRecord(p_strType, p_strRegisterID, p_strPatientID, p_lstICD10 ?? new List<jalmeDor.Opd.ValueObject.clsICD10_VO>(), p_strHjalririaID);
            frm.ShowDialog();
            clsCtl_InfectionRecord objCtl = frm.objController as clsCtl_InfectionRecord;
            if (objCtl != null && objCtl.m_blnSaved)
            {
                p_intType = 1;
            }
            frm.Dispose();
        }
        #endregion

        #region 省市区街道
        public long m_GetProvince(out DataTable p_dtbProvince)
        {
            return m_objDomain.m_GetAllProvince(out p_dtbProvince);
        }

        public string m_GetCity(string p_strProvinceID, out DataTable p_dtbCity)
        {
            return m_objDomain.m_lngGetAllCity(p_strProvinceID, out p_dtbCity).ToString();
        }

        public string m_GetArea(string p_strCityID, out DataTable p_dtbArea)
        {
            return m_objDomain.m_lngGetAllArea(p_strCityID, out p_dtbArea).ToString();
        }

        public string m_GetTown(string p_strCode, out DataTable p_dtbTown)
        {
            return m_objDomain.m_lngGetAllTowm(p_strCode, out p_dtbTown).ToString();
        }
        #endregion

        #region 传染病分类字典
        /// <summary>
        /// 传染病类别(第一级)
        /// </summary>
        public long m_GetInfectDictType(out DataTable p_dtbInfDictType)
        {
            return m_objDomain.m_GetInfectDictType(m_strHjalririaID, out p_dtbInfDictType);
        }

        /// <summary>
        /// 某一分类下的下一级
        /// </summary>
        public long m_GetInfectDictTpe_1(string p_strTypeCode, out DataTable p_dtbInfDictType)
        {
            return m_objDomain.m_GetInfectDictTpe_1(p_strTypeCode, m_strHjalririaID, out p_dtbInfDictType);
        }
        #endregion

        #region 病人信息
        /// <summary>
        /// 门诊: 按处方取病人信息
        /// </summary>
        public long m_GetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, string p_strPatientID, out clsInfectPatientInfo_VO p_objPatientInfo)
        {
            DataTable dtb = null;
            long lngRes = m_objDomain.m_GetRecipeInfo(p_strRecipeID, p_strHjalririaID, p_strPatientID, out dtb);
            p_objPatientInfo = m_objGetPatientInfo(dtb);
            return lngRes;
        }

        /// <summary>
        /// 住院: 按入院登记取病人信息
        /// </summary>
        public long m_GetRegisterInfo(string p_strRegisterID, string p_strHjalririaID, string p_strPatientID, out clsInfectPatientInfo_VO p_objPatientInfo)
        {
            DataTable dtb = null;
            long lngRes = m_objDomain.m_GetRegisterInfo(p_strRegisterID, p_strHjalririaID, p_strPatientID, out dtb);
            p_objPatientInfo = m_objGetPatientInfo(dtb);
            return lngRes;
        }

        /// <summary>
        /// 中间件返回的第一行 -> 病人信息; 无数据时返回空的 VO (病人ID为空, 界面不预填)
        /// </summary>
        private clsInfectPatientInfo_VO m_objGetPatientInfo(DataTable p_dtb)
        {
            clsInfectPatientInfo_VO objVO = new clsInfectPatientInfo_VO();
            if (p_dtb == null || p_dtb.Rows.Count == 0)
            {
                return objVO;
            }
            DataRow dr = p_dtb.Rows[0];
            objVO.m_strPatientId = dr["patientid_chr"].ToString();
            objVO.m_str_RegisterID = dr["registerid_chr"].ToString();
            objVO.m_strPatientName = dr["patientname_vchr"].ToString();
            objVO.m_strSex = dr["sex_chr"].ToString().Trim();
            objVO.m_strIDCard = dr["idcard_chr"].ToString();
            objVO.m_strBirthDay_Dat = dr["birth_dat"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["birth_dat"]).ToString("yyyy-MM-dd");
            objVO.m_strvisit_Dat = dr["visit_dat"] == DBNull.Value ? string.Empty : Convert.ToDateTime(dr["visit_dat"]).ToString("yyyy-MM-dd");
            objVO.m_strdiag_Dat = dr["diag_dat"] == DBNull.Value ? DateTime.Now.ToString("yyyy-MM-dd HH:mm") : Convert.ToDateTime(dr["diag_dat"]).ToString("yyyy-MM-dd HH:mm");
            objVO.m_strdiagdr = dr["diagdr_chr"].ToString();
            objVO.m_strDeptID = dr["deptid_chr"].ToString();
            objVO.m_strDeptName = dr["deptname_vchr"].ToString();
            return objVO;
        }
        #endregion

        #region 保存
        /// <summary>
        /// 保存报告卡: 已有报卡ID则修改, 否则新增; 返回 &gt;0 成功
        /// </summary>
        public long m_mthSaveInfectionReport()
        {
            clsInfectionReport_Vo objVO = null;
            m_objViewer.m_mthGetVOFromView(out objVO);
            long lngRes = 0;
            if (objVO.m_lngSeqId_int > 0)
            {
                lngRes = m_objDomain.m_UpdateInfectionReport(objVO, m_strHjalririaID);
            }
            else
            {
                long lngSeqId = 0;
                lngRes = m_objDomain.m_SaveInfectionReport(objVO, m_strHjalririaID, out lngSeqId);
            }
            if (lngRes > 0)
            {
                m_blnSaved = true;
            }
            return lngRes;
        }
        #endregion
    }
}
