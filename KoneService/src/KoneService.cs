/*
 * Sets up the heartbeat settings of a KONE integration link, logs the values in effect, then
 * starts the link. Hard-coded defaults are set first, and optional database rows can override
 * them. Start reads the database before it calls the integration's Start, so the settings are in
 * place when the link begins. Stop waits for the link's own shutdown to finish.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Kone.Integration;
using PrilaRio.dnaFusion;
using SmartInspectLogging;

namespace KoneService
{
    public class KoneService
    {
        /// <summary>
        /// Created once in the constructor and shared by Start and Stop, so both act on the same
        /// link.
        /// </summary>
        private readonly KoneIntegration _koneIntegration;

        public KoneService()
        {
            _koneIntegration = new KoneIntegration();
        }

        /// <summary>
        /// Contains no await, so it runs synchronously and returns an already finished task holding
        /// true.
        /// </summary>
        public async Task<bool> Start()
        {
            // Defaults are assigned before the database is read, so each value stays set when its
            // row is missing or the query throws.
            _koneIntegration.Manager.AutoHeartBeat = true;
            _koneIntegration.Manager.HeartBeatWarnings = true;
            _koneIntegration.Manager.HeartBeatFreqMs = 6000;
            _koneIntegration.Manager.KgcHeartBeatSeconds = 8;
            _koneIntegration.Manager.KgcHeartBeatDisconnectSeconds = 16;
            using (var db = DNAFusion.DbContext())
            {
                try
                {
                    // Rows are matched by KeyName "KONE" and the setting name; FirstOrDefault
                    // takes the first of any duplicates and gives null when none exists.
                    var setting = db.DNASettings.FirstOrDefault(s => s.KeyName == "KONE" && s.SettingName == "AutoHeartBeat");
                    if (setting != null)
                    {
                        // Only a stored 1 turns the flag on; 0, 2 or any other number turns it
                        // off.
                        _koneIntegration.Manager.AutoHeartBeat = setting.ValueSetting1 == 1;
                    }

                    setting = db.DNASettings.FirstOrDefault(s => s.KeyName == "KONE" && s.SettingName == "HeartBeatWarnings");
                    if (setting != null)
                    {
                        _koneIntegration.Manager.HeartBeatWarnings = setting.ValueSetting1 == 1;
                    }

                    setting = db.DNASettings.FirstOrDefault(s => s.KeyName == "KONE" && s.SettingName == "HeartBeatFreqMs");
                    if (setting != null)
                    {
                        // ValueSetting1 is copied without a range check, so a row holding 3000
                        // makes the heartbeat interval 3000 ms.
                        _koneIntegration.Manager.HeartBeatFreqMs = setting.ValueSetting1;
                    }

                    setting = db.DNASettings.FirstOrDefault(s => s.KeyName == "KONE" && s.SettingName == "KgcHeartBeatSeconds");
                    if (setting != null)
                    {
                        _koneIntegration.Manager.KgcHeartBeatSeconds = setting.ValueSetting1;
                    }

                    setting = db.DNASettings.FirstOrDefault(s => s.KeyName == "KONE" && s.SettingName == "KgcHeartBeatDisconnectSeconds");
                    if (setting != null)
                    {
                        _koneIntegration.Manager.KgcHeartBeatDisconnectSeconds = setting.ValueSetting1;
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged and swallowed. Settings read before the exception keep
                    // their database values, later ones keep their defaults, and the link still
                    // starts.
                    SiLogger.LogException("Opening DB Acquiring Settings", ex);
                }
            }

            // Logs the effective values after defaults and overrides are applied.
            SiLogger.LogMessage("AutoHeartBeats: {0}", _koneIntegration.Manager.AutoHeartBeat);
            SiLogger.LogMessage("HeartBeatWarnings: {0}", _koneIntegration.Manager.HeartBeatWarnings);
            SiLogger.LogMessage("HeartBeatFreqMs: {0}", _koneIntegration.Manager.HeartBeatFreqMs);
            SiLogger.LogMessage("KGC HeartBeat Seconds: {0}", _koneIntegration.Manager.KgcHeartBeatSeconds);
            SiLogger.LogMessage("KGC HeartBeat Disconnect Seconds: {0}",
                _koneIntegration.Manager.KgcHeartBeatDisconnectSeconds);

            _koneIntegration.Start();
            return true;
        }

        public async Task<bool> Stop()
        {
            // Reports success only after the integration's stop task completes.
            await _koneIntegration.Stop();
            return true;
        }
    }
}
