using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using MudBlazor;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.Extensions.Localization;
using Jalnovik.AppComponent.DynamicDataGrid;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Inputs;
using Jalnovik.IxlaLix.Display;
using static Jalnovik.IxlaLix.Pages.Resources.ApplicationResource;

namespace Jalnovik.IxlaLix.Pages;

/// <summary>
/// Holds the namespace-wide using directives for this namespace. Execute has no body.
/// </summary>
public class _Imports
{
    protected void Execute()
    {

    }
}
