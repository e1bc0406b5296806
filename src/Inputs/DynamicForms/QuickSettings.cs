using Jalnovik.IxlaLix.Core;

namespace Jalnovik.IxlaLix.Inputs.DynamicForms;

/// <summary>
/// The model of the quick settings form: each setting beside the callback that applies it, and
/// the items of the language select.
/// </summary>
public class QuickSettings
{
    public double ContentFontScale { get; set; }

    public Action<double>? ContentFontScaleChanged { get; set; }

    public SupportedLanguage Language { get; set; }

    public Func<IEnumerable<(object Value, string Text)>>? LanguageItemsProvider { get; set; }

    public Func<SupportedLanguage, Task>? LanguageChanged { get; set; }

    public PaletteMode PaletteMode { get; set; }

    public Action<PaletteMode>? PaletteModeChanged { get; set; }

    public bool Density { get; set; }

    public Action<bool>? DensityChanged { get; set; }
}
