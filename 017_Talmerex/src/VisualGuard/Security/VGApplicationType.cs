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
        AspDotnet11 = WebApplication,
        AspDotnet20 = WebApplication,
        ASPNet20 = WebApplication,
        AspDotnet20WAP = WebApplication,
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
        WindevApp = 15
    }
}
