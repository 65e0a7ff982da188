/*
 * Base class for a stoppable worker. Run clears the stop flag and starts a thread on the virtual
 * ServiceFun, which loops until Stop sets the flag. Stop does not wait for the thread to finish.
 */
using System.Threading;

namespace Mwldeamon_wcf.Gui
{
    class ThreadService
    {
        protected Thread _service_thread;
        protected bool _is_running;
        protected bool _cmd_stop;

        protected ThreadService()
        {
            _is_running = false;
            _cmd_stop = false;

        }

        public bool IsRunning
        {
            get
            {
                return _is_running;
            }
        }

        public void Run()
        {
            _cmd_stop = false;
            ThreadStart thread_strat = new ThreadStart(ServiceFun);
            // Each call to Run creates a new thread and replaces the stored one, even while an
            // earlier thread is still running.
            _service_thread = new Thread(thread_strat);
            _service_thread.Start();
        }

        public void Stop()
        {
            _cmd_stop = true;
        }

        virtual public void ServiceFun()
        {
            _is_running = true;
            while (!_cmd_stop)
            {
                Thread.Sleep(3000);
            }
            _is_running = false;
        }

    }
}
