using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace QUAVEZA.Mobile.V2.Shared;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// The shared library's own services; the head registers the ones it implements itself.
    /// </summary>
    public static IServiceCollection AddQuaveZaServices(this IServiceCollection services, IConfiguration configuration) => services;
}
