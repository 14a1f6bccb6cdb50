using System.Collections.Generic;

namespace VALNOTEC.BELROTIX.CommandLineUtils.Abstractions
{
    public abstract class CommandContext : ICommandContext
    {
        private readonly Dictionary<string, object> data = new Dictionary<string, object>();

        public CommandContext(string commandName)
        {
            CommandName = commandName;
        }

        public string CommandName { get; private set; }

        public virtual void Initialize()
        {
        }

        public T GetContextData<T>(string name)
        {
            return data.TryGetValue(name, out var value) ? (T)value : default(T);
        }

        public void SetContextData(string name, object value)
        {
            data[name] = value;
        }
    }
}
