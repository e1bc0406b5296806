using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using Jalnovik.IxlaLix.Inputs.DynamicForms;

namespace Jalnovik.IxlaLix.Pages;

/// <summary>
/// Provides options for configuring application preferences such as theme and language settings.
/// </summary>
/// <remarks>The <see cref="QuickSettingsMenu"/> component displays a menu containing quick settings that can be
/// accessed from the main page layout. Users can customize various application preferences, including their selected
/// theme, language, and other UI options. The component can also include a link to a dedicated settings page for
/// applications that require all configurations to be managed from a single location. Use this component to enhance
/// user experience by offering easy access to personalized settings within the application.</remarks>
public partial class QuickSettingsMenu : SMudComponentBase
{
    /// <summary>
    ///     Gets or sets the URL of the settings page where users can configure all available settings.
    /// </summary>
    /// <remarks>
    ///     Specify this property if you want to include a link to the full settings page in the QuickSettingsMenu.
    /// </remarks>
    [Parameter] public string SettingsURL { get; set; }

    /// <summary>
    ///     Provides a mapping between supported languages and their corresponding culture information.
    /// </summary>
    private static readonly Dictionary<SupportedLanguage, System.Globalization.CultureInfo> LanguageMap = new()
    {
        {SupportedLanguage.Arabic, new System.Globalization.CultureInfo("ar")},
        {SupportedLanguage.Chinese, new System.Globalization.CultureInfo("zh-Hans")},
        {SupportedLanguage.English, new System.Globalization.CultureInfo("en-US")},
        {SupportedLanguage.French, new System.Globalization.CultureInfo("fr")},
        {SupportedLanguage.Russian, new System.Globalization.CultureInfo("ru")},
        {SupportedLanguage.Spanish, new System.Globalization.CultureInfo("es")}
    };

    private QuickSettings quickSettings = new();
    private bool menuOpen;

    /// <summary>
    /// Must sync before the first render, otherwise the form binds to an empty QuickSettings.
    /// </summary>
    protected override void OnInitialized()
    {
        base.OnInitialized();
        SyncQuickSettingsFromPreferences();
    }

    private void SyncQuickSettingsFromPreferences()
    {
        // Each Changed callback writes straight to UserUIPreferences, which then raises
        // OnUserUIPreferencesChanged and rebuilds this object from the stored values.
        quickSettings = new QuickSettings
        {
            // UI Settings
            ContentFontScale = UserUIPreferences.ContentFontScale,
            ContentFontScaleChanged = scale => UserUIPreferences.SetContentFontScale(scale),
            Language =  UserUIPreferences.CurrentUICulture.ToSupportedLanguage(),
            LanguageItemsProvider = () =>
                SupportedLanguageHelper.LanguageMap.Select(kvp => ((object)kvp.Key, kvp.Value.NativeName)),
            LanguageChanged = lang => UserUIPreferences.SetUILanguageAsync(lang.ToCultureInfo().Name),

            PaletteMode = UserUIPreferences.PaletteMode,
            PaletteModeChanged = mode => UserUIPreferences.SetPaletteMode(mode),

            Density = UserUIPreferences.CurrentAppTheme.ElementDense,
            DensityChanged = density => UserUIPreferences.CurrentAppTheme.UpdateDensity(density)
        };
    }

    /// <summary>
    /// Runs when preferences change from anywhere, including this menu's own callbacks, so the
    /// shown values always match the stored ones.
    /// </summary>
    protected override void OnUserUIPreferencesChanged()
    {
        base.OnUserUIPreferencesChanged();
        SyncQuickSettingsFromPreferences();
        // Needed because the change can arrive from outside this component's own event handlers,
        // where Blazor would not re-render on its own.
        StateHasChanged();
    }
}
