/*
 * Responsive menu component: on wider screens it shows caller-supplied content directly, and on
 * extra-small screens it shows that menu's mobile content in a full-screen dialog instead.
 * Parameters set the dialog's component type, header, close behaviour and width.
 * OpenMobileDialogAsync turns them into matching DialogParameters and DialogOptions and keeps the
 * returned reference in activeDialog. CloseDialog and the breakpoint handler are the two paths
 * here that close that reference, so a dialog opened on a narrow screen is dismissed as soon as
 * the layout breakpoint changes.
 */
using Microsoft.AspNetCore.Components;
using MudBlazor;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;

namespace Jalnovik.IxlaLix.Pages
{
    public partial class MudResponsiveMenu : SMudComponentBase
    {
        /// <summary>
        /// Reference to the dialog opened by OpenMobileDialogAsync; null until a dialog is shown
        /// and again after CloseDialog or a breakpoint change closes it.
        /// </summary>
        private IDialogReference? activeDialog;

        private bool menuOpen;

        [Parameter]
        public Type DialogComponentType { get; set; } = typeof(FullScreenDialog);

        [Parameter]
        public bool UseIconButton { get; set; } = true;

        [Parameter]
        public string Label { get; set; } = "Menu";

        [Parameter]
        public string MobileIcon { get; set; } = @"<path d=""M0 0h24v24H0z"" fill=""none""/><path d=""M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z""/>";

        [Parameter]
        public string DesktopIcon { get; set; } = @"<path d=""M0 0h24v24H0z"" fill=""none""/><path d=""M6 10c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm12 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2zm-6 0c-1.1 0-2 .9-2 2s.9 2 2 2 2-.9 2-2-.9-2-2-2z""/>";

        [Parameter]
        public bool CloseButton { get; set; } = true;

        [Parameter]
        public bool NoHeader { get; set; } = false;

        [Parameter]
        public bool BackdropClick { get; set; } = true;

        [Parameter]
        public bool CloseOnEscapeKey { get; set; } = true;

        [Parameter]
        public MaxWidth MaxWidth { get; set; } = MaxWidth.False;

        [Parameter]
        public IDialogService? DialogService { get; set; }

        [Inject]
        private IDialogService? ScopedDialogService { get; set; }

        /// <summary>
        /// A DialogService passed as a parameter takes precedence over the injected one; when both
        /// are null, OpenMobileDialogAsync returns without showing anything.
        /// </summary>
        private IDialogService? EffectiveDialogService => DialogService ?? ScopedDialogService;

        [Parameter]
        public RenderFragment? LargeScreenContent { get; set; }

        [Parameter]
        public RenderFragment? MobileScreenContent { get; set; }

        [Parameter]
        public RenderFragment? CustomMobileScreenActivator { get; set; }

        /// <summary>
        /// Runs on every breakpoint change reported by the breakpoint provider; closing the dialog
        /// here keeps a full-screen mobile dialog from staying open once the large-screen layout
        /// takes over.
        /// </summary>
        private void OnBreakpointChanged(Breakpoint bp)
        {
            menuOpen = false;
            activeDialog?.Close();
            activeDialog = null;
            StateHasChanged();
        }

        public void CloseDialog()
        {
            // Does nothing when no dialog is tracked, so repeated calls are harmless and cause no
            // extra render.
            if (activeDialog != null)
            {
                activeDialog.Close();
                activeDialog = null;
                StateHasChanged();
            }
        }

        public async Task OpenMobileDialogAsync()
        {
            var dialogService = EffectiveDialogService;
            if (dialogService is null) return;
            // Keys must match parameter names on DialogComponentType; the body wraps
            // MobileScreenContent in a new fragment so the dialog renders the caller's mobile
            // content.
            var parameters = new DialogParameters
            {
                { "LeftToRight", true },
                { "FullScreen", true },
                { "CloseButton", CloseButton },
                { "NoHeader", NoHeader },
                { "MaxWidth", MaxWidth },
                { "Title", Label },
                { "BodyContent", (RenderFragment)(builder => builder.AddContent(0, MobileScreenContent)) }
            };

            var options = new DialogOptions
            {
                FullScreen = true,
                FullWidth = true,
                CloseButton = CloseButton,
                BackdropClick = BackdropClick,
                CloseOnEscapeKey = CloseOnEscapeKey,
                NoHeader = NoHeader,
                MaxWidth = MaxWidth,
                Position = DialogPosition.BottomCenter
            };

            // Label is passed both as the ShowAsync title and as the Title parameter; the awaited
            // reference is stored so CloseDialog or a breakpoint change can close it later.
            activeDialog = await dialogService.ShowAsync(DialogComponentType, Label, parameters, options);
        }
    }

}
