namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public abstract class CommandParameter
    {
        public CommandParameter(string name, string displayName, string description, string template)
        {
            DisplayName = displayName;
            Description = description;
            Template = template;
        }

        public string DisplayName { get; private set; }

        public string Description { get; private set; }

        public string Template { get; private set; }

        public bool IsOption => Template.StartsWith("-");

        public bool RequiresArgument => Template.Contains("<");

        public string SecurityWarningMessage { get; protected set; }

        public bool HasSecurityWarningMessage => !string.IsNullOrEmpty(SecurityWarningMessage);

        public bool ShouldRequestValue(string value)
        {
            return RequiresArgument && value == null;
        }

        public string GetDefaultValue(ICommandContext context)
        {
            return GetDefaultValueCore(context);
        }

        public void AssignParameter(ICommandContext context, string value)
        {
            AssignParameterCore(context, value);
        }

        protected abstract string GetDefaultValueCore(ICommandContext context);

        protected abstract void AssignParameterCore(ICommandContext context, string value);
    }
}
