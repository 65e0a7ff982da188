using jalmeDor.Base.Global.Data;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// 功能：检验互操作工厂类
    /// </summary>
    public class clsHISLIS_InfFactory_Serv
    {

        /// <summary>
        /// 功能：创建医嘱部分的互操作类的实例
        /// </summary>
        public infLIS_OPRInterface_Serv Create(enmHjalriria p_enumHjalriria, string p_strHjalririaID)
        {
            string BIT0201 = "";//检验系统对接模式
            infLIS_OPRInterface_Serv objInf = null;

            clsHRPTableService objHRPServ = new clsHRPTableService();

            // Both settings are read again on every call, for the given hjalriria ID.
            BIT0201 = objHRPServ.m_strGetSysSettingValue("0202", p_strHjalririaID);
            string LISFlag_3rd = objHRPServ.m_strGetSysSettingValue("4030", p_strHjalririaID);
            // Setting "4030" equal to "1" takes precedence over "0202". The interface mode is
            // consulted only when it is not "1".
            if (LISFlag_3rd == "1")
            {
                objInf = new clsHISLIS_Inf_Serv_3rd();
            }
             else
            {
                // Mode "0" picks the in-house implementation, whatever the hjalriria enum is.
                if (BIT0201 == "0")
                {
                    objInf = new clsHISLIS_Inf_jalmedor();//iCare自有检验程序
                }
                else
                {

                    // SY and UESTC share one implementation, and every other hjalriria falls back
                    // to the third-party one. Every branch assigns objInf, so null is never
                    // returned.
                    switch (p_enumHjalriria)
                    {
                        case enmHjalriria.SY:
                            objInf = new clsHISLIS_Inf_Serv_SY();
                            break;
                        case enmHjalriria.UESTC:
                            objInf = new clsHISLIS_Inf_Serv_SY();
                            break;
                        default:
                            objInf = new clsHISLIS_Inf_Serv_3rd();
                            break;
                    }
                }
            }
            return objInf;
        }


    }
}
