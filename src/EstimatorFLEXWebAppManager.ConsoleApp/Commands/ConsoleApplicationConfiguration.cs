/*
 * Registers the services the console controller resolves. Logging is added, CommandInvoker and the
 * command factory are transient, and the descriptor manager is a singleton, so the descriptor scan
 * runs once per provider.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using VALNOTEC.BELROTIX.Logging;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public static class ConsoleApplicationConfiguration
    {
        public static IServiceCollection AddServices(this IServiceCollection services)
        {
            services.AddBelrotixLogging();
            services.AddConfigurationServices();
            services.AddSingleton<ICommandDescriptorManager, CommandDescriptorManager>();

            return services;
        }

        public static IServiceCollection AddConfigurationServices(this IServiceCollection services)
        {
            services.AddTransient<CommandInvoker>();
            services.AddTransient<ICommandFactory, CommandFactory>();

            return services;
        }

        public static IServiceProvider Configure(this IServiceProvider serviceProvider)
        {
            // Returns the provider as is so the call can be chained.
            return serviceProvider;
        }
    }
}
