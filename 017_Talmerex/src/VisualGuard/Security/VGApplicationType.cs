/*
 * Lists the kinds of application a repository can secure, with values from 0 to 17. Each kind has
 * one Description text on its first name, and some kinds have other names of the same value. An
 * alias is the same number, so code that compares, stores or switches on any alias treats it
 * exactly like the named member.
 */
using System.ComponentModel;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>The kind of program an application of the repository is.</summary>
    public enum VGApplicationType
    {
        [Description("Application known by its name only")]
        Neutral = 0,
        /// <summary>
        /// All, Definition and NotVerifiable equal Neutral (0): a check against All matches only 0,
        /// not every type.
        /// </summary>
        All = Neutral,
        Definition = Neutral,
        NotVerifiable = Neutral,
        [Description("Windows Forms or WPF application")]
        WinForms = 1,
        /// <summary>
        /// Other names of WinForms (1).
        /// </summary>
        RichClient = WinForms,
        Classic = WinForms,
        NetFramework = WinForms,
        [Description("ASP.NET web site")]
        WebApplication = 2,
        /// <summary>
        /// Web through ASPNet20 are all 2, while AspDotnet11 (16) and AspDotnet20WAP (17) are
        /// separate values further down.
        /// </summary>
        Web = WebApplication,
        WebForm = WebApplication,
        WebSite = WebApplication,
        AspNet = WebApplication,
        /// <summary>An ASP.NET 2.0 web site: its secured path is the site's folder.</summary>
        AspDotnet20 = WebApplication,
        ASPNet20 = WebApplication,
        [Description("ASP.NET Core application")]
        AspNetCoreWebApp = 3,
        [Description("ASP.NET Core web API")]
        WebApiCore = 4,
        [Description(".NET Core console application")]
        NetCoreConsoleApp = 5,
        [Description("PowerBuilder application with PowerServer")]
        PowerBuilder = 6,
        /// <summary>
        /// Same value as PowerBuilder (6); AutomationPowerBuilder (7) is a different type.
        /// </summary>
        PBApp = PowerBuilder,
        [Description("PowerBuilder application")]
        AutomationPowerBuilder = 7,
        [Description("Web service (short audit)")]
        WebServiceSmallAudit = 8,
        [Description("Web service (full audit)")]
        WebServiceBigAudit = 9,
        [Description("Web application (source folder)")]
        VGWebApp = 10,
        [Description("Custom application")]
        CustomApplication = 11,
        NetCustom = CustomApplication,
        [Description("PLA application")]
        PLA = 12,
        [Description("BizTalk application")]
        BizTalk = 13,
        [Description("Workflow application")]
        Workflow = 14,
        [Description("WinDev application")]
        WindevApp = 15,
        /// <summary>An ASP.NET 1.1 web application, secured through its assembly.</summary>
        [Description("ASP.NET web site (version 1.1)")]
        AspDotnet11 = 16,
        /// <summary>An ASP.NET 2.0 web application project, secured through its assembly.</summary>
        [Description("ASP.NET web application project")]
        AspDotnet20WAP = 17
    }
}
