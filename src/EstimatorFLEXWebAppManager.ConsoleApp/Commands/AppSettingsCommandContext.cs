/*
 * Command context seeded from the stored configuration. Initialize copies the saved WebAPI, token
 * and reports URLs into context data under each parameter's Name. Those stored values then act as
 * defaults that command-line values can overwrite.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp.Parameters;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public class AppSettingsCommandContext : CommandContext
    {
        private readonly ConfigManager CurrentValues = new ConfigManager();

        public AppSettingsCommandContext(string commandName) : base(commandName)
        {}

        public string GetPreInitializeMessage()
        {
            // Shown to the user before Initialize, so the log names the file that the defaults
            // come from.
            return $"Configuration file: {CurrentValues.ConfigFilePath}";
        }

        public override void Initialize()
        {
            SetContextData(WebAPIUrlCommandParameter.Name, CurrentValues.ServerUrl);
            SetContextData(AuthUrlCommandParameter.Name, CurrentValues.TokenUrl);
            SetContextData(ReportsServerUrlCommandParameter.Name, CurrentValues.ReportsUrl);
        }
    }
}
