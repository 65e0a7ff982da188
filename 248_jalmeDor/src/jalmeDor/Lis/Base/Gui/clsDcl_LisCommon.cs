/*
 * Gives the LIS GUI two lookups. Custom group information comes from a remote service through a
 * proxy that the service proxy factory builds on each call. A system parameter is read through the
 * global parameter tool and reduced to a found or not-found code.
 */
using System.IO;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Lis;
using jalmeDor.Lis.ValueObject;

using jalmeDor.Base;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;

using Lis.Base.Gui;


namespace jalmeDor.Lis.Base.Gui
{
    internal class clsDcl_LisCommon : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// 查询LIS自定义组信息
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objCustomGroupArr">自定义组信息</param>
        /// <returns>服务返回值</returns>
        internal long m_lngQueryLISCustomGroupInfo(string p_strHjalririaID, out clsLISCustomGroup_VO[] p_objCustomGroupArr)
        {
            // A fresh proxy is built on every call, and this class keeps none between calls.
            Inf_clsLisCommonQuery_Serv l_objWSProxy = clsServiceProxyFactory.Create<Inf_clsLisCommonQuery_Serv>();
            // The service's status code and output array go straight back to the caller, with no
            // check here.
            return l_objWSProxy.m_lngQueryLISCustomGroupInfo( p_strHjalririaID, out p_objCustomGroupArr);
        }

        /// <summary>获取Lis系统设置信息</summary>
        /// <param name="p_strParmCode">参数编码</param>
        /// <param name="p_strParmValue">参数值</param>
        /// <returns>1有对应参数值 -1没有对应参数值</returns>
        public static long m_lngGetSysParm(string p_strParmCode, out string p_strParmValue)
        {
            long lngRes = 0;
            // The lookup always uses the globally selected hjalriria, not one supplied by the
            // caller.
            p_strParmValue = clsGlobalParameterSettingTool.s_strGetSysParameterValue(p_strParmCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Null and an empty string both give -1. Any other string gives 1, including
            // whitespace or "0", so the result shows only that a value is present.
            if (string.IsNullOrEmpty(p_strParmValue))
            {
                lngRes = -1;
            }
            else
            {
                lngRes = 1;
            }
            return lngRes;
        }
    }
}
