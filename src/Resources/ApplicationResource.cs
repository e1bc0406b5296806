namespace Jalnovik.IxlaLix.Pages.Resources;

/// <summary>
/// Keys of the texts in ApplicationResource.resx, read through
/// <c>IStringLocalizer&lt;ApplicationResource&gt;</c>.
/// </summary>
public class ApplicationResource
{
    public const string Application_Error_Title = nameof(Application_Error_Title);
    public const string Application_Error_Body = nameof(Application_Error_Body);
    public const string Application_Error_PrimaryButtonLabel = nameof(Application_Error_PrimaryButtonLabel);
}
