/*
 * Tests of the core types: the language mapping, the Changed event and the derived flags of
 * UserUIPreferences, the culture-invariant typography CSS, and the dividers and button content of
 * SRichDynamicForm.
 */
using System.Globalization;
using Bunit;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Inputs;
using Jalnovik.IxlaLix.Inputs.DynamicForms;
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Xunit;

namespace Jalnovik.IxlaLix.Pages.Tests;

public class CoreTests : PagesTestContext
{
    [Fact]
    public void CulturesMapToSupportedLanguagesAndBack()
    {
        Assert.Equal(SupportedLanguage.Arabic, new CultureInfo("ar-EG").ToSupportedLanguage());
        Assert.Equal(SupportedLanguage.Chinese, new CultureInfo("zh-Hans").ToSupportedLanguage());
        Assert.Equal(SupportedLanguage.English, new CultureInfo("de-DE").ToSupportedLanguage());
        Assert.Equal("es", SupportedLanguage.Spanish.ToCultureInfo().Name);
    }

    [Fact]
    public async Task EveryPreferenceChangeIsRaisedAndRtlAndDarknessFollow()
    {
        var preferences = new UserUIPreferences();
        // Counting handler calls checks that each of the four setters below raises Changed exactly
        // once. That includes density, which reaches Changed through the callback that
        // UserUIPreferences gave AppTheme.
        var changes = 0;
        preferences.Changed += () => changes++;

        await preferences.SetUILanguageAsync("ar");
        preferences.SetPaletteMode(PaletteMode.Dark);
        preferences.SetContentFontScale(1.2);
        preferences.CurrentAppTheme.UpdateDensity(true);

        Assert.Equal(4, changes);
        Assert.True(preferences.IsRTL);
        Assert.True(preferences.IsDarkTheme);
        // Switching to French afterwards shows that IsRTL is read from the current culture each
        // time, not kept from when Arabic was set.
        await preferences.SetUILanguageAsync("fr");
        Assert.False(preferences.IsRTL);
    }

    [Fact]
    public void ContentTypographyCssWritesTheScaleInvariantly()
    {
        var culture = CultureInfo.CurrentCulture;
        // Under fr-FR the default number format writes 1.25 as "1,25", which CSS cannot read, so
        // this proves the factor is formatted with the invariant culture.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        try
        {
            var css = new UserUIPreferences().CurrentAppTheme.BuildContentTypographyCss(1.25);
            // The 6rem is the theme's H1 FontSize, left for CSS to multiply by the 1.25 factor.
            Assert.Contains(".content-scope .mud-typography-h1 { font-size: calc(6rem * 1.25); }", css);
        }
        finally
        {
            // Restoring the culture in finally keeps later tests on this thread off fr-FR, even
            // when the assertion fails.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void DynamicFormDividesItsItemsAndHidesItsButtonsWhenAsked()
    {
        Render<MudPopoverProvider>();
        RenderFragment buttons = builder => builder.AddMarkupContent(0, "<button id='save'>Save</button>");
        var cut = Render<SRichDynamicForm>(parameters => parameters
            .Add(form => form.Model, new QuickSettings())
            .Add(form => form.ShowItemDivider, true)
            .Add(form => form.ButtonContent, buttons));

        Assert.Equal(3, cut.FindAll(".mud-divider").Count);
        Assert.Single(cut.FindAll("#save"));

        // Blazor keeps parameters that are not passed again, so ButtonContent is still set here
        // and the button disappears only because of HideButtonContent.
        cut.Render(parameters => parameters.Add(form => form.HideButtonContent, true));
        Assert.Empty(cut.FindAll("#save"));
    }
}
