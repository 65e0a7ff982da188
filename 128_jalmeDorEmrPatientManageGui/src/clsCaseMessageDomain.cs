/*
 * Fetches a department's quality-control messages through a service proxy. m_objGetMessage checks
 * whether the current day's messages exist, retrying briefly, then requests either the current or
 * the previous set. Only when that call returns a positive result does it load the matching
 * dead-record messages through m_objGetDeadRecordMessage. Any exception is logged, not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Emr.IWcf;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using System.Threading;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.PatientManage.Gui
{
    /// <summary>
    /// 病历质控  附件
    /// </summary>
    public class clsCaseMessageDomain
    {

        /// <summary>
        /// 获取消息数据
        /// </summary>
        /// <param name="p_strDeptId">科室ID</param>
        /// <returns></returns>
        public DataTable m_objGetMessage( string p_strDeptId, out DataTable p_dtbDeadRecordMessages )
        {
            // Both tables start empty, so the caller gets non-null tables even when a service call
            // throws and the catch only logs it.
            p_dtbDeadRecordMessages = new DataTable();
            DataTable l_dtbMessages = new DataTable();
            try
            {
                Inf_clsCaseMessageServ l_objLayerWCF = clsServiceProxyFactory.Create<Inf_clsCaseMessageServ>();

                long l_lngRes;

                // Starts at -1, so if the check leaves it unchanged, the retry loop is skipped and
                // the previous messages are chosen.
                int l_intTemp = -1;
                int l_intCount = 0;

                Boolean l_blnProcessDepartmentNow = true;   //是否是今天

                //检查当天消息是否 存在  尽量保证消息生成完毕 
                l_lngRes = l_objLayerWCF.m_lngCheckMessageExist( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptId, ref l_intTemp );
                // Retries only while the check reports 0, at most three times with 3 s sleeps, so
                // the calling thread can block for about 9 s plus call time.
                while ( l_intTemp == 0 && l_intCount < 3 )
                {
                    Thread.Sleep( 3000 );
                    l_intCount += 1;
                    l_lngRes = l_objLayerWCF.m_lngCheckMessageExist( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptId, ref l_intTemp );
                }

                // Only 1 selects the current day's messages. A 0 after all retries, or any other
                // value, falls back to the previous set.
                if ( l_intTemp == 1 )
                {
                    //存在为 1 表示当日
                    l_blnProcessDepartmentNow = true;
                }
                else
                    l_blnProcessDepartmentNow = false;
                
                //按 clsProcessDepartmentNow 的值 判断 显示 当前质控生成的消息还是 上一次的消息
                l_lngRes = l_objLayerWCF.m_lngGetTodayMessage( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptId,l_blnProcessDepartmentNow, ref l_dtbMessages );

                // Dead-record messages are fetched only on a positive result; otherwise the out
                // table stays empty.
                if ( l_lngRes > 0 )
                {
                    p_dtbDeadRecordMessages = m_objGetDeadRecordMessage( p_strDeptId, l_blnProcessDepartmentNow );
                }

            }
            catch ( Exception ex )
            {
                clsLogText l_objLogText = new clsLogText();
                l_objLogText.LogDetailError( ex, false );
            }
            return l_dtbMessages;
        }

        /// <summary>
        /// 获取消息数据
        /// </summary>
        /// <param name="p_strDeptId">科室ID</param>
        /// <returns></returns>
        private DataTable m_objGetDeadRecordMessage( string p_strDeptId, bool p_blnIsProcessDepartmentNow )
        {
            long l_lngRes = 0;

            Inf_clsCaseMessageServ l_objLayerWCF = clsServiceProxyFactory.Create<Inf_clsCaseMessageServ>();

            DataTable l_dtbMessages = new DataTable();

            if ( ! p_blnIsProcessDepartmentNow )
            {
            }
            // The return code is not checked, so whatever the service leaves in the table,
            // possibly still empty, is returned.
            l_lngRes = l_objLayerWCF.m_lngProcessCueDeadTable( clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strDeptId, p_blnIsProcessDepartmentNow, ref  l_dtbMessages );

            return l_dtbMessages;
        }

    }
}
