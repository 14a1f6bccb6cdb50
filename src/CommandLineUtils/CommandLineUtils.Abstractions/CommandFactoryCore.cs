using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public abstract class CommandFactoryCore : ICommandFactory
    {
        private readonly IServiceProvider serviceProvider;

        public CommandFactoryCore(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        public abstract IEnumerable<Type> GetCommandTypesCore();

        public ICommand CreateCommand(string commandName)
        {
            var type = GetCommandTypesCore().FirstOrDefault(t => t.Name.Equals(commandName + "Command", StringComparison.OrdinalIgnoreCase));
            if (type == null)
            {
                throw new ArgumentException($"Command '{commandName}' not found.");
            }

            return (ICommand)Activator.CreateInstance(type, serviceProvider);
        }
    }
}
