/*
 * Helpers that add a CascadingValue component with a given Value and ChildContent to a render
 * tree, so that the value's type is inferred from the argument.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

// The helpers that Razor writes for <CascadingValue Value="this"> in the compiled layouts.
namespace __Blazor.Jalnovik.IxlaLix.Pages.SLayoutManagementSystemAuth
{
    internal static class TypeInference
    {
        public static void CreateCascadingValue_0<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, RenderFragment __arg1)
        {
            // The seq, __seq0 and __seq1 arguments come from the caller, so the render tree diff
            // matches the same frames on every render.
            __builder.OpenComponent<CascadingValue<TValue>>(seq);
            __builder.AddComponentParameter(__seq0, "Value", __arg0);
            __builder.AddComponentParameter(__seq1, "ChildContent", __arg1);
            __builder.CloseComponent();
        }
    }
}

namespace __Blazor.Jalnovik.IxlaLix.Pages.SLayoutSingleActionType1
{
    internal static class TypeInference
    {
        /// <summary>
        /// Delegates to the helper of SLayoutManagementSystemAuth, so both layouts add their
        /// cascading value in one way.
        /// </summary>
        public static void CreateCascadingValue_0<TValue>(RenderTreeBuilder __builder, int seq, int __seq0, TValue __arg0, int __seq1, RenderFragment __arg1) =>
            SLayoutManagementSystemAuth.TypeInference.CreateCascadingValue_0(__builder, seq, __seq0, __arg0, __seq1, __arg1);
    }
}
