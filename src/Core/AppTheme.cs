using System.Globalization;
using System.Text;
using MudBlazor;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// The application's MudTheme, with the element density and the content typography that
/// <see cref="UserUIPreferences"/> controls.
/// </summary>
public class AppTheme : MudTheme
{
    private readonly Action densityChanged;

    public AppTheme(Action densityChanged)
    {
        this.densityChanged = densityChanged;
    }

    /// <summary>
    /// Dense menus, lists and app bars when true.
    /// </summary>
    public bool ElementDense { get; private set; }

    public void UpdateDensity(bool dense)
    {
        ElementDense = dense;
        densityChanged();
    }

    /// <summary>
    /// CSS that scales every typography of this theme by <paramref name="scale"/> inside the
    /// layouts' <c>.content-scope</c> element.
    /// </summary>
    public string BuildContentTypographyCss(double scale)
    {
        var typographies = new (string Name, BaseTypography Typography)[]
        {
            ("h1", Typography.H1), ("h2", Typography.H2), ("h3", Typography.H3),
            ("h4", Typography.H4), ("h5", Typography.H5), ("h6", Typography.H6),
            ("subtitle1", Typography.Subtitle1), ("subtitle2", Typography.Subtitle2),
            ("body1", Typography.Body1), ("body2", Typography.Body2),
            ("button", Typography.Button), ("caption", Typography.Caption),
            ("overline", Typography.Overline)
        };
        var factor = scale.ToString(CultureInfo.InvariantCulture);
        var css = new StringBuilder();
        foreach (var (name, typography) in typographies)
        {
            css.Append($".content-scope .mud-typography-{name} {{ font-size: calc({typography.FontSize} * {factor}); }}\n");
        }
        return css.ToString();
    }
}
