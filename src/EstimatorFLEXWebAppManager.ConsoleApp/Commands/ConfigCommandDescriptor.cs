/*
 * Declares the "Config" command and its three URL options. CommandDescriptorManager finds this
 * class by reflection, and ConsoleCommand lowercases its name, so users type "config".
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;
using VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp.Parameters;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public sealed class ConfigCommandDescriptor : CommandDescriptor
    {
        public ConfigCommandDescriptor()
            : base("Config", "Configures EstimatorFLEX Web Application.")
        {
            this.AddParameter(new WebAPIUrlCommandParameter());
            this.AddParameter(new AuthUrlCommandParameter());
            this.AddParameter(new ReportsServerUrlCommandParameter());
        }
    }
}
