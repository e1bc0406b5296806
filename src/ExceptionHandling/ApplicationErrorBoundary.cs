using Microsoft.AspNetCore.Components.Web;

namespace IxlaLix.ExceptionHandling;

/// <summary>
/// The error boundary that every layout wraps its body in: ChildContent until the body throws,
/// then ErrorContent with the exception, until Recover is called.
/// </summary>
public class ApplicationErrorBoundary : ErrorBoundary
{
}
