using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VALNOTEC.BELROTIX.Logging
{
    public static class LoggingServiceCollectionExtensions
    {
        public static IServiceCollection AddBelrotixLogging(this IServiceCollection services)
        {
            return services.AddLogging(builder => builder.AddConsole());
        }
    }
}
