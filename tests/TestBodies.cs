using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Jalnovik.IxlaLix.Pages.Tests;

/// <summary>
/// A page body with a button that makes it throw on its next render, as the example's pages do.
/// </summary>
public class ThrowingBody : ComponentBase
{
    private bool fail;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        if (fail) throw new InvalidOperationException("The body failed.");
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "id", "throw");
        builder.AddAttribute(2, "onclick", EventCallback.Factory.Create(this, () => fail = true));
        builder.AddContent(3, "Body content");
        builder.CloseElement();
    }
}

/// <summary>
/// A page body that registers two sections with SLayoutContinuousPages and renders them.
/// </summary>
public class SectionsBody : ComponentBase
{
    [CascadingParameter] public ICollection<DisplayPageComponent> DisplayPageComponents { get; set; } = null!;

    protected override void OnInitialized()
    {
        DisplayPageComponents.Add(new DisplayPageComponent { PageComponentId = "intro", PageComponentTitle = "Introduction" });
        DisplayPageComponents.Add(new DisplayPageComponent { PageComponentId = "details", PageComponentTitle = "Details" });
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        foreach (var section in DisplayPageComponents)
        {
            builder.OpenElement(0, "section");
            builder.AddAttribute(1, "id", section.PageComponentId);
            builder.AddContent(2, section.PageComponentTitle);
            builder.CloseElement();
        }
    }
}
