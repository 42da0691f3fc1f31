/*
 * Wraps the rest of the pipeline so its response can be rewritten after authorization has run.
 * Invoke swaps the response body for a memory stream, runs the next delegate, and then copies the
 * buffered bytes to the real stream. When HttpContext.Items holds VGCleanUpData true, as
 * VGPolicyHandler sets for RetrieveWithParm in Silence mode, it first removes a non-empty
 * "content" property from a JSON object. The constructor validates the configuration and attaches
 * a trace file before any request is served. UseVGPSMiddleware must register it ahead of the
 * authorization step, so that step runs inside its _next call.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Talmerex.VisualGuard.Security.PowerServer.Model;
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
namespace Talmerex.VisualGuard.Security.PowerServer.Service
{
    public class VGPSMiddleware
    {
        #region Private Variable
        private readonly RequestDelegate _next;
        private readonly VGPSConfiguration _settings;
        #endregion Private Variable

        #region Constructor

        /// <summary>
        /// Conventional middleware is constructed once when the pipeline is built, so missing
        /// configuration throws at startup and not on each request.
        /// </summary>
        public VGPSMiddleware(RequestDelegate next, IOptions<VGPSConfiguration> options)
        {
            _next = next;
            _settings = options.Value;
            Init();

        }

        #endregion

        #region Public Methods

        public async Task Invoke(HttpContext context)
        {
            try
            {
                // Makes the request body rewindable, so VGPolicyHandler can read it and still
                // leave it for the action.
                context.Request.EnableBuffering();
                // All downstream writes go to the memory stream. The real stream is kept to
                // receive the final bytes and is put back in finally.
                var originalBodyStream = context.Response.Body;
                using (var responseBody = new MemoryStream())
                {
                    context.Response.Body = responseBody;
                    try
                    {
                        // Authorization and the endpoint run inside this call. VGPolicyHandler
                        // stores the VGCleanUpData flag read next as a bool, and the cast would
                        // throw on any other value.
                        await _next(context);
                        //need to check the variable context here, if Data has to be cleaned up, we need to remove the content from the response
                        if (context.Items.ContainsKey("VGCleanUpData") && (bool)context.Items["VGCleanUpData"])
                        {
                            VGPSTrace.WriteVerbose("Need to clean up data");
                            context.Response.Body.Seek(0, SeekOrigin.Begin);
                            using (var reader = new StreamReader(
                                        context.Response.Body, Encoding.UTF8, true, 1024, true))
                            {
                                var respString = reader.ReadToEndAsync().Result;
                                //a refused request has no data to clean up (its response may have no body)
                                var jObject = string.IsNullOrWhiteSpace(respString) ? null : JsonConvert.DeserializeObject(respString) as JObject;
                                // Only a JSON object whose content property has child values is
                                // stripped: {"content":[1],"x":1} becomes {"x":1}, while
                                // {"content":[]} is kept. A JSON array or other non-object becomes
                                // null here and is written back unchanged. Text that is not JSON
                                // throws and is rethrown from the outer catch.
                                if (jObject != null && jObject.Property("content") != null && jObject.Property("content").Value.HasValues)
                                {
                                    jObject.Property("content").Remove();
                                }
                                // JObject.ToString writes indented JSON, so the forwarded body can
                                // differ from the original in whitespace as well as lacking
                                // content.
                                respString = jObject == null ? respString : jObject.ToString();
                                var customReponse = new MemoryStream(Encoding.UTF8.GetBytes(respString));
                                context.Response.Body.Seek(0, SeekOrigin.Begin);
                                await customReponse.CopyToAsync(originalBodyStream);
                            }
                        }
                        else
                        {
                            // The downstream write left the position at the end; without
                            // rewinding, CopyToAsync would copy nothing.
                            context.Response.Body.Seek(0, SeekOrigin.Begin);
                            await responseBody.CopyToAsync(originalBodyStream);
                        }
                    }
                    finally
                    {
                        // Restores the real stream before the memory stream is disposed, so
                        // anything after this middleware writes to the client.
                        context.Response.Body = originalBodyStream;
                    }
                }
            }
            catch (Exception ex)
            {
                throw VGPSTrace.TraceException(ex);
            }
        }
        #endregion Public Methods
        #region Private Methods

        /// <summary>
        /// Validation runs first, so an invalid configuration throws before any trace file is
        /// opened.
        /// </summary>
        private void Init()
        {
            ValidateMiddleware();
            AttachTraceListener();
        }

        /// <summary>
        /// Requires a configuration with non-blank IdentityServerUrl and PolicyName; each failure
        /// throws InvalidOperationException with its own message.
        /// </summary>
        private void ValidateMiddleware()
        {
            if (_settings == null)
            {
                throw new InvalidOperationException("Could not find VGPowerServer Configuration");
            }

            if (string.IsNullOrWhiteSpace(_settings.IdentityServerUrl))
            {
                throw new InvalidOperationException("Could not find Identity Server Url in VGPowerServer Configuration");
            }

            if (string.IsNullOrWhiteSpace(_settings.PolicyName))
            {
                throw new InvalidOperationException("Could not find Policy Name in VGPowerServer Configuration");
            }
        }

        /// <summary>
        /// Sets the global trace level from configuration and, only while no listener is attached,
        /// sends trace output to VGTraceOut.Txt beside the entry assembly. With TraceLevel Off, the
        /// level set by VGPSTrace's static constructor stays in force. An existing file is
        /// truncated, so each start begins empty, and FileShare.ReadWrite lets others open it
        /// meanwhile. A failure is traced only at Verbose and otherwise ignored, and tracing goes
        /// on without a file.
        /// </summary>
        internal void AttachTraceListener()
        {
            if (_settings.TraceLevel == System.Diagnostics.TraceLevel.Off)
            {
                return;
            }

            VGPSTrace.Level = _settings.TraceLevel;

            if (VGPSTrace.Level != System.Diagnostics.TraceLevel.Off &&
                VGPSTrace.DefaultListener == null)
            {
                try
                {
                    var baseDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    string filePath = Path.Combine(baseDirectory, "VGTraceOut.Txt");

                    System.Diagnostics.TextWriterTraceListener listener;
                    if (!File.Exists(filePath))
                    {
                        listener = new System.Diagnostics.TextWriterTraceListener(File.CreateText(filePath));
                    }
                    else
                    {
                        var stream = new FileStream(filePath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                        listener = new System.Diagnostics.TextWriterTraceListener(stream);
                    }

                    if (listener != null)
                    {
                        VGPSTrace.DefaultListener = listener;
                    }
                }
                catch (System.Exception ex)
                {
                    VGPSTrace.TraceExceptionIf(VGPSTrace.TraceVerbose, ex);
                }
            }
        }
        #endregion Private Methods
    }

    public static class VGPSMiddlewareExtensions
    {
        public static IApplicationBuilder UseVGPSMiddleware(this IApplicationBuilder builder)
        {
            return builder.UseMiddleware<VGPSMiddleware>();
        }
    }
}
