using System.Globalization;
using MudBlazor;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// The signed-in user's UI choices for one circuit: theme, palette, density, language and content
/// font scale. Every setter raises <see cref="Changed"/>, which the layouts and menus listen to.
/// </summary>
public class UserUIPreferences
{
    public UserUIPreferences()
    {
        CurrentAppTheme = new AppTheme(RaiseChanged);
    }

    public event Action? Changed;

    public AppTheme CurrentAppTheme { get; }

    public PaletteMode PaletteMode { get; private set; } = PaletteMode.Light;

    public bool IsDarkTheme => PaletteMode == PaletteMode.Dark;

    public CultureInfo CurrentUICulture { get; private set; } = CultureInfo.CurrentUICulture;

    /// <summary>
    /// Follows the UI culture, so Arabic turns the layouts right-to-left.
    /// </summary>
    public bool IsRTL => CurrentUICulture.TextInfo.IsRightToLeft;

    public MaxWidth ContentMaxWidth { get; } = MaxWidth.Large;

    /// <summary>
    /// Factor applied to the content's text sizes; 1 keeps the theme's sizes.
    /// </summary>
    public double ContentFontScale { get; private set; } = 1;

    public void SetContentFontScale(double scale)
    {
        ContentFontScale = scale;
        RaiseChanged();
    }

    public void SetPaletteMode(PaletteMode mode)
    {
        PaletteMode = mode;
        RaiseChanged();
    }

    public Task SetUILanguageAsync(string cultureName)
    {
        CurrentUICulture = CultureInfo.GetCultureInfo(cultureName);
        RaiseChanged();
        return Task.CompletedTask;
    }

    private void RaiseChanged() => Changed?.Invoke();
}
