using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace jalmeDor.Pub.Utility.WaitForm
{
    /// <summary>
    /// 等待界面：在后台线程执行一段工作，同时显示一个模态的“请稍候”窗体，工作结束后关闭窗体再返回。
    /// 工作中通过 WaittingForWorkObject.UpdateMessage 更新提示，通过 Context 回到界面线程。
    /// 工作抛出的异常在窗体关闭后由 WaittingForWork 重新抛给调用方。
    /// </summary>
    public class WaittingUI
    {
        /// <summary>
        /// 交给工作委托的对象
        /// </summary>
        public class WaittingForWorkObject
        {
            private readonly frmWaitting m_frmWaitting;
            private readonly SynchronizationContext m_objContext;

            internal WaittingForWorkObject(frmWaitting p_frmWaitting, SynchronizationContext p_objContext)
            {
                m_frmWaitting = p_frmWaitting;
                m_objContext = p_objContext;
            }

            /// <summary>
            /// 界面线程的同步上下文（Send/Post 在界面线程执行）
            /// </summary>
            public SynchronizationContext Context
            {
                get { return m_objContext; }
            }

            /// <summary>
            /// 更新等待窗体上的提示信息
            /// </summary>
            /// <param name="p_strMessage">提示信息</param>
            public void UpdateMessage(string p_strMessage)
            {
                m_objContext.Post(delegate { m_frmWaitting.m_StrMessage = p_strMessage; }, null);
            }
        }

        /// <summary>
        /// 等待窗体
        /// </summary>
        internal class frmWaitting : Form
        {
            private readonly Label m_lblMessage;

            public frmWaitting(string p_strTitle, string p_strMessage)
            {
                this.Text = p_strTitle;
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
                this.ControlBox = false;
                this.ShowInTaskbar = false;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.ClientSize = new Size(360, 90);

                m_lblMessage = new Label();
                m_lblMessage.Dock = DockStyle.Fill;
                m_lblMessage.TextAlign = ContentAlignment.MiddleCenter;
                m_lblMessage.Text = string.IsNullOrEmpty(p_strMessage) ? "正在处理，请稍候..." : p_strMessage;
                this.Controls.Add(m_lblMessage);
            }

            /// <summary>
            /// 提示信息
            /// </summary>
            public string m_StrMessage
            {
                get { return m_lblMessage.Text; }
                set { m_lblMessage.Text = value; }
            }
        }

        /// <summary>
        /// 显示等待窗体并执行工作
        /// </summary>
        /// <param name="p_actWork">工作</param>
        /// <param name="p_objState">附加参数（调用方都传 null）</param>
        /// <param name="p_strTitle">窗体标题</param>
        /// <param name="p_strMessage">提示信息</param>
        /// <param name="p_frmOwner">所有者窗体</param>
        public static void WaittingForWork(Action<WaittingForWorkObject> p_actWork, object p_objState = null, string p_strTitle = "", string p_strMessage = "", Form p_frmOwner = null)
        {
            Exception objError = null;
            using (frmWaitting frm = new frmWaitting(p_strTitle, p_strMessage))
            {
                frm.Shown += delegate
                {
                    // 窗体显示后界面线程已有 WindowsFormsSynchronizationContext
                    SynchronizationContext objContext = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
                    WaittingForWorkObject objWork = new WaittingForWorkObject(frm, objContext);
                    Thread thread = new Thread(delegate()
                    {
                        try
                        {
                            p_actWork(objWork);
                        }
                        catch (Exception ex)
                        {
                            objError = ex;
                        }
                        finally
                        {
                            objContext.Post(delegate { frm.Close(); }, null);
                        }
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                };
                if (p_frmOwner != null)
                {
                    frm.ShowDialog(p_frmOwner);
                }
                else
                {
                    frm.ShowDialog();
                }
            }
            if (objError != null)
            {
                // 保留原异常的类型和堆栈
                ExceptionDispatchInfo.Capture(objError).Throw();
            }
        }

        /// <summary>
        /// 显示等待窗体并执行工作
        /// </summary>
        /// <param name="p_actWork">工作</param>
        /// <param name="p_objState">附加参数（调用方都传 null）</param>
        /// <param name="p_strMessage">提示信息</param>
        public static void WaittingForWork(Action<WaittingForWorkObject> p_actWork, object p_objState, string p_strMessage)
        {
            WaittingForWork(p_actWork, p_objState, "", p_strMessage, null);
        }

        /// <summary>
        /// 显示等待窗体并执行工作
        /// </summary>
        /// <param name="p_actWork">工作</param>
        /// <param name="p_objState">附加参数（调用方都传 null）</param>
        /// <param name="p_strMessage">提示信息</param>
        /// <param name="p_frmOwner">所有者窗体</param>
        public static void WaittingForWork(Action<WaittingForWorkObject> p_actWork, object p_objState, string p_strMessage, Form p_frmOwner)
        {
            WaittingForWork(p_actWork, p_objState, "", p_strMessage, p_frmOwner);
        }

        /// <summary>
        /// 显示等待窗体并执行工作
        /// </summary>
        /// <param name="p_strMessage">提示信息</param>
        /// <param name="p_actWork">工作</param>
        /// <param name="p_frmOwner">所有者窗体</param>
        public static void WaittingForWork(string p_strMessage, Action<WaittingForWorkObject> p_actWork, Form p_frmOwner = null)
        {
            WaittingForWork(p_actWork, null, "", p_strMessage, p_frmOwner);
        }
    }
}
