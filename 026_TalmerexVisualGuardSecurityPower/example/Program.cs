/*
 * Starts the example's ASP.NET Core server: controllers with Newtonsoft JSON, the VisualGuard
 * identity server services, and an example identity server mapped at /identity with the clients of
 * the "Clients" configuration section. The VisualGuard middleware is added ahead of authentication
 * and authorization, and middleware runs in the order it is added. Before the app is built, two
 * permissions of the default runtime get rights on data windows.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Talmerex.VisualGuard.Security.Examples;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission.Extension.PowerServer;
using Talmerex.VisualGuard.Security.PowerServer.Service;

namespace Talmerex.VisualGuard.Security.PowerServer.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllers().AddNewtonsoftJson();
            builder.Services.AddVGPSIdentityServer(builder.Configuration);

            GrantPowerServerRights(VGSecurityManager.DefaultRuntime);

            WebApplication app = builder.Build();
            new VGExampleIdentityServer("/identity", VGSecurityManager.DefaultRuntime.ConfigurationFile,
                builder.Configuration.GetSection("Clients").Get<Dictionary<string, string>>()).Map(app);

            app.UseVGPSMiddleware();
            app.UseAuthentication();
            app.UseAuthorization();
            app.MapControllers();
            app.Run();
        }

        /// <summary>
        /// The PowerServer rights of the sample's permissions, as the console's PowerServer
        /// security editor sets them: the administrators' permission reads, creates and updates
        /// d_orders; "Read only" (every user) reads d_products.
        /// </summary>
        private static void GrantPowerServerRights(VGSecurityRuntime runtime)
        {
            Grant(runtime, "Allow to call restricted method", new VGPowerServerComponentCRUD("d_orders") { CanRead = true, CanCreate = true, CanUpdate = true });
            Grant(runtime, "Read only", new VGPowerServerComponentCRUD("d_products") { CanRead = true });
        }

        private static void Grant(VGSecurityRuntime runtime, string permissionName, VGPowerServerComponentCRUD crud)
        {
            // Single throws unless exactly one permission of the application has this name.
            VGPermission permission = runtime.Permissions.GetAllPermissionByApp(runtime.ApplicationId).Single(p => p.Name == permissionName);
            // A permission that already has any extension is left unchanged, so a rerun does not
            // overwrite rights set before. Otherwise the new rights are saved to the repository
            // through UpdatePermission.
            if (permission.Extensions.Any())
            {
                return;
            }
            VGPermissionExtPowerServerInformation rights = new VGPermissionExtPowerServerInformation { Name = "PowerServer" };
            rights.SetComponentCRUD(crud);
            permission.SetExtension(rights);
            runtime.Permissions.UpdatePermission(permission);
        }
    }
}
