/*
 * Adapts an option parameter to a command-line option built from its Template. Options that take
 * no argument act as presence flags.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using McMaster.Extensions.CommandLineUtils;
using Microsoft.Extensions.Logging;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public class ConsoleApplicationCommandOption : ConsoleApplicationCommandParameter
    {
        public ConsoleApplicationCommandOption(ILogger logger, CommandParameter source) : base(logger, source)
        {}

        public CommandOption Option { get; private set; }

        public override void Configure(CommandLineApplication app)
        {
            // For example, "-s|--webapi <URL>" with RequiresArgument becomes a single-value
            // option, while a flag without an argument becomes NoValue.
            Option = app.Option(Source.Template, Source.Description, Source.RequiresArgument ? CommandOptionType.SingleValue : CommandOptionType.NoValue);
        }

        protected override void AssignParameterValueCore(ICommandContext context, string value)
        {
            // A flag that was not given leaves the context untouched, so its seeded default stays.
            // Configure must have run first, or Option is null.
            if (!Option.HasValue() && !Source.RequiresArgument)
            {
                return;
            }

            // For a flag that was given, null is passed on, because only its presence matters.
            base.AssignParameterValueCore(context, Source.RequiresArgument ? value : null);
        }

        public override string GetValue()
        {
            if (!Option.HasValue())
            {
                return null;
            }

            return Option.Value();
        }
    }
}
