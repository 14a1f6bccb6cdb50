/*
 * Defines the -s|--webapi option for the WebAPI server URL. Its default is the context value
 * seeded from config, and any supplied value is passed to the URL check before it is stored under
 * Name.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp
{
    public sealed class WebAPIUrlCommandParameter : CommandParameter
    {
        public static readonly string Name = "WebAPIURL";

        public WebAPIUrlCommandParameter()
            : base(Name, "EstimatorFLEX WebAPI URL", 
                   "The EstimatorFLEX WebAPI Server URL (Required).",
                   "-s|--webapi <URL>")
        {
        }

        protected override string GetDefaultValueCore(ICommandContext context)
        {
            return context.GetContextData<string>(Name);
        }

        protected override void AssignParameterCore(ICommandContext context, string value)
        {
            // The context entry is written only after this check returns.
            ValidationHelpers.EnsureValidUrl(value, Name);

            context.SetContextData(Name, value);
        }
    }
}
