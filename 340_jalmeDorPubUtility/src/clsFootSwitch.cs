/*
 * Turns pin changes on a serial port into a single FireEvent per foot-switch press. The
 * constructor opens the port, raises DTR and subscribes to pin changes. A DSR change arms the
 * switch and the next CTS change raises FireEvent and disarms it. InitializeSwith clears any
 * pending arming, and Dispose or the finalizer closes and releases the port.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 【 脚踏开关 事件发生后触发事件，用于级联系统】
    /// 
    /// 使用步骤 ： 
    /// 1. 声明类变量
    /// 2. 创建实例
    /// 3. 调用 InitializeSwith方法
    /// 4. 绑定 FireEvent 事件
    /// 
    /// 联机级联时，需要先关闭该调用之前的实例，重新初始化方可。
    /// 
    /// </summary>
    public class clsFootSwitch
    {
        public delegate void FireEventHandler(object sender, EventArgs e);
        public  event FireEventHandler FireEvent;
        protected SerialPort sCom = null;
        /// <summary>
        /// Set to 1 by a DSR change and back to 0 by the CTS change that consumes it.
        /// </summary>
        protected int intStatus = 0;
        protected bool blnSignal = false;

        public clsFootSwitch()
        {
            sCom = new SerialPort();
            sCom.Open();//打开端口
            sCom.DtrEnable = true;//设置DTR值

            sCom.PinChanged += new SerialPinChangedEventHandler(sCom_PinChanged); //添加事件注册

        }

        ~clsFootSwitch()
        {
            Dispose();
        }

        public void Dispose()
        {
            // Only the first call does any work, because sCom is set to null afterwards.
            if (sCom != null)
            {
                sCom.Close();
                Thread.Sleep(10);
                sCom.Dispose();
                sCom = null ;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// 处理引脚的事件变化
        /// </summary>
        private void sCom_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case SerialPinChange.Break:
                    break;
                case SerialPinChange.CDChanged:
                    break;
                // For example, the sequence DSR, CTS, CTS raises one event: the second CTS finds
                // intStatus 0 and blnSignal false.
                case SerialPinChange.CtsChanged: // 触点切换

                    //已触发DSR事件，允许进行一次回复CTS操作
                    if (intStatus != 0)
                    {
                        blnSignal = true;
                        intStatus = 0;
                    
                    }      

                    if (blnSignal)
                    {
                        if (FireEvent != null)
                        {
                            FireEvent(this, e);
                        }

                        intStatus = 0;
                        blnSignal = false;

                    }                  
                    break;
                case SerialPinChange.DsrChanged: // 数据设备就绪

                    // Further DSR changes before a CTS leave the switch armed just once.
                    if (intStatus != 1)
                    {
                        blnSignal = false;
                        intStatus = 1; //标志已触发DSR事件   
                    }

                    break;
                case SerialPinChange.Ring:
                    break;
            }
        }

        /// <summary>
        /// Clears an arming left by an earlier DSR change, so the next CTS change fires nothing
        /// until a new DSR change.
        /// </summary>
        public void InitializeSwith()
        {
            intStatus = 0;
            blnSignal = false;
        }


    }
}
