/*
 * Exposes the parameter table loaded from the base-info service for the global id. The backing
 * field is static but the property belongs to the instance, so every instance shares one table.
 * The first read by any instance fetches it, and it is kept after that.
 */
#region using

using System.Data.SqlClient;
using System.Data;

using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Ana.ValueObject;

#endregion
namespace jalmeDor.Ana.Base.CommonInfo
{
    #region clsEquipmentparameter

    public class clsEquipmentparameter
    {
        private static DataTable _dtParmInfo;

        /// <summary>
        /// 参数信息表
        /// </summary>
        public DataTable M_dtParmInfo
        {
            get
            {
                if (_dtParmInfo == null)
                {
                    jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsBaseInfoSvc>().m_lngGetAllParmInfo(out _dtParmInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                return _dtParmInfo;
            }
        }
    }

    #endregion

 
}
