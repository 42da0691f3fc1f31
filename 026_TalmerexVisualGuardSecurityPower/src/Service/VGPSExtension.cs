/*
 * Registers the service's security at startup: it binds and checks the "VGPSConfiguration"
 * section, then sets up JWT bearer authentication, a configured authorization policy and the
 * singletons that policy needs. The settings object read here feeds both the bearer authority and
 * the policy name. Call it once while building the service collection, before the host is built.
 */
using System;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Talmerex.VisualGuard.Security.PowerServer.Model;
using Talmerex.VisualGuard.Security.PowerServer.PolicyHandler;
using Talmerex.VisualGuard.Security.PowerServer.Service;
using Talmerex.VisualGuard.Security.PowerServer.Cache;

namespace Talmerex.VisualGuard.Security.PowerServer.Service
{

    /// <summary>
    /// Extension methods for IdentityServer configuration
    /// </summary>
    public static class VGPSExtension
    {
        /// <summary>
        /// Configurer Identity Server (mise en oeuvre de la sécurité dans le service)
        /// </summary>
        public static IServiceCollection AddVGPSIdentityServer(this IServiceCollection services, IConfiguration configuration)
        {
            try
            {
                services.AddOptions();

                IConfigurationSection section = configuration.GetSection("VGPSConfiguration");
                services.Configure<VGPSConfiguration>(section);

                // Binds the section again into a local object so it can be checked and used now,
                // because Configure only binds when options are later resolved.
                var settings = configuration.GetSection("VGPSConfiguration").Get<VGPSConfiguration>();

                if (settings == null)
                {
                    throw new InvalidOperationException("Could not find VGPowerServerConfiguration");
                }
                else if (string.IsNullOrWhiteSpace(settings.IdentityServerUrl))
                {
                    throw new InvalidOperationException("Could not find IdentityServerUrl in VGPowerServerConfiguration");
                }
                else if (settings.PowerServerVersion == 0)
                {
                    throw new InvalidOperationException("Could not find PowerServerVersion in VGPowerServerConfiguration");
                }

                services.AddAuthentication("Bearer")
                .AddJwtBearer("Bearer", options =>
                {
                    options.Authority = settings.IdentityServerUrl;
                    options.RequireHttpsMetadata = false;
                    options.IncludeErrorDetails = true;

                    // Issuer and lifetime are checked but audience is not; the skew accepts a
                    // token up to 300 seconds past its expiry.
                    options.TokenValidationParameters = new TokenValidationParameters
                    {
                        ValidateAudience = false,
                        ValidateIssuer = true,
                        ValidateLifetime = true,
                        ClockSkew = TimeSpan.FromSeconds(300)
                    };
                });

                services.AddAuthorization(
                    options =>
                    {
                        // The policy name comes from configuration; endpoints using it must
                        // satisfy VGPolicyRequirement, which the handler registered below
                        // evaluates.
                        options.AddPolicy(settings.PolicyName,
                            policy => { policy.Requirements.Add(new VGPolicyRequirement()); });
                    });

                services.AddSingleton<IAuthorizationHandler, VGPolicyHandler>();
                services.AddHttpContextAccessor();
                services.AddSingleton<VGPSCache>();

                services.AddMemoryCache();

                return services;
            }
            catch(Exception ex)
            {
                // Every failure, including the checks above, passes through
                // VGPSTrace.TraceException, and the exception it returns is thrown.
                throw VGPSTrace.TraceException(ex);
            }
        }

    }
}
