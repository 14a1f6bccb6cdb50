/*
 * Adapts a non-option parameter to one positional command-line argument named by its DisplayName.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using McMaster.Extensions.CommandLineUtils;
using Microsoft.Extensions.Logging;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public class ConsoleApplicationCommandArgument : ConsoleApplicationCommandParameter
    {
        public ConsoleApplicationCommandArgument(ILogger logger, CommandParameter source) : base(logger, source)
        {
        }

        public CommandArgument Argument { get; private set; }

        public override void Configure(CommandLineApplication app)
        {
            Argument = app.Argument(Source.DisplayName, Source.Description, multipleValues: false);
        }

        /// <summary>
        /// Returns null until Configure has created the argument, and also when the user gave no
        /// value.
        /// </summary>
        public override string GetValue()
        {
            return Argument?.Value;
        }
    }
}
