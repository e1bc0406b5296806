using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// Hands the application's title, navigation and paths to the layouts.
/// </summary>
public class LayoutService
{
    public LayoutInfo LayoutInfo { get; set; } = new();
}

public class LayoutInfo
{
    public string ApplicationTitle { get; set; } = string.Empty;

    /// <summary>
    /// Drawer content of the layouts that have a side menu.
    /// </summary>
    public RenderFragment? NavMenuContent { get; set; }

    /// <summary>
    /// Where the home link and the error screen's button go.
    /// </summary>
    public string HomePath { get; set; } = "/";

    public string? SettingsPath { get; set; }

    /// <summary>
    /// Shown above the content when it holds more than one item.
    /// </summary>
    public List<BreadcrumbItem> BreadCrumbItems { get; set; } = [];
}
