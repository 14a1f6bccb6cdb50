/*
 * Discovers every CommandDescriptor subclass in this assembly by reflection and creates one
 * instance of each when the manager is constructed. Callers can then look a descriptor up by name
 * or enumerate all of them to build subcommands. Each discovered type must have a public
 * parameterless constructor, because it is created through Activator.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public sealed class CommandDescriptorManager : ICommandDescriptorManager
    {
        private static List<CommandDescriptor> GetCommandDescriptors()
        {
            var items = new List<CommandDescriptor>();
            var types = typeof(CommandDescriptorManager).GetTypeInfo().Assembly
                .GetTypes()
                .Where(t => t.GetTypeInfo().IsSubclassOf(typeof(CommandDescriptor)));

            foreach (var type in types)
            {
                CommandDescriptor instance = null;
                try
                {
                    instance = Activator.CreateInstance(type) as CommandDescriptor;
                }
                catch (Exception e)
                {
                    // Activator wraps a constructor's own exception in a reflection exception, so
                    // the inner one is rethrown to show the descriptor's actual failure.
                    throw e.InnerException;
                }
                items.Add(instance);
            }

            return items;
        }

        /// <summary>
        /// The scan runs once per manager instance; the singleton registration limits it to once
        /// per service provider.
        /// </summary>
        private List<CommandDescriptor> items = GetCommandDescriptors();

        public CommandDescriptorManager()
        {
        }

        public CommandDescriptor GetDescriptor(string name)
        {
            // Matching ignores case, so "config" finds the "Config" descriptor. Returns null when
            // no name matches, and the first match in type order when names repeat.
            return items.FirstOrDefault(i => i.CommandName.Equals(name, System.StringComparison.CurrentCultureIgnoreCase));
        }

        public IEnumerable<CommandDescriptor> Items => items;
    }
}
