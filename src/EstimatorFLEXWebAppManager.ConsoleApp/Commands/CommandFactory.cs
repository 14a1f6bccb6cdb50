/*
 * Supplies the base factory with every concrete ICommand type in this assembly.
 * ImplementedInterfaces also lists interfaces inherited from base classes, and abstract types are
 * excluded because they cannot be instantiated.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public sealed class CommandFactory : CommandFactoryCore
    {
        public CommandFactory(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

        public override IEnumerable<Type> GetCommandTypesCore()
        {
            return typeof(CommandFactory).GetTypeInfo().Assembly
                .GetTypes()
                .Where(t => t.GetTypeInfo().ImplementedInterfaces.Any(i => i == typeof(ICommand)) && !t.GetTypeInfo().IsAbstract);
        }
    }
}
