/*
 * Keeps a ConfigCached up to date with a configuration source by polling it on a chain of delayed
 * actions. Init loads once and forces every read-only property of the given config type or object,
 * so bad values fail at startup, then schedules TryReload. Each TryReload reschedules itself until
 * DeInit clears the loader. A changed source is loaded into a new ConfigCached filled with the old
 * one's keys, swapped in only if that succeeds, and then EventConfigReloaded fires outside the
 * lock.
 */
using System;

namespace BRITEVEX.Core
{
    public class ConfigReloader
    {
        public ActionNative EventConfigReloaded;

        public void Init(object configTypeOrObject, IConfigLoader configLoader)
        {
            m_configLoader = configLoader;
            Config = new ConfigCached(m_configLoader.LoadConfig());

            var configType = configTypeOrObject as Type;
            if (configType != null) { ConfigCached.CheckAllFields(configType); }
            else { ConfigCached.CheckAllFields(configTypeOrObject); }
            ConfigCached.CheckAllFields(this);

            ThreadingUtils.RunDelayedAction(ConfigReloadTime, TryReload);
        }

        public void DeInit()
        {
            using (DdMonitor.Lock(m_syncObject, false))
            {
                m_configLoader = null;
                Config = null;
            }
        }

        private void TryReload()
        {
            var wasUpdated = false;
            using (DdMonitor.Lock(m_syncObject, false))
            {
                if (m_configLoader == null) { return; }
                if (m_configLoader.IsConfigUpdated())
                {
                    try
                    {
                        var config = new ConfigCached(m_configLoader.LoadConfig());
                        // Re-reading every cached key of the old config means a missing key or a
                        // parse failure rejects the whole reload, and the old Config stays in
                        // place.
                        config.CacheValuesLike(Config);
                        Config = config;
                        wasUpdated = true;
                    }
                    catch (Exception ex)
                    {
                        Logger.LogError("Config.TryRead ignored! Exception: " + ex);
                        wasUpdated = false;
                    }
                }
            }
            if (wasUpdated) { EventConfigReloaded.SafeInvoke(); }

            // The interval is read from the current Config, so a new ConfigReloadTime in the
            // source takes effect from the poll after a reload.
            ThreadingUtils.RunDelayedAction(ConfigReloadTime, TryReload);
        }

        public ConfigCached Config { get; private set; }
        /// <summary>
        /// Poll interval in the units of RunDelayedAction; the default is 10 * 1000. After DeInit
        /// it is 0, and the next TryReload stops at once.
        /// </summary>
        private int ConfigReloadTime { get { var config = Config; return config == null ? 0 : config.TryGet("ConfigReloadTime", 10 * 1000); } }

        private IConfigLoader m_configLoader;
        private readonly object m_syncObject = new Object();
    }
}
