using System.Security.Claims;
using Microsoft.AspNetCore.Components.Authorization;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// Stand-in for a sign-in service: no password, no server. It starts signed out; LoginAsync signs
/// the given name in and LogoutAsync signs out, each notifying the new state at once.
/// </summary>
public class MockAuthenticationStateProvider : AuthenticationStateProvider
{
    private AuthenticationState state = new(new ClaimsPrincipal(new ClaimsIdentity()));

    public override Task<AuthenticationState> GetAuthenticationStateAsync() => Task.FromResult(state);

    public Task LoginAsync(string name) =>
        SetStateAsync(new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, name)], "Mock")));

    public Task LogoutAsync() => SetStateAsync(new ClaimsPrincipal(new ClaimsIdentity()));

    private Task SetStateAsync(ClaimsPrincipal user)
    {
        state = new AuthenticationState(user);
        NotifyAuthenticationStateChanged(Task.FromResult(state));
        return Task.CompletedTask;
    }
}
