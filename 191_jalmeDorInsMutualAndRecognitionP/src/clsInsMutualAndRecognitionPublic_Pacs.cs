/*
 * Uploads or cancels an examination record for one order, with each operation running inside a
 * waiting UI whose callback can update the displayed message. Both operations first load the
 * order's data through the shared controller. They then look up any record already uploaded under
 * the order's apply ID. Upload asks the user before uploading again, while cancel goes ahead only
 * when an uploaded record is found.
 */
using System.Windows.Forms;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject;
using jalmeDor.Ins.MutualAndRecognition.Common.Common;
using jalmeDor.Pub.Utility.WaitForm;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui
{
    /// <summary>
    /// 医保客户端类通
    /// </summary>
    public class clsInsMutualAndRecognitionPublic_Pacs
    {
        /// <summary>
        /// Built once in the constructor, so both operations share this controller instance and its
        /// order data.
        /// </summary>
        public clsCtl_PacsRecordUpload m_objCTL;

        public clsInsMutualAndRecognitionPublic_Pacs()
        {
            m_objCTL = new clsCtl_PacsRecordUpload();
        }

        #region 医保交易接口

        public void m_mthUploadJCJL(string p_strOrderID)
        {
            WaittingUI.WaittingForWork( o =>
                {
                    // When loading fails, nothing more runs and no message is shown here.
                    bool bln_Result = m_objCTL.m_mthGetData4JCJL(p_strOrderID);
                    if(bln_Result)
                    {
                        clsPacsUploadedJCJL objPacsUploadedJCJLInfo;
                        // The lookup key is read from the controller's order object, so this call
                        // must come after the successful load above.
                        m_objCTL.m_mthGetUploadedPaceRecord(m_objCTL.m_objOrderDic_public.m_strApplyID, out objPacsUploadedJCJLInfo);
                        if (objPacsUploadedJCJLInfo != null)
                        {
                            // A record already exists, so uploading again needs an explicit Yes;
                            // choosing No ends the work without further messages.
                            DialogResult _diaResult = System.Windows.Forms.MessageBox.Show(objPacsUploadedJCJLInfo.m_strJCH_CHR + ", " + objPacsUploadedJCJLInfo.m_strJCJLID_CHR+ " 已经上传，是否有修改并重新上传！", "提示", MessageBoxButtons.YesNo);
                            if (_diaResult == DialogResult.Yes)
                            {
                                o.UpdateMessage("正在上传检查记录，请稍后...");
                                
                                m_objCTL.m_strUploadJCJL("");
                            }
                        }
                        else
                        {
                            // No earlier upload was found, so the upload goes ahead without
                            // asking.
                            o.UpdateMessage("正在上传检查记录，请稍后...");
                            m_objCTL.m_strUploadJCJL("");
                        }
                    }
                }
            );
        }

        public void m_mthCancelJCJL(string p_strOrderID)
        {
            WaittingUI.WaittingForWork( o =>
                {
                    bool bln_Result = m_objCTL.m_mthGetData4JCJL(p_strOrderID);
                    if(bln_Result)
                    {
                        clsPacsUploadedJCJL objPacsUploadedJCJLInfo;
                        m_objCTL.m_mthGetUploadedPaceRecord(m_objCTL.m_objOrderDic_public.m_strApplyID, out objPacsUploadedJCJLInfo);
                        // A null result means there is nothing to cancel, so the cancel call is
                        // skipped.
                        if (objPacsUploadedJCJLInfo == null)
                        {
                            o.UpdateMessage("检查记录尚未上传，不需撤销！");
                        }
                        else
                        {
                            o.UpdateMessage("正在撤销检查记录，请稍后...");
                            m_objCTL.m_strCancelJCJL("");

                        }
                    }
                }
            );
        }

        #endregion 医保交易接口
    }
}
