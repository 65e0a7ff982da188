/*
 * Fetches the paragraph list from Inf_clsParagraphListSvc for the diagnosis-paragraph mapping
 * page. It uses a proxy built for each call, the global hjalriria ID, and log-and-return error
 * handling with no rethrow.
 */
using System;
using jalmeDor;
using System.Windows;
using Emr.EditorValueObject; 
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.ObjectGenerator;

using System.Security.Principal;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 诊断段落对照页面 控制器
    /// </summary>
    public class clsPrapSelDomain
    {
        /// <summary>
        /// 获取段落列表
        /// </summary>
        /// <param name="p_ArrParagraph">段落列表</param>
        /// <returns>0 成功 -1 失败</returns>
        public long m_lngGetParagraphList(out clsParagraphVo[] p_ArrParagraph)
        {
            long lngret = 0;
            // Nulled first so the out array is assigned when the catch path returns. A failed call
            // gives null with a return of 0, because this catch does not set -1.
            p_ArrParagraph = null;
            Inf_clsParagraphListSvc client = null;
            try
            {
                client = clsServiceProxyFactory.Create<Inf_clsParagraphListSvc>();
                lngret = client.m_lngGetParagraphList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_ArrParagraph);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsParagraphListSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (client != null)
                    client = null;
            }
            return lngret;
        }
    }
}
