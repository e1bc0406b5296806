/*
 * Drives the app-bar menus inside SLayoutManagementSystemAuth at a desktop width of 1280 and a
 * phone width of 400. The tests cover signing in and out, the full-screen dialog the account menu
 * opens on a phone, the unread items of the notification menu, and the quick settings that write
 * to UserUIPreferences and restyle the layout.
 */
using Bunit;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using MudBlazor;
using Xunit;

namespace Jalnovik.IxlaLix.Pages.Tests;

/// <summary>
/// The app-bar menus, as SLayoutManagementSystemAuth holds them.
/// </summary>
public class MenuTests : PagesTestContext
{
    /// <summary>
    /// The width is set up before rendering so that the layout's first window-size query through
    /// JavaScript interop already returns it.
    /// </summary>
    private IRenderedComponent<SLayoutManagementSystemAuth> RenderShell(int windowWidth)
    {
        SetWindowWidth(windowWidth);
        return RenderLayout<SLayoutManagementSystemAuth>(body => body.AddContent(0, "Page"));
    }

    [Fact]
    public void AccountMenuSignsInAndOut()
    {
        var cut = RenderShell(1280);

        // While signed out, the account menu shows a button; after the click, the menu shows an
        // avatar with the initial J.
        cut.FindComponent<AuthMenu>().Find("button").Click();
        var avatar = cut.FindComponent<AuthMenu>().Find(".mud-avatar");
        Assert.Equal("J", avatar.TextContent.Trim());

        avatar.Click();
        // The sign-out item is looked for only inside the open popover, so items of closed menus
        // cannot match.
        cut.FindAll(".mud-popover-open .mud-menu-item").Single(item => item.TextContent.Contains("Sign out")).Click();

        // WaitForAssertion retries until the sign-out state has re-rendered the menu, which may
        // happen after the click returns.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindComponent<AuthMenu>().FindAll(".mud-avatar")));
    }

    [Fact]
    public void SigningInFromThePhoneDialogClosesTheDialog()
    {
        // At 400 pixels the layout is at MudBlazor's Xs breakpoint, where the account button opens
        // a FullScreenDialog.
        var cut = RenderShell(400);

        cut.FindComponent<AuthMenu>().Find("button").Click();
        cut.WaitForComponent<FullScreenDialog>();
        Assert.Contains("Menu", cut.Find(".mud-dialog-title").TextContent);
        cut.FindAll(".mud-dialog .mud-menu-item").Single(item => item.TextContent.Contains("Login")).Click();

        // Choosing Login must both close the dialog and sign in; the avatar check afterwards
        // confirms the sign-in.
        cut.WaitForAssertion(() => Assert.Empty(cut.FindComponents<FullScreenDialog>()));
        Assert.Equal("J", cut.FindComponent<AuthMenu>().Find(".mud-avatar").TextContent.Trim());
    }

    [Fact]
    public void PhoneDialogClosesWithItsCloseButton()
    {
        var cut = RenderShell(400);

        cut.FindComponent<AuthMenu>().Find("button").Click();
        cut.WaitForComponent<FullScreenDialog>();
        cut.Find(".mud-dialog .mud-button-close").Click();

        cut.WaitForAssertion(() => Assert.Empty(cut.FindComponents<FullScreenDialog>()));
    }

    [Fact]
    public void NotificationMenuMarksAClickedItemRead()
    {
        var cut = RenderShell(1280);
        var bell = cut.Find("button[aria-label='Open notifications']");

        bell.Click();
        Assert.Equal(5, cut.FindAll(".mud-popover-open .mud-menu-item").Count);
        // The bold entries are the unread ones: two of the five menu items.
        Assert.Equal(["New comment on your post", "Reminder: Meeting at 3 PM"], cut.FindAll(".mud-popover-open strong").Select(item => item.TextContent));

        // Clicking the first unread item closes the menu, and after reopening it only the second
        // entry is bold, so the click marked the first one read.
        cut.FindAll(".mud-popover-open .mud-menu-item")[0].Click();
        cut.WaitForAssertion(() => Assert.Empty(cut.FindAll(".mud-popover-open")));
        cut.Find("button[aria-label='Open notifications']").Click();
        Assert.Equal(["Reminder: Meeting at 3 PM"], cut.FindAll(".mud-popover-open strong").Select(item => item.TextContent));
    }

    [Fact]
    public async Task QuickSettingsApplyToThePreferencesAndTheLayout()
    {
        var cut = RenderShell(1280);
        cut.Find("button[aria-label='Quick Settings']").Click();
        // Turning the switch on goes through UpdateDensity, whose callback raises Changed, so the
        // layout renders again with a dense app bar.
        cut.Find(".mud-popover-open .mud-switch input").Change(true);
        Assert.True(Preferences.CurrentAppTheme.ElementDense);
        Assert.Contains("mud-appbar-dense", cut.Find("header").ClassName);

        // A function, so each use finds the selects as they are currently rendered; index 0 is the
        // language select and index 1 the palette select.
        var selects = () => cut.FindComponents<MudSelect<object>>();
        // ValueChanged is invoked directly through the renderer's dispatcher, instead of opening
        // the select's popover and clicking an item.
        await cut.InvokeAsync(() => selects()[1].Instance.ValueChanged.InvokeAsync(PaletteMode.Dark));
        Assert.True(Preferences.IsDarkTheme);

        await cut.InvokeAsync(() => selects()[0].Instance.ValueChanged.InvokeAsync(SupportedLanguage.Arabic));
        Assert.True(Preferences.IsRTL);
        // Arabic's culture reads right to left, so IsRTL turns true and the layout's RTL provider
        // gets MudBlazor's rtl class.
        Assert.Contains("mud-application-layout-rtl", cut.Find(".mud-rtl-provider").ClassName);

        await cut.InvokeAsync(() => cut.FindComponent<MudNumericField<double>>().Instance.ValueChanged.InvokeAsync(1.5));
        Assert.Equal(1.5, Preferences.ContentFontScale);
        // 1rem is the theme's body1 size, and the scaled CSS sits in a style element that follows
        // the content-scope element.
        Assert.Contains(".content-scope .mud-typography-body1 { font-size: calc(1rem * 1.5); }", cut.Find(".content-scope ~ style").TextContent);
    }
}
