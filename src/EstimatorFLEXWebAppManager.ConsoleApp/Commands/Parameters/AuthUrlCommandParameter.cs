/*
 * Defines the -t|--auth option for the authorization server URL. Its default comes from the
 * context entry seeded from config. A new value is passed to the URL check and only then written
 * over that entry.
 */
using VALNOTEC.BELROTIX.CommandLineUtils.Abstractions;

namespace VALNOTEC.BELROTIX.WebApp.Manager.ConsoleApp.Parameters
{
    public sealed class AuthUrlCommandParameter : CommandParameter
    {
        public static readonly string Name = "AuthURL";

        public AuthUrlCommandParameter()
            : base(Name, "BELROTIX Authorization Server URL",
                   "The BELROTIX Authorization Server URL (Required).",
                   "-t|--auth <URL>")
        {
        }

        protected override string GetDefaultValueCore(ICommandContext context)
        {
            // Yields the stored URL from Initialize, or whatever an earlier assignment wrote.
            return context.GetContextData<string>(Name);
        }

        protected override void AssignParameterCore(ICommandContext context, string value)
        {
            ValidationHelpers.EnsureValidUrl(value, Name);

            context.SetContextData(Name, value);
        }
    }
}
