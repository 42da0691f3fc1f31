using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Angular;
using Talmerex.VisualGuard.Security.Angular.Engine;

namespace Talmerex.VisualGuard.Security.Angular.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Services.AddHttpContextAccessor();
            // Added as a global filter, so the attribute applies to every controller.
            builder.Services.AddControllers(options => options.Filters.Add(new VGAnonymousAttribute()));

            WebApplication app = builder.Build();
            // Registered after Build because the accessor comes from the built service provider.
            VGSecurityManager.AddRuntimeProvider(new VGSecurityRuntimeProviderCore(app.Services.GetRequiredService<IHttpContextAccessor>()), VGExecutionContextType.Web);
            app.MapControllers();
            app.Run();
        }
    }
}
