using System;
using System.Text;
using System.Threading;
using IxmeRa.Stdlib;
using Microsoft.Win32;

namespace IxmeRa.Services
{
    /// <summary>
    /// Watches a registry key's values and raises RegChanged (on its own thread) when they change.
    /// It looks at the values every second, which works on every runtime, Mono's registry
    /// included. A null key (one that does not exist) is not watched.
    /// </summary>
    public class RegistryMonitor
    {
        static readonly TimeSpan Interval = TimeSpan.FromSeconds(1);

        readonly RegistryKey _key;
        readonly ManualResetEvent _stop = new ManualResetEvent(false);
        Thread _thread;

        public event EventHandler RegChanged;

        public RegistryMonitor(RegistryKey key)
        {
            _key = key;
        }

        public void Start()
        {
            if (_key == null || _thread != null)
                return;
            _stop.Reset();
            _thread = new Thread(Monitor) { IsBackground = true, Name = "Registry monitor" };
            _thread.Start();
        }

        public void Stop()
        {
            if (_thread == null)
                return;
            _stop.Set();
            _thread.Join();
            _thread = null;
        }

        void Monitor()
        {
            try
            {
                string values = Values();
                while (!_stop.WaitOne(Interval))
                {
                    string now = Values();
                    if (now == values)
                        continue;
                    values = now;
                    var handler = RegChanged;
                    if (handler != null)
                        handler(this, EventArgs.Empty);
                }
            }
            catch (Exception e)
            {
                // The key was deleted or closed: there is nothing more to watch.
                ApplicationBase.LogException(e);
            }
        }

        string Values()
        {
            var text = new StringBuilder();
            foreach (string name in _key.GetValueNames())
            {
                object value = _key.GetValue(name);
                text.Append(name).Append('=').Append(value is byte[] ? BitConverter.ToString((byte[])value)
                                                     : value is string[] ? string.Join("\0", (string[])value)
                                                     : Convert.ToString(value)).Append('\n');
            }
            return text.ToString();
        }
    }
}
