/*
 * Builds and runs the example Blazor Server app. It registers MudBlazor, localization and a mock
 * sign-in provider, and it registers one UserUIPreferences and one LayoutService per circuit
 * scope. It then maps the App component with interactive server rendering.
 */
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Pages.Example.Components;
using Microsoft.AspNetCore.Components.Authorization;
using MudBlazor;
using MudBlazor.Services;

var builder = WebApplication.CreateBuilder(args);
// Serves MudBlazor's CSS and script from its package when run from the build output.
builder.WebHost.UseStaticWebAssets();

builder.Services.AddRazorComponents().AddInteractiveServerComponents();
builder.Services.AddMudServices();
builder.Services.AddLocalization();
builder.Services.AddScoped<UserUIPreferences>();
// The factory builds a new LayoutInfo with its own breadcrumb list for each scope, so one
// circuit's edits to that list stay in that circuit.
builder.Services.AddScoped(_ => new LayoutService
{
    LayoutInfo = new LayoutInfo
    {
        ApplicationTitle = "IxlaLix Pages",
        HomePath = "/",
        SettingsPath = "/management-system",
        NavMenuContent = menu =>
        {
            menu.OpenComponent<NavMenu>(0);
            menu.CloseComponent();
        },
        BreadCrumbItems = [new BreadcrumbItem("Home", "/"), new BreadcrumbItem("Example", null, disabled: true)]
    }
});
builder.Services.AddScoped<MockAuthenticationStateProvider>();
// Forwarding to the registered MockAuthenticationStateProvider makes both service types resolve to
// one instance per scope, so the state changes LoginAsync notifies reach the components that read
// the AuthenticationStateProvider.
builder.Services.AddScoped<AuthenticationStateProvider>(services => services.GetRequiredService<MockAuthenticationStateProvider>());
builder.Services.AddAuthorization();

var app = builder.Build();

app.UseAntiforgery();
app.MapStaticAssets();
app.MapRazorComponents<App>().AddInteractiveServerRenderMode();

app.Run();
