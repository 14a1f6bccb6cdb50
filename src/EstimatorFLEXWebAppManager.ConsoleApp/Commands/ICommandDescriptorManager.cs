using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using System.Collections.Generic;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public interface ICommandDescriptorManager
    {
        IEnumerable<CommandDescriptor> Items { get; }

        CommandDescriptor GetDescriptor(string name);
    }
}
