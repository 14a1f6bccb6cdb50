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
            string ServerUrl = context.GetContextData<string>(WebAPIUrlCommandParameter.Name);
            string TokenUrl = context.GetContextData<string>(AuthUrlCommandParameter.Name);
            string ReportsUrl = context.GetContextData<string>(ReportsServerUrlCommandParameter.Name);

            try
            {
                var manager = new ConfigManager();

                manager.Update(ServerUrl, TokenUrl, ReportsUrl);                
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
