/*
 * Renders a fixed HTML email shell: font preconnect hints and a web-font stylesheet link, an
 * embedded CSS block, then one wrapper div holding a static header, the page content from the
 * inherited Body fragment, and a static footer. Body is the only part that changes between
 * renders; everything else is constant markup emitted in the same order each time.
 */
using Microsoft.AspNetCore.Components.Rendering;
using Jalnovik.IxlaLix.Core;

namespace Jalnovik.IxlaLix.Pages;

/// <summary>
/// Most rules in the style block are scoped under the email-wrap class, so the wrapper div opened
/// below must carry that class for the header, body and footer styling to apply.
/// </summary>
public class LayoutEmailUN : SLayoutComponentBase
{
    /// <summary>
    /// Each sequence number marks a fixed position in this tree so the renderer can match frames
    /// between renders; the numbers must stay constant and ascending, and any inserted frame needs
    /// a value that keeps that order.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Markup content is written unescaped. The two preconnect links open connections to the
        // font hosts before the stylesheet request that follows them.
        __builder.AddMarkupContent(0, "<link rel=\"preconnect\" href=\"https://fonts.googleapis.com\">\n<link rel=\"preconnect\" href=\"https://fonts.gstatic.com\" crossorigin>\n<link href=\"https://fonts.googleapis.com/css2?family=Roboto+Condensed:ital,wght@0,400;0,700;1,400;1,700&family=Roboto:ital,wght@0,400;0,700;1,400;1,700&display=swap\" rel=\"stylesheet\">\n\n");
        // The 720px max-width with auto margins centers a single content column. The footer's
        // row-reverse direction places the logo div, which comes first in its markup, at the
        // trailing end next to the right-aligned text.
        __builder.AddMarkupContent(1, "<style type=\"text/css\">\n    body {\n        background: #ebebeb;\n        color: #333333;\n        -webkit-font-smoothing: antialiased;\n    }\n\n    .email-wrap {\n        max-width: 720px;\n        margin: auto;\n        background: #ffffff;\n        font-family: Roboto, sans-serif;\n        font-size: 0.875rem;\n    }\n\n        .email-wrap header {\n            background: #f4f4f4;\n            border-bottom: 5px solid #009edb;\n            padding: 20px;\n            display: flex;\n            flex-direction: row;\n            align-items: center;\n        }\n\n            .email-wrap header .logo {\n                padding-right: 20px;\n                margin-right: 20px;\n                border-right: 1px solid #000000;\n            }\n\n            .email-wrap header h1 {\n                font-family: 'Roboto Condensed', sans-serif;\n                font-weight: bold;\n                line-height: 1;\n                font-size: 1.5rem;\n                text-transform: none;\n                letter-spacing: 0.027em;\n                color: #4d4d4d;\n                margin-bottom: 0;\n            }\n\n        .email-wrap a {\n            color: #000000;\n            border-bottom: dotted 0.1rem #333333;\n        }\n\n            .email-wrap a:hover {\n                border-bottom: none;\n            }\n\n        .email-wrap img {\n            max-width: 100%;\n        }\n\n        .email-wrap header p.tagline {\n            color: #4d4d4d;\n        }\n\n        .email-wrap .email-body {\n            padding: 40px 20px;\n        }\n\n            .email-wrap .email-body h1, h2, h3, h4, h5, h6 {\n                margin-bottom: 20px;\n                font-family: 'Roboto Condensed', sans-serif;\n                color: #000000;\n            }\n\n            .email-wrap .email-body p {\n                margin-bottom: 20px;\n            }\n\n            .email-wrap .email-body ol {\n                margin-bottom: 20px;\n                margin-left: 25px;\n            }\n\n            .email-wrap .email-body ul {\n                margin-bottom: 20px;\n                margin-left: 25px;\n                list-style-type: inherit;\n            }\n\n            .email-wrap .email-body img {\n                margin-bottom: 20px;\n            }\n\n        .email-wrap footer {\n            border-top: #009edb solid 5px;\n            background: #333333;\n            color: #ffffff;\n            padding: 20px;\n            text-align: right;\n            display: flex;\n            flex-direction: row-reverse;\n            align-items: center;\n        }\n\n            .email-wrap footer a {\n                color: #ffffff;\n                border-bottom: dotted 0.1rem #999999;\n            }\n\n            .email-wrap footer p {\n                margin-bottom: 0;\n            }\n\n            .email-wrap footer .footer-img {\n                margin-left: 20px;\n            }\n\n                .email-wrap footer .footer-img img {\n                    height: 30px;\n                }\n</style>\n");
        __builder.OpenElement(2, "div");
        __builder.AddAttribute(3, "class", "email-wrap");
        __builder.AddMarkupContent(4, "<header><div class=\"logo\"><img height=\"45\" src=\"https://assets.example/images/logo-en.svg\"></div>\n        <div class=\"text\"><h1>Peace, dignity and equality<br>on a healthy planet</h1></div></header>\n    ");
        // Body is placed between the header and the footer. The .email-body spacing rules for
        // headings, paragraphs, lists and images apply only if that content supplies an element
        // with that class, because this layout adds none.
        __builder.AddContent(5, Body);
        __builder.AddMarkupContent(6, "\n    ");
        // The footer image has no height attribute, unlike the header logo's 45. Its 30px height
        // comes from the .footer-img img rule.
        __builder.AddMarkupContent(7, "<footer><div class=\"footer-img\"><img src=\"https://assets.example/images/logo-en.svg\" alt=\"Organization Logo\"></div>\n        <p>\n            Digital Services Bureau (DSB), <a href=\"#\">Sample Federation</a></p></footer>");
        __builder.CloseElement();
    }
}
