// Stands in for the KONE integration library: the link to the elevator group controller (KGC), a
// device that is not here. It keeps the heartbeat settings; Start runs a heartbeat that writes a
// line to SmartInspect's main session (SiAuto.Main) every HeartBeatFreqMs while AutoHeartBeat is on;
// Stop ends it. No controller is contacted.
using System;
using System.Threading;
using System.Threading.Tasks;
using Gurock.SmartInspect;

namespace Kone.Integration
{
    public class KoneManager
    {
        public bool AutoHeartBeat { get; set; }
        public bool HeartBeatWarnings { get; set; }
        public int HeartBeatFreqMs { get; set; }
        public int KgcHeartBeatSeconds { get; set; }
        public int KgcHeartBeatDisconnectSeconds { get; set; }
    }

    public class KoneIntegration
    {
        private CancellationTokenSource _stop;
        private Task _heartBeat = Task.CompletedTask;

        public KoneManager Manager { get; } = new KoneManager();

        public Task Start()
        {
            _stop = new CancellationTokenSource();
            var token = _stop.Token;
            SiAuto.Main.LogMessage("KONE link started");
            _heartBeat = Task.Run(async () =>
            {
                while (Manager.AutoHeartBeat && Manager.HeartBeatFreqMs > 0 && !token.IsCancellationRequested)
                {
                    SiAuto.Main.LogMessage("KONE heartbeat (every {0} ms; KGC heartbeat {1} s, disconnect after {2} s, warnings {3})",
                        Manager.HeartBeatFreqMs, Manager.KgcHeartBeatSeconds, Manager.KgcHeartBeatDisconnectSeconds, Manager.HeartBeatWarnings);
                    try
                    {
                        await Task.Delay(Manager.HeartBeatFreqMs, token);
                    }
                    catch (TaskCanceledException)
                    {
                    }
                }
            });
            return Task.CompletedTask;
        }

        /// <summary>Ends the heartbeat; done by the time the returned task is.</summary>
        public Task Stop()
        {
            _stop?.Cancel();
            _heartBeat.Wait();
            SiAuto.Main.LogMessage("KONE link stopped");
            return Task.CompletedTask;
        }
    }
}
