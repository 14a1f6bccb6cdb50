using McMaster.Extensions.CommandLineUtils;

namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public abstract class ConsoleApplicationCommandParameterCore
    {
        public ConsoleApplicationCommandParameterCore(CommandParameter source)
        {
            Source = source;
        }

        public CommandParameter Source { get; private set; }

        public bool IsSupported(ICommandContext context)
        {
            return true;
        }

        protected string RequestParameterValue(ICommandContext context)
        {
            return Prompt.GetString(Source.DisplayName, Source.GetDefaultValue(context));
        }

        protected virtual void AssignParameterValueCore(ICommandContext context, string value)
        {
            Source.AssignParameter(context, value);
        }
    }
}
