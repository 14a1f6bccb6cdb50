/*
 * Drives one run of the tool. It builds the service provider and logger, creates the parser,
 * registers one subcommand per descriptor and parses the arguments. Parsing only records the
 * chosen command through SetSelectedCommand; the command itself runs after Execute returns. The
 * exit code is 0 for success or help output and 1 for a failed command or any exception.
 */
using McMaster.Extensions.CommandLineUtils;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Reflection;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public class ConsoleApplicationController
    {
        public ILogger Logger { get; private set; }
        public IServiceProvider ServiceProvider { get; private set; }

        internal ConsoleCommand SelectedCommand { get; private set; }

        public int Run(string[] args)
        {
            try
            {
                // Services must exist before SetLogger, which resolves the logger factory from
                // them. If either step throws, Critical falls back to stderr because Logger is
                // still null.
                SetupServices();
                SetLogger();

                var app = CreateApplication();

                CreateCommands(app);

                // The return value is ignored; the OnExecute callback of the matched subcommand
                // sets SelectedCommand. Unexpected arguments throw and end up in Critical with
                // exit code 1.
                app.Execute(args);

                if (SelectedCommand != null)
                {
                    var result = SelectedCommand.Run();

                    if (result.Sucess) { return Success(); }

                    return Error(result.Message);
                }
                else
                {
                    // No subcommand was given. Help is printed unless --help or --version already
                    // produced output, and the exit code is 0 either way.
                    if (!app.IsShowingInformation)
                    {
                        app.ShowHelp();
                    }
                    return 0;
                }
            }
            catch (Exception ex)
            {
                return Critical(ex);
            }
        }

        public void SetLogger()
        {
            Logger = ServiceProvider.GetRequiredService<ILoggerFactory>().CreateLogger<ConsoleApplicationController>();
        }

        private int Critical(Exception ex)
        {
            if (Logger != null)
            {
                Logger.LogCritical(ex, ex.Message);
            }
            else
            {
                Console.Error.WriteLine(ex.Message);
            }

            return 1;
        }

        private int Error(string error)
        {
            if (Logger != null)
            {
                Logger.LogError(error);
            }
            else
            {
                Console.Error.WriteLine(error);
            }

            return 1;
        }

        private int Success()
        {
            Logger?.LogInformation("Done.");

            return 0;
        }

        public CommandLineApplication CreateApplication()
        {
            // Unknown arguments throw instead of being collected.
            CommandLineApplication app = new CommandLineApplication(throwOnUnexpectedArg: true);
            var assembly = GetType().GetTypeInfo().Assembly;

            app.Name = assembly.GetName().Name;
            app.FullName = "EstimatorFLEX Web Application Manager.";
            app.Description = "This tool allows you to manage EstimatorFLEX Web Application.";
            // The assembly must carry AssemblyFileVersionAttribute, or reading Version fails.
            var version = assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
            app.VersionOption("-v|--version", version).Description = "Shows the version information.";
            app.HelpOption("-?|-h|--help").Description = "Shows this help information.";

            return app;
        }

        private void SetupServices()
        {
            var services = new ServiceCollection();

            services.AddServices();

            ServiceProvider = services.BuildServiceProvider();
            // The result is the same provider, so it is discarded.
            ServiceProvider.Configure();
        }

        public void CreateCommands(CommandLineApplication app)
        {
            var descriptorManager = ServiceProvider.GetRequiredService<ICommandDescriptorManager>();

            foreach (var desc in descriptorManager.Items)
            {
                var cmd = new ConsoleCommand(ServiceProvider, desc);
                cmd.Configure(app, this);
            }
        }

        internal void SetSelectedCommand(ConsoleCommand command)
        {
            SelectedCommand = command;
        }
    }
}
