/*
 * Turns a switch wired to a serial port's modem-status lines into FireEvent notifications. The
 * constructor opens a port with the SerialPort's default settings and raises DTR. PinChanged then
 * drives a small state machine: a DSR change arms the switch, and the next CTS change fires
 * FireEvent once and disarms it. InitializeSwith resets that state, and Dispose closes and
 * releases the port.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace com.obsania.Utility
{
    /// <summary>
    /// 脚踏开关类
    /// </summary>
    public class clsFootSwitch
    {
        /// <summary>
        /// 用户自定义函数，根据需要决定是否执行设定的相应代码
        /// </summary>
        /// <param name="sender">event触发者，表明引发此事件的对象或类</param>
        /// <param name="e">事件类型</param>
        public delegate void FireEventHandler(object sender, EventArgs e);
        
        /// <summary>
        ///事件触发者 包含可以执行的代码
        /// </summary>
        public event FireEventHandler FireEvent;

        /// <summary>
        /// 全局变量，串口
        /// </summary>
        protected SerialPort sCom = null;

        /// <summary>
        /// 信号状态，0：false，1：true
        /// </summary>
        protected int intStatus = 0;

        /// <summary>
        /// 信号流，只有在信号的方向为：false -> true 才触发事件
        /// </summary>
        protected bool blnSignal = false;

        
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsFootSwitch()
        {
            sCom = new SerialPort();
            sCom.Open();
            sCom.DtrEnable = true;
            // PinChanged is raised on a secondary thread, so FireEvent handlers do not run on the
            // UI thread.
            sCom.PinChanged += new SerialPinChangedEventHandler(sCom_PinChanged);
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~clsFootSwitch()
        {
            Dispose();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void Dispose()
        {
            // The null check makes every call after the first harmless, including the call from
            // the finalizer.
            if (sCom != null)
            {
                sCom.Close();
                Thread.Sleep(10);
                sCom.Dispose();
                sCom = null;
            }
        }

        /// <summary>
        /// sCom_PinChanged 事件，根据信号决定是否给触发者发出消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sCom_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case SerialPinChange.Break:

                    break;
                case SerialPinChange.CDChanged:

                    break;
                case SerialPinChange.CtsChanged:

                    // Worked sequence: DSR then CTS fires once. A second CTS without a new DSR
                    // finds intStatus 0 and fires nothing. DSR, DSR, CTS still fires only once.
                    if (intStatus != 0)
                    {
                        blnSignal = true;
                        intStatus = 0;
                    }

                    if (blnSignal)
                    {
                        if (FireEvent != null)
                            FireEvent(this, e);
                        intStatus = 0;
                        blnSignal = false;
                    }
                    break;
                case SerialPinChange.DsrChanged:
                    
                    // Arms the switch: intStatus 1 marks a pending press for the next CTS change.
                    if (intStatus != 1)
                    {
                        blnSignal = false;
                        intStatus = 1;
                    }

                    break;
                case SerialPinChange.Ring:

                    break;

            }
        }

        /// <summary>
        /// 初始化信号状态
        /// </summary>
        public void InitializeSwith()
        {
            // Clears any pending DSR so that a following CTS change does not fire.
            intStatus = 0;
            blnSignal = false;
        }

    }
}
