/*
 * Renders the page layouts with test bodies and checks the error screen and its way home, the
 * email layout's order, the continuous-pages drawer built from the sections a body registers, and
 * breadcrumbs shown only for more than one item. Every test starts from a 1280-pixel window set in
 * the constructor.
 */
using Bunit;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jalnovik.IxlaLix.Pages.Tests;

public class LayoutTests : PagesTestContext
{
    public LayoutTests() => SetWindowWidth(1280);

    /// <summary>
    /// Each row pairs a layout with text that its error title and its button must contain;
    /// SLayoutPlain is checked for texts different from the other eight.
    /// </summary>
    public static TheoryData<Type, string, string> ErrorScreens => new()
    {
        { typeof(SLayoutAuthentication), "Something went wrong", "Go home" },
        { typeof(SLayoutContinuousPages), "Something went wrong", "Go home" },
        { typeof(SLayoutExtensionMain), "Something went wrong", "Go home" },
        { typeof(SLayoutExtensionPopup), "Something went wrong", "Go home" },
        { typeof(SLayoutManagementSystem), "Something went wrong", "Go home" },
        { typeof(SLayoutManagementSystemAuth), "Something went wrong", "Go home" },
        { typeof(SLayoutPlain), "Error", "PrimaryButtonLabel" },
        { typeof(SLayoutSingleActionType1), "Something went wrong", "Go home" },
        { typeof(SLayoutSingleActionType2), "Something went wrong", "Go home" },
    };

    [Theory]
    [MemberData(nameof(ErrorScreens))]
    public void ThrowingBodyShowsTheErrorScreenWhoseButtonGoesHome(Type layout, string title, string buttonLabel)
    {
        // The layout type is known only at run time here, so the tree is built by hand instead of
        // through RenderLayout, with ThrowingBody as the Body parameter.
        var cut = Render(builder =>
        {
            builder.OpenComponent(0, layout);
            builder.AddComponentParameter(1, "Body", (RenderFragment)(body =>
            {
                body.OpenComponent<ThrowingBody>(0);
                body.CloseComponent();
            }));
            builder.CloseComponent();
        });
        // The click sets ThrowingBody's flag, so its next render throws and the layout's error
        // boundary shows the error screen.
        cut.Find("#throw").Click();

        var errorState = cut.FindComponent<ApplicationErrorState>();
        Assert.Contains(title, errorState.Markup);
        var button = errorState.Find("button");
        Assert.Contains(buttonLabel, button.TextContent);

        // The button must both recover the boundary and navigate. The checks after it prove the
        // navigation, the removal of the error screen, and a body rendered again from its initial
        // state.
        button.Click();

        // This is bUnit's base URI joined with the HomePath "/home" that PagesTestContext
        // registers.
        Assert.Equal("http://localhost/home", Services.GetRequiredService<NavigationManager>().Uri);
        Assert.Empty(cut.FindComponents<ApplicationErrorState>());
        Assert.Contains("Body content", cut.Markup);
    }

    [Fact]
    public void EmailLayoutPutsTheBodyBetweenHeaderAndFooter()
    {
        var cut = RenderLayout<LayoutEmailUN>(body => body.AddContent(0, "Mail text"));

        var markup = cut.Find(".email-wrap").InnerHtml;
        // Comparing positions inside the wrapper checks the order: the header closes before the
        // body text, and the footer opens after it.
        Assert.True(markup.IndexOf("</header>") < markup.IndexOf("Mail text"));
        Assert.True(markup.IndexOf("Mail text") < markup.IndexOf("<footer>"));
    }

    [Fact]
    public void ContinuousPagesDrawerLinksToTheSectionsTheBodyRegisters()
    {
        // SectionsBody adds two sections to the cascaded collection in OnInitialized, and the
        // drawer is expected to list them as links in the order they were added.
        var cut = RenderLayout<SLayoutContinuousPages>(body =>
        {
            body.OpenComponent<SectionsBody>(0);
            body.CloseComponent();
        });

        var links = cut.FindAll(".mud-drawer a");
        Assert.Equal(["Introduction", "Details"], links.Select(link => link.TextContent.Trim()));
        // The second link targets the "details" id as a fragment of the current URI, and the body
        // renders a section with that id.
        Assert.Equal("http://localhost/#details", links[1].GetAttribute("href"));
        Assert.NotNull(cut.Find("section#details"));
    }

    [Fact]
    public void ManagementSystemShowsBreadcrumbsOnlyForMoreThanOneItem()
    {
        // LayoutService is scoped, so this is the instance the layout reads, and editing its list
        // changes what the layout renders.
        var crumbs = Services.GetRequiredService<LayoutService>().LayoutInfo.BreadCrumbItems;
        var second = crumbs[1];
        crumbs.RemoveAt(1);
        var cut = RenderLayout<SLayoutManagementSystem>(body => { });
        Assert.Empty(cut.FindAll(".mud-breadcrumbs"));

        crumbs.Add(second);
        // A render without new parameters picks up the second item, restored into the shared list.
        cut.Render();
        Assert.Equal(2, cut.FindAll(".mud-breadcrumb-item").Count);
    }
}
