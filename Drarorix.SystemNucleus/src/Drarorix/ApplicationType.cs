namespace Drarorix
{
    /// <summary>
    /// The Tools menu a Windows tool is listed in. The tray and the main form name the same menus
    /// with different words, so each menu has one value under every name.
    /// </summary>
    public enum ApplicationType
    {
        SystemTool = 0,
        SystemProgram = SystemTool,
        KnownApplication = SystemTool,
        SecurityTool = 1,
        Administrative = SecurityTool,
        StartupApplication = SecurityTool,
        NetworkTool = 2,
        Network = NetworkTool,
        InstalledApplication = NetworkTool,
        DiagnosticTool = 3,
        Diagnostics = DiagnosticTool,
        ServiceApplication = DiagnosticTool,
        ControlPanelTool = 4,
        ControlPanel = ControlPanelTool,
        Driver = ControlPanelTool,
        AdminTool = 5,
        Process = AdminTool,
        DesktopApplication = 6,
        SystemComponent = DesktopApplication
    }
}
