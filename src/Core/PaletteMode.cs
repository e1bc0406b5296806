/*
 * Light or dark palette picked in the quick settings; UserUIPreferences starts in Light.
 */
namespace Jalnovik.IxlaLix.Core;

public enum PaletteMode
{
    Light,
    Dark
}
