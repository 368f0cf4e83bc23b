/*
 * Sends one port command on its own thread. It raises the begin event, then raises onPortCommand
 * with the command either once (interval -1) or repeatedly, sleeping interval milliseconds between
 * sends, until the thread is aborted or something throws. Exceptions are logged, and the end event
 * is raised in the finally block. The handlers are public delegate fields, so they must be
 * assigned before Start for the thread to see them.
 */
using System;
using mxLaserDevice;
using mxLaserSettings;
using System.Threading;
using System.Reflection;

namespace mxLaserForm
{
    public class SendIntervalThread
    {
        private decimal _interval;
        private PortCommand _cmd;

        private Thread _thread;

        public PortCommandEventHandler onPortCommand = null;
        public PortCommandEventHandler onPortCommandBeginSend = null;
        public PortCommandEventHandler onPortCommandEndSend = null;
        public SendIntervalThread(PortCommand cmd, decimal interval)
        {
            _interval = interval;
            _cmd = cmd;
            _thread = new Thread(new ThreadStart(DoSendInterval));
        }

        public void Start()
        {
            _thread.Start();
        }

        public bool IsAlive
        {
            get
            {
                return (_thread != null) && _thread.IsAlive;
            }
        }

        public void Abort()
        {
            _thread.Abort();
        }

        private void DoSendInterval()
        {
            try
            {
                if (onPortCommandBeginSend != null)
                    onPortCommandBeginSend(this, null);

                while (true)
                {
                    if (onPortCommand != null)
                        onPortCommand(this, new PortCommandEventArgs(_cmd));

                    // Send command once
                    if (_interval == -1)
                        break;

                    // Send timed command
                    Thread.Sleep((int)_interval);
                }
            }
            catch (Exception e)
            {
                if (Logger.IsErrorEnabled)
                    Logger.L.Error(MethodBase.GetCurrentMethod().Name, e);
            }
            finally
            {
                if (onPortCommandEndSend != null)
                    onPortCommandEndSend(this, null);
            }
        }
    }
}
