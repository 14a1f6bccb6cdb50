/*
 * Turns one descriptor into a subcommand and later runs it. Configure registers the lowercased
 * name, help and one adapter per parameter, and its OnExecute only marks this command as selected.
 * Run then creates an AppSettingsCommandContext, seeds it from the stored config and overlays the
 * parsed or requested parameter values. It passes that context to CommandInvoker and turns any
 * exception into a failed result.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using McMaster.Extensions.CommandLineUtils;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public class ConsoleCommand
    {
        private CommandDescriptor descriptor;
        private IServiceProvider serviceProvider;
        private List<ConsoleApplicationCommandParameter> parameters;
        private ILogger logger;

        public ConsoleCommand(IServiceProvider serviceProvider, CommandDescriptor descriptor)
        {
            this.descriptor = descriptor;
            this.serviceProvider = serviceProvider;
            // serviceProvider must be assigned first, because GetLogger resolves from it.
            this.logger = this.GetLogger();
            this.parameters = new List<ConsoleApplicationCommandParameter>();
        }

        public void Configure(CommandLineApplication app, ConsoleApplicationController controller)
        {
            // For example, "Config" is registered as "config"; unexpected arguments to the
            // subcommand throw.
            app.Command(descriptor.CommandName.ToLower(), command =>
            {
                command.Description = descriptor.CommandDescription;
                command.HelpOption("-?|-h|--help").Description = "Shows this help information.";

                AddParameters(command);

                command.OnExecute(() =>
                {
                    // Returning 0 only finishes parsing; the controller calls Run afterwards.
                    controller.SetSelectedCommand(this);
                    return 0;
                });
            }, throwOnUnexpectedArg: true);
        }

        private void AddParameters(CommandLineApplication command)
        {
            foreach (var p in descriptor.Parameters)            
            {
                var cmdParameter = ConsoleApplicationCommandParameter.Create(this.logger, p);
                cmdParameter.Configure(command);
                // Adapters are kept so that Run can read their parsed values into the context.
                parameters.Add(cmdParameter);
            }
        }

        public CommandResult Run()
        {
            try
            {
                var context = new AppSettingsCommandContext(descriptor.CommandName);
                this.LogInformation(context.GetPreInitializeMessage());
                // Seeding has to come before assignment so that command-line values overwrite
                // stored ones and unset parameters keep them.
                context.Initialize();
                this.AssignParameterValues(context);

                var invoker = serviceProvider.GetRequiredService<CommandInvoker>();

                return invoker.Invoke(context);
            }
            catch (Exception ex)
            {
                // Only the message is kept; Error stays unset.
                return new CommandResult()
                {
                    Sucess = false,
                    Message = ex.Message
                };
            }            
        }

        private void LogInformation(string message)
        {
            this.logger?.LogInformation(message);
        }

        private ILogger<ConsoleApplicationController> GetLogger()
        {
            var factory = serviceProvider.GetRequiredService<ILoggerFactory>();

            return factory.CreateLogger<ConsoleApplicationController>();
        }
        private void AssignParameterValues(CommandContext context)
        {
            foreach (var parameter in this.parameters)
            {
                // Parameters the context does not support are skipped and keep their seeded value.
                if (parameter.IsSupported(context))
                {
                    parameter.AssignParameterValue(context);
                }
            }
        }
    }
}
