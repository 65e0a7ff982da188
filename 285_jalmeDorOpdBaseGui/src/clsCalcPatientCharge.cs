using System;

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 病人费用计算类
    /// </summary>
    public class clsCalcPatientCharge
    {
        #region 成员变量
        public clsOutpatientPrintRecipe_VO m_objRecipeVo = null;
        public clsRecipeType_VO m_objRecipeTypeVo = null;

        /// <summary>
        /// Set only by the five-argument constructor; the parameterless constructor leaves it as
        /// string.Empty.
        /// </summary>
        private string m_strPayTypeId = string.Empty;
        #endregion
        #region 函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCalcPatientCharge()
        {

        }

        /// <summary>
        ///构造函数 
        /// </summary>
        /// <param name="p_strPayTypeId">费别</param>
        /// <param name="strHjalririaName">医院名称</param>
        public clsCalcPatientCharge(string p_strPayTypeId, decimal limint, string strHjalririaName, int p_intPatientType, decimal p_discount)
        {
            this.m_strPayTypeId = p_strPayTypeId;
        }

        /// <summary>
        /// 根据项目获取折扣率
        /// </summary>
        /// <param name="p_strItemId">项目id</param>
        public decimal m_mthGetDiscountByID(string p_strItemId)
        {
            // Stays zero when the service call throws, so callers cannot tell a failed lookup from
            // a zero rate.
            decimal dRetDis = 0;

            Inf_clsSvc_OpdPublic_Query objOpd = null;
            try
            {
                objOpd = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OpdPublic_Query>();
                // The rate is keyed by item, this object's pay type and the current hjalriria id,
                // so one item can return different rates per category.
                dRetDis = objOpd.m_mthGetDiscountByID(p_strItemId, this.m_strPayTypeId
                    , jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed, not rethrown.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(jalmeDor.Opd.Base.Svc.clsSvc_OpdPublic_Query.m_mthGetDiscountByID)操作异常，" + exp.ToString());
            }
            finally
            {
                if (objOpd != null)
                {
                    objOpd = null;
                }
            }

            return dRetDis;
        }
        #endregion
    }
}
