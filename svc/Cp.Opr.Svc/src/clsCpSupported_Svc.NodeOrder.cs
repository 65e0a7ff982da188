using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Cp.Opr.Svc
{
    /// <summary>
    /// 生成节点医嘱(088 frmNodeOrderGenerate / clsCtl_NodeOrderGenerate): 阶段的医嘱模板(t_cp_order)及其收费项目,
    /// 医嘱类别、频率、用法、药房设置(交住院医生站的 217 Ipd.Base.Svc / Ipd.Doctor.Svc)
    /// </summary>
    public partial class clsCpSupported_Svc
    {
        /// <summary>
        /// 路径阶段的医嘱模板, 各列同医嘱组套明细: 医嘱字典、收费项目(规格、单位、价格、收费标志)、药品管理级别、频率、用法、样本、部位、医嘱分类
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCpDetailByCpNode(string p_strCpId, int intCpNode, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService().m_lngGetOrderCpDetailByCpNode(null, p_strCpId, intCpNode, out dtbResult, m_bltemp, p_intMulitInput, p_strHjalririaID);
        }

        /// <summary>
        /// 医嘱类别(intIncluded: 0 全部, 1 只取 OrderCateID 中的, 2 除 OrderCateID 外的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderCateVO(List<string> OrderCateID, int intIncluded, out clsT_aid_bih_ordercate_VO[] p_objVOArr, string p_strHjalririaID)
        {
            // 217 的共享属性缓存(m_lngGetOrderCateVOArrBySPM)在本机的中间层不可用, 直接读医嘱类别表
            Dictionary<string, clsT_aid_bih_ordercate_VO> dicCate;
            long lngRes = new jalmeDor.Ipd.Base.Svc.clsBIHSPM_Svc().m_lngGetOrderCateVOArr(null, out dicCate, p_strHjalririaID);
            List<clsT_aid_bih_ordercate_VO> lstCate = new List<clsT_aid_bih_ordercate_VO>();
            if (dicCate != null)
            {
                foreach (KeyValuePair<string, clsT_aid_bih_ordercate_VO> kv in dicCate)
                {
                    if (intIncluded == 0 || (intIncluded == 1) == OrderCateID.Contains(kv.Key))
                    {
                        lstCate.Add(kv.Value);
                    }
                }
            }
            p_objVOArr = lstCate.ToArray();
            return lngRes;
        }

        /// <summary>
        /// 一条模板医嘱的收费项目: 医嘱字典的主收费项目(0 主项目, 数量为领量)及附加收费项目(1 辅助项目, t_aid_bih_orderdic_charge)
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeListByGroupDetail(clsBIHOrder order, out ArrayList m_arrChargeList, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService().m_lngGetChargeListByGroupDetail(null, order, out m_arrChargeList, p_strHjalririaID);
        }

        /// <summary>
        /// 频率(同住院医嘱录入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeFreq(string strCode, out clsAIDRecipeFreq[] arrFreq, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetRecipeFreq(null, strCode, out arrFreq, p_strHjalririaID);
        }

        /// <summary>
        /// 用法(同住院医嘱录入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetUsageType(string p_strFindString, out clsBSEUsageType[] p_objResultArr, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetUsageType(null, p_strFindString, out p_objResultArr, p_strHjalririaID);
        }

        /// <summary>
        /// 用户的药房设置
        /// </summary>
        [AutoComplete]
        public long m_lngGetUserSetting(string p_strEmpID, out clsStorageUserSettingVO p_objUserSetting, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetUserSetting(null, p_strEmpID, out p_objUserSetting, p_strHjalririaID);
        }

        /// <summary>
        /// 住院医嘱可用药房配置(各病区通用的)
        /// </summary>
        [AutoComplete]
        public long m_lngGetSysStorageConfig(out Dictionary<int, List<string>> p_dtnConfig, out Dictionary<string, string> p_dtnStorageName, out Dictionary<string, int> p_dtnStorageDefTypes, out Dictionary<string, string> p_dtnStorageDefDept, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsBIHOrderServiceNoTransation_Svc().m_lngGetSysStorageConfig(null, out p_dtnConfig, out p_dtnStorageName, out p_dtnStorageDefTypes, out p_dtnStorageDefDept);
        }

        /// <summary>
        /// 长期/临时医嘱默认用法(参数 strLong / strTemp)
        /// </summary>
        [AutoComplete]
        public long m_lngGetIVDdefUsage(string strLong, string strTemp, out List<string> m_glsLongUsage, out List<string> m_glsTempUsage, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Doctor.Svc.clsOrderExec_Supported_Svc().m_lngGetIVDdefUsage(null, strLong, strTemp, out m_glsLongUsage, out m_glsTempUsage, p_strHjalririaID);
        }
    }
}
