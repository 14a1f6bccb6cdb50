/*
 * Keeps a web app's browser-side URL settings in a config.js file in the current working
 * directory, read and written through a JavascriptConfigManager keyed by window.* variable names.
 * Each URL property is a direct GetSetting/SetSetting call for its key. Update derives the API and
 * WebSocket URLs from a server URL and a token URL, assigns all five settings, then calls Save.
 */
using VALNOTEC.BELROTIX.Configuration.Javascript;
using System;
using System.IO;

namespace VALNOTEC.BELROTIX.WebApp.Manager
{
    public class ConfigManager
    {
        /// <summary>
        /// These keys are JavaScript global names as written in config.js, so changing one changes
        /// which variable is read and written.
        /// </summary>
        private static readonly string ConfigFilename = "config.js";
        private static readonly string JsServerUrl = "window.serverUrl";
        private static readonly string JsTokenUrl = "window.tokenUrl";
        private static readonly string JsSocketUrl = "window.socketUrl";
        private static readonly string JsSecuritySocketUrl = "window.securitySocketUrl";
        private static readonly string JsReportsUrl = "window.reportServerUrl";

        private JavascriptConfigManager ConfigFile { get; set; }

        public ConfigManager()
        {
            // The path is resolved once, here, so a later change of current directory changes
            // ConfigFilePath but not the file this instance uses.
            this.ConfigFile = new JavascriptConfigManager(this.ConfigFilePath);
        }

        public string ConfigFilePath
        {
            get
            {
                string curDir = Directory.GetCurrentDirectory();
                return Path.Combine(curDir, ConfigFilename);
            }
        }

        public string ServerUrl
        {
            get
            {
                return this.ConfigFile.GetSetting(JsServerUrl);
            }
            set
            {
                this.ConfigFile.SetSetting(JsServerUrl, value);
            }
        }

        public string TokenUrl
        {
            get
            {
                return this.ConfigFile.GetSetting(JsTokenUrl);
            }
            set
            {
                this.ConfigFile.SetSetting(JsTokenUrl, value);
            }
        }

        public string SocketUrl
        {
            get
            {
                return this.ConfigFile.GetSetting(JsSocketUrl);
            }
            set
            {
                this.ConfigFile.SetSetting(JsSocketUrl, value);
            }
        }

        public string SecuritySocketUrl
        {
            get
            {
                return this.ConfigFile.GetSetting(JsSecuritySocketUrl);
            }
            set
            {
                this.ConfigFile.SetSetting(JsSecuritySocketUrl, value);
            }
        }

        public string ReportsUrl
        {
            get
            {
                return this.ConfigFile.GetSetting(JsReportsUrl);
            }
            set
            {
                this.ConfigFile.SetSetting(JsReportsUrl, value);
            }
        }

        public void Save()
        {
            this.ConfigFile.Save();
        }

        public void Update(string serverUrl, string tokenUrl, string reportsUrl)
        {
            // Each new Uri throws on a null or relative URL, so a bad tokenUrl fails at the
            // SecuritySocketUrl line after three settings have changed and before Save is called.
            this.ServerUrl = this.GetWebAPIUrl(serverUrl);
            this.SocketUrl = this.ConvertToWsUrl(serverUrl);
            this.TokenUrl = tokenUrl;
            this.SecuritySocketUrl = this.ConvertToWsUrl(tokenUrl);
            this.ReportsUrl = reportsUrl;
            this.Save();
        }

        private string GetWebAPIUrl(string webAPIUrl)
        {
            var uri = new Uri(webAPIUrl);
            return uri.GetLeftPart(UriPartial.Authority) + "/api";
        }

        private string ConvertToWsUrl(string url)
        {
            var uri = new Uri(url);
            var scheme = uri.Scheme.Equals(Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
                                        ? "wss"
                                        : "ws";
            return scheme + Uri.SchemeDelimiter + uri.Authority;
        }
    }
}
