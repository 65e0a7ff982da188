/*
 * Idles on the worker thread, checking the stop flag every two seconds. IsRunning stays true after
 * it stops.
 */
using System.Threading;

namespace Mwldeamon_wcf.Gui
{
    class Myservice : ThreadService
    {
        public override void ServiceFun()
        {
            _is_running = true;
            while (!_cmd_stop)
            {
                Thread.Sleep(2000);
            }
        }
    }
}
