/*
 * Gives each test a bUnit context with the example app's services, using test titles and paths. It
 * also hooks the context's asynchronous disposal into xUnit's lifetime, so the services are
 * disposed after every test.
 */
using Bunit;
using Jalnovik.IxlaLix.Core;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using MudBlazor.Services;
using Xunit;

namespace Jalnovik.IxlaLix.Pages.Tests;

/// <summary>
/// A bUnit context with the services registered as the example app registers them.
/// </summary>
public abstract class PagesTestContext : BunitContext, IAsyncLifetime
{
    protected PagesTestContext()
    {
        // Loose mode lets MudBlazor's JavaScript calls that have no setup return default values
        // instead of failing the render.
        JSInterop.Mode = JSRuntimeMode.Loose;
        Services.AddMudServices();
        Services.AddLocalization();
        Services.AddScoped<UserUIPreferences>();
        // The HomePath "/home" and the two breadcrumbs are the values LayoutTests checks against.
        Services.AddScoped(_ => new LayoutService
        {
            LayoutInfo = new LayoutInfo
            {
                ApplicationTitle = "Test App",
                HomePath = "/home",
                SettingsPath = "/settings",
                BreadCrumbItems = [new BreadcrumbItem("Home", "/home"), new BreadcrumbItem("Page", null, true)]
            }
        });
        Services.AddScoped<MockAuthenticationStateProvider>();
        Services.AddScoped<AuthenticationStateProvider>(provider => provider.GetRequiredService<MockAuthenticationStateProvider>());
        // Removing earlier registrations lets AddAuthorizationCore, which only adds services not
        // yet registered, put in its default authorization service and policy provider.
        Services.RemoveAll<IAuthorizationService>();
        Services.RemoveAll<IAuthorizationPolicyProvider>();
        Services.AddAuthorizationCore();
    }

    Task IAsyncLifetime.InitializeAsync() => Task.CompletedTask;

    // MudBlazor's services are only asynchronously disposable.
    Task IAsyncLifetime.DisposeAsync() => DisposeAsync().AsTask();

    /// <summary>
    /// Resolved from the same services the rendered components use, so tests read the instance the
    /// menus change.
    /// </summary>
    protected UserUIPreferences Preferences => Services.GetRequiredService<UserUIPreferences>();

    /// <summary>
    /// The browser window's width that MudBlazor's breakpoints see: 400 is a phone (Xs).
    /// </summary>
    protected void SetWindowWidth(int width) =>
        JSInterop.Setup<BrowserWindowSize>("mudResizeListener.getBrowserWindowSize")
            .SetResult(new BrowserWindowSize { Width = width, Height = 800 });

    /// <summary>
    /// Passes the fragment as the layout's Body, the only parameter these tests set.
    /// </summary>
    protected IRenderedComponent<TLayout> RenderLayout<TLayout>(RenderFragment body) where TLayout : LayoutComponentBase =>
        Render<TLayout>(parameters => parameters.Add(layout => layout.Body, body));
}
