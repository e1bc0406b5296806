/*
 * Logs a user in or out through the injected mock authentication provider, then closes the
 * responsive menu's dialog and re-renders the component.
 */
namespace Jalnovik.IxlaLix.Pages
{
  using Microsoft.AspNetCore.Components;
  using Jalnovik.IxlaLix.Core;
  using System.Threading.Tasks;

  public partial class AuthMenu : SMudComponentBase
  {
    private MudResponsiveMenu mudResponsiveMenu { get; set; }

    [Inject] private MockAuthenticationStateProvider AuthProvider { get; set; } = null;
    [Parameter] public string SettingsURL { get; set; }

    private async Task Login()
    {
      await AuthProvider.LoginAsync("John Doe");
      mudResponsiveMenu.CloseDialog();
      // Explicit re-render after the awaited login so the menu shows the new authentication state.
      StateHasChanged();
    }

    private async Task Logout()
    {
      await AuthProvider.LogoutAsync();
      mudResponsiveMenu.CloseDialog();
      // Same re-render as after login, this time reflecting the logged-out state.
      StateHasChanged();
    }
  }
}
