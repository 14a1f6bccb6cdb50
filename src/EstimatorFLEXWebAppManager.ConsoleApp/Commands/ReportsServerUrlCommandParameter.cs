/*
 * Defines the -r|--reports option for the reports server URL. The context entry seeded from config
 * serves as its default, and a supplied value goes through the URL check before replacing that
 * entry.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public sealed class ReportsServerUrlCommandParameter : CommandParameter
    {
        public static readonly string Name = "ReportsURL";

        public ReportsServerUrlCommandParameter()
            : base(Name, "EstimatorFLEX Reports Server URL",
                   "The EstimatorFLEX Reports Server URL (Required).",
                   "-r|--reports <URL>")
        {
        }

        protected override string GetDefaultValueCore(ICommandContext context)
        {
            // Reads the same key that AssignParameterCore writes, so the default and the result
            // share one slot.
            return context.GetContextData<string>(Name);
        }

        protected override void AssignParameterCore(ICommandContext context, string value)
        {
            ValidationHelpers.EnsureValidUrl(value, Name);

            context.SetContextData(Name, value);
        }
    }
}
