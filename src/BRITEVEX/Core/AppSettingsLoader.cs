/*
 * Reads key/value settings from an XML configuration file and reports whether the file has changed
 * since the last load. LoadConfig records the write time before it parses the file.
 * IsConfigUpdated therefore compares against the last load attempt, even one whose parse failed.
 * Before any load the stored time is default(DateTime).
 */
using System;
using System.Xml;
using System.IO;

namespace BRITEVEX.Core
{
    public class AppSettingsLoader : IConfigLoader
    {
        public AppSettingsLoader(string configPath)
        {
            m_configPath = configPath;
            m_configFileInfo = new FileInfo(m_configPath);
        }

        public bool IsConfigUpdated()
        {
            m_configFileInfo.Refresh();
            return m_lastLoadWriteTimeUfc != m_configFileInfo.LastWriteTimeUtc;
        }

        public Func<string, string> LoadConfig()
        {
            m_configFileInfo.Refresh();
            m_lastLoadWriteTimeUfc = m_configFileInfo.LastWriteTimeUtc;

            var xmlDoc = new XmlDocument();
            // A missing or malformed file throws here, after the write time has already been
            // recorded.
            xmlDoc.Load(m_configPath);

            var config = xmlDoc["configuration"];
            var xmlAppSettings = config["appSettings"];
            // Each lookup scans the add elements in document order and returns the value of the
            // first whose key attribute matches. No match gives null, and so does any exception,
            // such as a missing appSettings element or value attribute.
            return key =>
                   {
                       try
                       {
                           foreach (XmlNode valueItem in xmlAppSettings.SelectNodes("//add"))
                           {
                               var keyAttribute = valueItem.Attributes["key"];
                               if (keyAttribute == null || keyAttribute.Value != key) { continue; }
                               return valueItem.Attributes["value"].InnerText;
                           }
                           return null;
                       }
                       catch { return null; }
                   };
        }

        private DateTime m_lastLoadWriteTimeUfc;
        private readonly FileInfo m_configFileInfo;
        private readonly string m_configPath;
    }
}
