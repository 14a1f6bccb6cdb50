/*
 * Persists the three URLs held in the context through ConfigManager. Any exception becomes a
 * failed result that carries both the exception and its message, so this command never throws to
 * the invoker.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp.Parameters;
using System;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    internal class ConfigCommand : ICommand
    {
        public ConfigCommand(IServiceProvider serviceProvider)
        { }

        public CommandResult Run(ICommandContext context)
        {
            // These entries hold the stored values from AppSettingsCommandContext.Initialize
            // unless a parameter assignment overwrote them.
            string serverUrl = context.GetContextData<string>(WebAPIUrlCommandParameter.Name);
            string tokenUrl = context.GetContextData<string>(AuthUrlCommandParameter.Name);
            string reportsUrl = context.GetContextData<string>(ReportsServerUrlCommandParameter.Name);

            try
            {
                var manager = new ConfigManager();

                manager.Update(serverUrl, tokenUrl, reportsUrl);                
            }
            catch (Exception e)
            {
                return new CommandResult()
                {
                    Error = e,
                    Message = e.Message,
                    Sucess = false
                };
            }

            return new CommandResult()
            {
                Sucess = true
            };
        }        
    }
}
