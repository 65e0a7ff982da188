/*
 * Shows an order's patient in the viewer's patient control. It looks up the order's trimmed
 * registration ID in the shared patient dictionary, and calls the loader first when that ID is
 * missing. The refresh is skipped when the control already shows that ID.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;  

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 模块说明：物资核对界面的控制类
    /// <system>护理工作站</system>
    /// </summary>
    public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
    {
        #region 私有方法

        /// <summary>
        /// 填充患者信息
        /// </summary>
        private void fillthePatient(clsBIHCanExecOrder order, bool p_blnShowMessage)
        {
            string strRegisterID = order.m_strRegisterID.Trim();
            // Single-item list because the loader takes a list of IDs.
            List<string> lisID = new List<string>(1);
            lisID.Add(strRegisterID);
            if ((m_gDicPatient == null || m_gDicPatient.ContainsKey(strRegisterID) == false))
            {
                //在已经选择的患者列表中无已经选择的患者ID时，加载已经选择的患者列表
                this.m_lngGetPatientChargeByRegID(lisID, 0);
            }
            if ((m_gDicPatient != null) && (m_gDicPatient.Count > 0))
            {
                var strpid = string.Empty;
                if (m_objViewer.m_ctlPatient != null)
                {
                    // Stays empty when there is no patient control, so the check below never
                    // matches.
                    strpid = m_objViewer.m_ctlPatient.m_txtRegisterid.Text.Trim(); 
                }
                // Same patient already displayed, so the control is not redrawn again.
                if (strpid.Equals(strRegisterID))
                {
                    return;
                }
                //设置控件得数据
                if (m_gDicPatient.ContainsKey(strRegisterID) == false)
                {
                    return;
                }

                clsBIHPatientInfo objPatient = m_gDicPatient[strRegisterID];

                if (objPatient != null && m_objViewer.m_ctlPatient != null)
                {
                    // Assign the patient before showing it; p_blnShowMessage is passed through to
                    // the display call.
                    m_objViewer.m_ctlPatient.m_objPatient = objPatient;
                    m_objViewer.m_ctlPatient.m_mthShowPatient(p_blnShowMessage);
                }
            }
        }
        #endregion

    }
}
