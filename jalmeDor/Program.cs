using System;

namespace jalmeDor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：登录，然后加载主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            new jalmeDor.Base.Login.clsLogin();
        }
    }
}
