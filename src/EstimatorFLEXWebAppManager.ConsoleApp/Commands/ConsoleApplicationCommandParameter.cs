/*
 * Base for the argument and option adapters that bridge descriptor parameters to the command-line
 * parser. Create chooses the adapter from IsOption. Configure registers the parameter with the
 * parser, and after parsing AssignParameterValue moves the parsed value into the command context.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using McMaster.Extensions.CommandLineUtils;
using Microsoft.Extensions.Logging;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public abstract class ConsoleApplicationCommandParameter : ConsoleApplicationCommandParameterCore
    {
        private ILogger Logger;
        public abstract void Configure(CommandLineApplication app);
        public abstract string GetValue();

        public ConsoleApplicationCommandParameter(ILogger logger, CommandParameter source) : base(source)
        {
            Logger = logger;
        }

        public static ConsoleApplicationCommandParameter Create(ILogger logger, CommandParameter parameter)
        {
            if (parameter.IsOption)
            {
                return new ConsoleApplicationCommandOption(logger, parameter);
            }
            else
            {
                return new ConsoleApplicationCommandArgument(logger, parameter);
            }
        }

        public void AssignParameterValue(ICommandContext context)
        {
            string value = GetValue();
            // When the source asks for it, the parsed value is replaced by one from
            // RequestParameterValue. The security warning is logged only when the value is kept as
            // parsed.
            if (Source.ShouldRequestValue(value))
            {
                value = RequestParameterValue(context);                
            }
            else if (Source.HasSecurityWarningMessage)
            {
                Logger.LogWarning(Source.SecurityWarningMessage);                
            }

            AssignParameterValueCore(context, value);
        }
    }
}
