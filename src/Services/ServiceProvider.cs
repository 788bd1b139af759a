/*
 * Gives static access to the MAUI app's dependency-injection container through
 * IPlatformApplication.Current, throwing InvalidOperationException when no application is current.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;

namespace ELDEVO.Services
{
    internal static class ServiceProvider
    {
        public static TService GetService<TService>() => Current.GetService<TService>();
        public static TService GetRequiredService<TService>() => Current.GetRequiredService<TService>();

        public static IServiceProvider Current =>
            (IPlatformApplication.Current ?? throw new InvalidOperationException("Cannot resolve current application.")).Services;
    }
}
