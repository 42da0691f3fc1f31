namespace Talmerex.VisualGuard.Security
{
    /// <summary>The kind of program an application of the repository is.</summary>
    public enum VGApplicationType
    {
        Neutral = 0,
        All = Neutral,
        Definition = Neutral,
        NotVerifiable = Neutral,
        WinForms = 1,
        RichClient = WinForms,
        Classic = WinForms,
        NetFramework = WinForms,
        WebApplication = 2,
        Web = WebApplication,
        WebForm = WebApplication,
        WebSite = WebApplication,
        AspNet = WebApplication,
        /// <summary>An ASP.NET 2.0 web site: its secured path is the site's folder.</summary>
        AspDotnet20 = WebApplication,
        ASPNet20 = WebApplication,
        AspNetCoreWebApp = 3,
        WebApiCore = 4,
        NetCoreConsoleApp = 5,
        PowerBuilder = 6,
        PBApp = PowerBuilder,
        AutomationPowerBuilder = 7,
        WebServiceSmallAudit = 8,
        WebServiceBigAudit = 9,
        VGWebApp = 10,
        CustomApplication = 11,
        NetCustom = CustomApplication,
        PLA = 12,
        BizTalk = 13,
        Workflow = 14,
        WindevApp = 15,
        /// <summary>An ASP.NET 1.1 web application, secured through its assembly.</summary>
        AspDotnet11 = 16,
        /// <summary>An ASP.NET 2.0 web application project, secured through its assembly.</summary>
        AspDotnet20WAP = 17
    }
}
