using System.Collections.Generic;

namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public abstract class CommandDescriptor
    {
        private readonly List<CommandParameter> parameters = new List<CommandParameter>();

        public CommandDescriptor(string commandName, string commandDescription)
        {
            CommandName = commandName;
            CommandDescription = commandDescription;
        }

        public string CommandName { get; private set; }

        public string CommandDescription { get; private set; }

        public IEnumerable<CommandParameter> Parameters => parameters;

        public void AddParameter(CommandParameter parameter)
        {
            parameters.Add(parameter);
        }
    }
}
