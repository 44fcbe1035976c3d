[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.Subscriptions.Pages.Plans.Areas_Subscriptions_Pages_Plans__PlansList), @"mvc.1.0.view", @"/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml")]
namespace LANBERO.UI.Areas.Subscriptions.Pages.Plans
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.RazorPages;
    using Microsoft.AspNetCore.Mvc.TagHelpers;
    using System;
    using LANBERO.Http;
    using LANBERO.Http.Common.Contexts;
    using LANBERO.Shared.DTOs.Plans;
    using LANBERO.Shared.Models;
    using LANBERO.UI.Common;
    using LANBERO.UI.Common.Extensions;
    using LANBERO.UI.Services.Interfaces;

    #line hidden
    #pragma warning disable 1591

    /// <summary>
    /// Renders the plans table for a PaginatedList&lt;PlanDTO&gt;. It writes either the
    /// empty-content partial or the table, never both.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"164d1c05d936532cbbc1de9d21fd5991b7cb7a1d71c9945882ca8dd6d53659b0", @"/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Subscriptions_Pages_Plans__PlansList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<LANBERO.Shared.Models.PaginatedList<LANBERO.Shared.DTOs.Plans.PlanDTO>>
    {
        /// <summary>
        /// This one static attribute holds the partial name and is reused on every render. Changing
        /// its value changes which partial is shown when the list is empty.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_NoContent", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The scope manager is created only on first use. A render that takes the table
                // branch never builds it.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            Output.Write("\n");

    // Null Model, null Items and an empty Items list all count as "no plans". The checks
    // short-circuit left to right, so Items is never read from a null Model. Because of this, the
    // table header never appears without at least one row.
    if (Model == null || Model.Items == null || Model.Items.Count == 0)
    {


            Output.Write("    ");
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "164d1c05d936532cbbc1de9d21fd5991b7cb7a1d71c9945882ca8dd6d53659b05434", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
#nullable restore
#line 14 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
#nullable restore
#line 14 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
// The _NoContent partial is given a null model on purpose, so it must not rely on any model.
__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Model = null;

#line default
#line hidden
#nullable disable
            __tagHelperExecutionContext.AddTagHelperAttribute("model", __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Model, global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // Child content is rendered only when no tag helper has replaced it. This partial is
            // self-closing, so that body is empty.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End has to pair with the Begin above. If the pair is broken, later tag helpers would
            // run against the wrong execution context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            Output.Write("\n");

    }
        else
        {


            Output.Write("    <div class=\"nk-tb-list nk-tb-ulist\">\r\n        <div class=\"nk-tb-item nk-tb-head\">\r\n" +
" <div class=\"nk-tb-col\"><span class=\"sub-text\">Plan</span></div>\r\n            " +
"<div class=\"nk-tb-col tb-col-sm\"><span class=\"sub-text\">Monthly Charge</span></" +
"div>\r\n            <div class=\"nk-tb-col tb-col-md\"><span class=\"sub-text\">Yearly " +
"Charge</span></div>\r\n            <div class=\"nk-tb-col tb-col-mb\"><span class=\"sub" +
"-text\">Availability</span></div>\r\n            <div class=\"nk-tb-col tb-col-md\">" +
"<span class=\"sub-text\">Status</span></div>\r\n            <div class=\"nk-tb-col nk" +
"-tb-col-tools text-end\">\r\n            </div>\r\n        </div><!-- .nk-tb-item -" +
"->\r\n\r\n");
#nullable restore
#line 41 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
         // Rows follow the order of Model.Items, and only the items held by this page of the list
         // are written.
         foreach (var x in Model.Items)
        {

#line default
#line hidden
#nullable disable
            Output.Write("            <div class=\"nk-tb-item\">\r\n                <div class=\"nk-tb-col\">\r" +
"\n                    <a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line 44 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                        // The name link, View Details and Edit Details all
                                                        // open #updateItemModal with the same plan id. Only
                                                        // Manage Features opens #featureModal. All of them
                                                        // carry x.Id in data-id.
                                                        Write(x.Id);

#line default
#line hidden
#nullable disable
            Output.Write(@""" data-bs-toggle=""modal"">
                        <div class=""user-card"">

                            <div class=""user-info"">
                                <span class=""tb-lead"">");
#nullable restore
#line 47 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                 // Write HTML-encodes the value, so markup in Name or
                                                 // Description appears as text.
                                                 Write(x.Name);

#line default
#line hidden
#nullable disable
            Output.Write(" <span class=\"dot dot-success d-md-none ms-1\"></span></span>\r\n          " +
"                      <span>");
#nullable restore
#line 48 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                 Write(x.Description);

#line default
#line hidden
#nullable disable
            Output.Write("</span>\r\n                            </div>\r\n                         " +
"</div>\r\n                    </a>\r\n                </div>\r\n                <div class" +
"=\"nk-tb-col tb-col-sm\">\r\n                    <span class=\"tb-amount\">");
#nullable restore
#line 53 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                      // Each price is formatted with the culture chosen for its
                                      // own currency field, so the monthly and yearly columns can
                                      // show different symbols. With an en-US culture, 9.5 renders
                                      // as "$9.50".
                                      Write(x.MonthlyPrice.ToString("C", Common.ViewHelper.GetCulture(x.MonthlyCurrency)));

#line default
#line hidden
#nullable disable
            Output.Write("</span>\r\n                </div>\r\n                <div class=\"nk-tb-col tb-col-md" +
"\">\r\n                    <span class=\"tb-amount\">");
#nullable restore
#line 56 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                      // Uses YearlyCurrency, not MonthlyCurrency. Keep the pairing
                                      // so that each amount gets its own symbol.
                                      Write(x.YearlyPrice.ToString("C", Common.ViewHelper.GetCulture(x.YearlyCurrency)));

#line default
#line hidden
#nullable disable
            Output.Write("</span>\r\n                </div>\r\n                <div class=\"nk-tb-col tb-col-mb" +
"\">\r\n                    <ul class=\"list-status\">\r\n                        <li><em");
            // The class is built from four parts: "icon", the status class, "ni" and the status
            // icon. The same two helpers style the Public item below, so both badges look the same
            // for the same boolean.
            BeginWriteAttribute("class", " class=\"", 2128, "\"", 2236, 4);
            WriteAttributeValue("", 2136, "icon", 2136, 4, true);
            WriteAttributeValue(" ", 2140, 
#nullable restore
#line 60 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                                                   Common.ViewHelper.GetStatusClass(x.IsRecommended)

#line default
#line hidden
#nullable disable
            , 2141, 46, false);
            WriteAttributeValue(" ", 2187, "ni", 2188, 3, true);
            WriteAttributeValue(" ", 2190, 
#nullable restore
#line 60 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                                                                                                      Common.ViewHelper.GetStatusIcon(x.IsRecommended)

#line default
#line hidden
#nullable disable
            , 2191, 45, false);
            EndWriteAttribute();
            Output.Write("></em> <span>Recommended</span></li>\r\n                        <li><em");
            BeginWriteAttribute("class", " class=\"", 2305, "\"", 2403, 4);
            WriteAttributeValue("", 2313, "icon", 2313, 4, true);
            WriteAttributeValue(" ", 2317, 
#nullable restore
#line 61 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                                             Common.ViewHelper.GetStatusClass(x.IsPublic)

#line default
#line hidden
#nullable disable
            , 2318, 41, false);
            WriteAttributeValue(" ", 2359, "ni", 2360, 3, true);
            WriteAttributeValue(" ", 2362, 
#nullable restore
#line 61 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                                                                                Common.ViewHelper.GetStatusIcon(x.IsPublic)

#line default
#line hidden
#nullable disable
            , 2363, 40, false);
            EndWriteAttribute();
            Output.Write(@"></em> <span>Public</span></li>
                    </ul>
                </div>
                <div class=""nk-tb-col tb-col-md"">
                    <span");
            // GetStatusClass is always called with true here, so every row gets the same status
            // styling and the text "Active", whatever the plan data.
            BeginWriteAttribute("class", " class=\"", 2560, "\"", 2610, 2);
            WriteAttributeValue("", 2568, "tb-status", 2568, 9, true);
            WriteAttributeValue(" ", 2577, 
#nullable restore
#line 64 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                                          Common.ViewHelper.GetStatusClass(true)

#line default
#line hidden
#nullable disable
            , 2578, 32, false);
            EndWriteAttribute();
            Output.Write(@">Active</span>
                </div>
                <div class=""nk-tb-col nk-tb-col-tools"">
                    <ul class=""nk-tb-actions gx-1"">
                      
                        <li>
                            <div class=""drodown"">
                                <a href=""#"" class=""dropdown-toggle btn btn-icon btn-trigger"" data-bs-toggle=""dropdown""><em class=""icon ni ni-more-h""></em></a>
                                <div class=""dropdown-menu dropdown-menu-end"">
                                    <ul class=""link-list-opt no-bdr"">
                                        <li><a href=""#updateItemModal"" data-id=""");
#nullable restore
#line 74 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                            Write(x.Id);

#line default
#line hidden
#nullable disable
            Output.Write("\" data-bs-toggle=\"modal\"><em class=\"icon ni ni-eye\"></em><span>View Details</span></a></li>\r\n                                        <li><a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line 75 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                            Write(x.Id);

#line default
#line hidden
#nullable disable
            Output.Write("\" data-bs-toggle=\"modal\"><em class=\"icon ni ni-edit\"></em><span>Edit Details</span></a></li>\r\n                                        <li><a href=\"#featureModal\" data-id=\"");
#nullable restore
#line 76 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
                                                                      // The id is written inside a double-quoted
                                                                      // attribute, so the surrounding quotes in the
                                                                      // literals on both sides must stay balanced.
                                                                      Write(x.Id);

#line default
#line hidden
#nullable disable
            Output.Write(@""" data-bs-toggle=""modal""><em class=""icon ni ni-focus""></em><span>Manage Features</span></a></li>
                                        <li class=""divider""></li>
                                        <li><a href=""#""><em class=""icon ni ni-shield-off""></em><span>Make Private</span></a></li>
                                        <li><a href=""#""><em class=""icon ni ni-na""></em><span>De-Activate</span></a></li>
                                    </ul>
                                </div>
                            </div>
                        </li>
                    </ul>
                </div>
            </div><!-- .nk-tb-item -->
");
#nullable restore
#line 88 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
        }

#line default
#line hidden
#nullable disable
            // Closes the list container opened before the loop. It is written even when Items has
            // exactly one entry.
            Output.Write("\r\n    </div><!-- .nk-tb-list -->\r\n");
#nullable restore
#line 90 "/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml"
    }

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<LANBERO.Shared.Models.PaginatedList<LANBERO.Shared.DTOs.Plans.PlanDTO>> Html { get; private set; } = default!;
        #nullable disable
    }
}
namespace LANBERO.UI.Areas.Subscriptions.Pages.Plans
{
    #pragma warning restore 1591
}
