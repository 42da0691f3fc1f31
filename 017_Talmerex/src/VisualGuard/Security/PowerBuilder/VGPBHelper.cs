using System;
using System.Linq;
using System.Text;
using Talmerex.VisualGuard.Security.Exceptions;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.PowerBuilder
{
    /// <summary>
    /// The operations a PowerBuilder client asks for through its request files: authentication
    /// (user name and password, or a token given back earlier), the security of the application
    /// for the user, the state of the repository and the renewal of a token. Each answer is a set
    /// of "key=value" lines; multiple values are separated by '|'.
    /// </summary>
    public static class VGPBHelper
    {
        public const string Separator = "|";

        /// <summary>
        /// Authenticates the request's user ("UserName" with "Password", which may be a token)
        /// with the mode the request names ("AuthenticationMode": VG by default); a refused
        /// authentication is thrown with its status.
        /// </summary>
        public static VGAuthenticationState Authentication(VGSecurityRuntime runtime, VGPBReaderParam param)
        {
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime");
            }
            string userName = param.GetRequiredParam("UserName");
            string password = param.GetParam("Password") ?? param.GetParam("Token") ?? string.Empty;
            VGAuthenticationMode mode = ReadMode(param.GetParam("AuthenticationMode"));

            VGAuthenticationState state = mode == VGAuthenticationMode.VisualGuard
                ? runtime.AuthenticateWithToken(userName, password)
                : runtime.Authenticate(userName, password, mode);
            if (state.IsFailed)
            {
                throw new VGPBRequestException("authentication of '" + userName + "' refused: " + state.Status);
            }
            return state;
        }

        /// <summary>
        /// Authenticates the request's user and gives the application's security for them: the
        /// user, a token for later requests, the roles and the granted permissions.
        /// </summary>
        public static string Authorization(VGSecurityRuntime runtime, VGPBReaderParam param, out VGAuthenticationState state)
        {
            state = Authentication(runtime, param);
            VGPrincipal principal = runtime.Principal as VGPrincipal;
            if (principal == null)
            {
                throw new InvalidOperationException("the runtime holds no principal after authentication");
            }
            VGIdentity identity = (VGIdentity)principal.Identity;

            StringBuilder answer = new StringBuilder();
            Line(answer, "authenticationstatus", state.Status.ToString());
            Line(answer, "username", identity.Name);
            Line(answer, "userid", identity.UserId.ToString());
            Line(answer, "applicationid", runtime.ApplicationId.ToString());
            Line(answer, "token", runtime.CreateAuthenticationToken(principal));
            Line(answer, "roles", string.Join(Separator, principal.Roles.Select(r => r.Name)));
            Line(answer, "permissions", string.Join(Separator, principal.Permissions.Cast<VGPermission>().Select(p => p.FullName)));
            return answer.ToString();
        }

        /// <summary>True when the runtime's repository can be read.</summary>
        public static bool IsOnline(VGSecurityRuntime runtime, VGPBReaderParam param)
        {
            try
            {
                runtime.CheckContext(true);
                return runtime.Storage != null;
            }
            catch (Exception ex)
            {
                Talmerex.VisualGuard.Security.Common.VGTrace.TraceException(ex);
                return false;
            }
        }

        /// <summary>
        /// Checks that the request's token ("Token", for "UserName") is still valid for its user;
        /// an expired or unknown token is refused.
        /// </summary>
        public static void RefreshToken(VGSecurityRuntime runtime, VGPBReaderParam param)
        {
            string userName = param.GetRequiredParam("UserName");
            string token = param.GetRequiredParam("Token");
            if (!Talmerex.VisualGuard.Security.Common.VGAuthenticationToken.IsToken(token))
            {
                throw new VGPBRequestException("the 'Token' parameter is not a token");
            }
            VGAuthenticationState state = runtime.AuthenticateWithToken(userName, token);
            if (state.IsFailed)
            {
                throw new VGPBRequestException("the token of '" + userName + "' is refused: " + state.Status);
            }
        }

        /// <summary>The mode named by its PowerBuilder code (VG, AD, WC) or its name; VG when none is given.</summary>
        private static VGAuthenticationMode ReadMode(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return VGAuthenticationMode.VisualGuard;
            }
            switch (value.Trim().ToUpperInvariant())
            {
                case "VG":
                    return VGAuthenticationMode.VisualGuard;
                case "AD":
                case "WC":
                    return VGAuthenticationMode.Windows;
            }
            return (VGAuthenticationMode)Enum.Parse(typeof(VGAuthenticationMode), value.Trim(), true);
        }

        private static void Line(StringBuilder answer, string key, string value)
        {
            answer.Append(key).Append('=').Append(value ?? string.Empty).Append(Environment.NewLine);
        }
    }
}
