#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.Subscriptions.Pages.Subscribers.Areas_Subscriptions_Pages_Subscribers__SubscriberList), @"mvc.1.0.view", @"/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml")]

namespace LANBERO.UI.Areas.Subscriptions.Pages.Subscribers
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
#nullable restore
#line (1,2)-(1,30) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
using LANBERO.UI.Common;

#line default
#line hidden
#nullable disable
#nullable restore
#line (2,2)-(2,25) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
using LANBERO.Shared.Models;

#line default
#line hidden
#nullable disable
#nullable restore
#line (3,2)-(3,34) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
using Utilities.Extensions;

#line default
#line hidden
#nullable disable
#nullable restore
#line (4,2)-(4,34) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
using LANBERO.Shared.DTOs.Tenants;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"eb2ec93be1fa87a04daf0e31411440906fe1ab2a6eb975dd54d39282e5ad960c", @"/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Areas_Subscriptions_Pages_Subscribers__SubscriberList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<PaginatedList<TenantDTO>>
    #nullable disable
    {
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_NoContent", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning disable 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        #pragma warning restore 0649
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer;
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        /// <summary>
        /// The scope manager is created lazily on first use and then reused for the life of this
        /// page instance. It is bound to this page's writing-scope methods.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\n");
            WriteLiteral("\n");
#nullable restore
#line (7,5)-(7,18) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
// Three cases count as empty: a null model, a null Items list, or a list with zero items. All of
// them show the "_NoContent" partial instead of the table. Since the check short-circuits, the
// foreach below never sees a null Items.
if (Model is null || Model.Items is null || Model.Items.Count == 0)

#line default
#line hidden
#nullable disable
            {
                WriteLiteral("    ");
                // The partial tag is self-closing, so the child-content callback does nothing.
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "eb2ec93be1fa87a04daf0e31411440906fe1ab2a6eb975dd54d39282e5ad960c5838", async() => {
                }
                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
                // The partial name comes from the shared attribute so the tag helper property and
                // the rendered attribute list carry the same "_NoContent" value.
                __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                // The partial tag helper normally sets its own content. Only if it left the output
                // untouched is the child content filled in, and here that child block is empty.
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                // End must pair with the Begin above so the scope manager pops the context it
                // pushed. A missed End leaves later tag helpers in the wrong scope.
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
            }
            else
            {
                // Header columns must stay in the same order as the cells written for each row
                // below, or labels and values fall out of line.
                WriteLiteral(@"    <div class=""nk-tb-list nk-tb-ulist"">
        <div class=""nk-tb-item nk-tb-head"">
            <div class=""nk-tb-col""><span class=""sub-text"">User</span></div>
            <div class=""nk-tb-col tb-col-mb""><span class=""sub-text"">Subscription Fees</span></div>
            <div class=""nk-tb-col tb-col-md""><span class=""sub-text"">Plan</span></div>
            <div class=""nk-tb-col tb-col-md""><span class=""sub-text"">Organisation</span></div>
            <div class=""nk-tb-col tb-col-lg""><span class=""sub-text"">Verified</span></div>
            <div class=""nk-tb-col tb-col-lg""><span class=""sub-text"">Created On</span></div>
            <div class=""nk-tb-col tb-col-md""><span class=""sub-text"">Status</span></div>
            <div class=""nk-tb-col nk-tb-col-tools text-end"">
            </div>
        </div><!-- .nk-tb-item -->

");
#nullable restore
#line (22,17)-(24,1) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
         // Rows render in the order Items holds them. No sorting or paging is applied here; the
         // PaginatedList arrives already sliced.
         foreach (var x in Model.Items)
        {

#line default
#line hidden
#nullable disable
                WriteLiteral("            <div class=\"nk-tb-item\">\n                <div class=\"nk-tb-col\">\n                    <a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line (26,58)-(26,62) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
// The same Id goes into every data-id in this row: the user card, edit, email, suspend, and both
// dropdown entries. Script handling these links reads the tenant from this attribute.
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral(@""" data-bs-toggle=""modal"">
                        <div class=""user-card"">
                            <div");
                BeginWriteAttribute("class", " class=\"", 1493, "\"", 1541, 2);
                WriteAttributeValue("", 1501, "user-avatar", 1501, 11, true);
#nullable restore
#line (28,41)-(28,68) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
// The avatar colour is chosen per row at render time, so it is not tied to the tenant and can
// change on every request.
WriteAttributeValue(" ", 1512, ViewHelper.RandomBgColour(), 1513, 28, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">\n                                <span>");
#nullable restore
#line (29,39)-(29,117) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                 // Every item must carry a non-null Admin. The ! only silences the
                                 // nullable warning, so a null Admin throws here and stops the
                                 // whole list from rendering. string.Format turns a null first or
                                 // last name into an empty string, which leaves a stray space
                                 // before GetInitials sees it.
                                 Write(string.Format("{0} {1}", x.Admin!.FirstName, x.Admin!.LastName).GetInitials(2));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                            </div>\n                            <div class=\"user-info\">\n                                <span class=\"tb-lead\">");
#nullable restore
#line (32,56)-(32,119) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                                // Write HTML-encodes the value, so markup in names
                                                // or emails is shown as text rather than rendered.
                                                Write(string.Format("{0} {1}", x.Admin!.FirstName, x.Admin!.LastName));

#line default
#line hidden
#nullable disable
                WriteLiteral(" <span class=\"dot dot-success d-md-none ms-1\"></span></span>\n                                <span>");
#nullable restore
#line (33,39)-(33,53) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                 Write(x.Admin!.Email);

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                            </div>\n                        </div>\n                    </a>\n                </div>\n                <div class=\"nk-tb-col tb-col-mb\">\n                    <span class=\"tb-amount\">");
#nullable restore
#line (39,46)-(39,64) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                       Write(x.SubscriptionFees);

#line default
#line hidden
#nullable disable
                WriteLiteral(" <span class=\"currency\">");
#nullable restore
#line (39,70)-(39,80) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                                               Write(x.Currency);

#line default
#line hidden
#nullable disable
                WriteLiteral("</span></span>\n                </div>\n                <div class=\"nk-tb-col tb-col-md\">\n                    <span>");
#nullable restore
#line (42,27)-(42,37) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                     Write(x.PlanName);

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                </div>\n                <div class=\"nk-tb-col tb-col-md\">\n                    <span>");
#nullable restore
#line (45,27)-(45,33) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                     Write(x.Name);

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                </div>\n                <div class=\"nk-tb-col tb-col-lg\">\n                    <ul class=\"list-status\">\n                        <li><em");
                BeginWriteAttribute("class", " class=\"", 2675, "\"", 2722, 2);
                WriteAttributeValue("", 2683, "icon", 2683, 4, true);
#nullable restore
#line (49,55)-(49,86) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
// EmailVerified picks the icon classes for the "Email" entry in the Verified column.
WriteAttributeValue(" ", 2687, GetIcon(x.Admin!.EmailVerified), 2688, 34, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral("></em> <span>Email</span></li>\n                    </ul>\n                </div>\n                <div class=\"nk-tb-col tb-col-lg\">\n                    <span>");
#nullable restore
#line (53,27)-(53,63) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                     // Custom format with a two-digit day, a comma, then the abbreviated month
                     // name and the four-digit year. The month abbreviation follows the current
                     // request culture, so the text varies by locale.
                     Write(x.CreatedOn.ToString("dd, MMM yyyy"));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                </div>\n                <div class=\"nk-tb-col tb-col-md\">\n                    <span");
                BeginWriteAttribute("class", " class=\"", 3025, "\"", 3086, 2);
                WriteAttributeValue("", 3033, "tb-status", 3033, 9, true);
#nullable restore
#line (56,34)-(56,74) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
// The status span gets "tb-status" plus a colour class driven by the lock flag.
WriteAttributeValue(" ", 3042, GetAccountStatus(x.Admin!.AccountLocked), 3043, 43, false);

#line default
#line hidden
#nullable disable
                EndWriteAttribute();
                WriteLiteral(">");
#nullable restore
#line (56,143)-(56,188) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
                                                                                                                // This call passes the negated flag, while the class
                                                                                                                // call above passes AccountLocked as is. A locked
                                                                                                                // admin therefore gets "text-danger" with
                                                                                                                // "In-Active", and an unlocked admin gets
                                                                                                                // "text-success" with "Active". Negate both calls or
                                                                                                                // neither, or the colour and the text will disagree.
                                                                                                                Write(GetAccountStatusText(!x.Admin!.AccountLocked));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span>\n                </div>\n                <div class=\"nk-tb-col nk-tb-col-tools\">\n                    <ul class=\"nk-tb-actions gx-1\">\n                        <li class=\"nk-tb-action-hidden\">\n                            <a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line (61,64)-(61,68) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral(@""" data-bs-toggle=""modal"" class=""btn btn-trigger btn-icon"" data-bs-placement=""top"" title=""Edit"">
                                <em class=""icon ni ni-edit""></em>
                            </a>
                        </li>
                        <li class=""nk-tb-action-hidden"">
                            <a href=""#"" data-id=""");
#nullable restore
#line (65,51)-(65,55) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" class=\"btn btn-trigger btn-icon\" data-bs-toggle=\"tooltip\" data-bs-placement=\"top\" title=\"Send Email\">\n                                <em class=\"icon ni ni-mail-fill\"></em>\n                            </a>\n                        </li>\n                        <li class=\"nk-tb-action-hidden\">\n                            <a href=\"#\" data-id=\"");
#nullable restore
#line (69,51)-(69,55) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" class=\"btn btn-trigger btn-icon\" data-bs-toggle=\"tooltip\" data-bs-placement=\"top\" title=\"Suspend\">\n                                <em class=\"icon ni ni-user-cross-fill\"></em>\n                            </a>\n                        </li>\n                        <li>\n                            <div class=\"drodown\">\n                                <a href=\"#\" class=\"dropdown-toggle btn btn-icon btn-trigger\" data-bs-toggle=\"dropdown\"><em class=\"icon ni ni-more-h\"></em></a>\n                                <div class=\"dropdown-menu dropdown-menu-end\">\n                                    <ul class=\"link-list-opt no-bdr\">\n                                        <li><a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line (78,82)-(78,86) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" data-bs-toggle=\"modal\"><em class=\"icon ni ni-eye\"></em><span>View Details</span></a></li>\n                                        <li><a href=\"#updateItemModal\" data-id=\"");
#nullable restore
#line (79,82)-(79,86) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral("\" data-bs-toggle=\"modal\"><em class=\"icon ni ni-edit\"></em><span>Edit Details</span></a></li>\n                                        <li class=\"divider\"></li>\n                                        <li><a href=\"#\" data-id=\"");
#nullable restore
#line (81,67)-(81,71) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
Write(x.Id);

#line default
#line hidden
#nullable disable
                WriteLiteral(@"""><em class=""icon ni ni-na""></em><span>Suspend User</span></a></li>
                                    </ul>
                                </div>
                            </div>
                        </li>
                    </ul>
                </div>
            </div><!-- .nk-tb-item -->
");
#nullable restore
#line (88,13)-(89,1) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
        }

#line default
#line hidden
#nullable disable
                // The closing div is written only in the non-empty branch, matching the opening
                // div written at the top of that branch.
                WriteLiteral("    </div><!-- .nk-tb-list -->\n");
            }
            WriteLiteral("\n\n\n");
        }
        #pragma warning restore 1998
#nullable restore
#line (94,7)-(123,1) "/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml"
  

    /// <summary>
    /// True gives a green check icon and false gives a red cross. The returned classes are appended
    /// after "icon" in the class attribute.
    /// </summary>
    private string GetIcon(bool status)
    {
        if (!status)
        {
            return "text-danger ni ni-cross-circle";
        }
        return "text-success ni ni-check-circle";
    }

    /// <summary>
    /// The parameter means "is locked". False (unlocked) maps to the success colour and true
    /// (locked) maps to the danger colour.
    /// </summary>
    private string GetAccountStatus(bool status)
    {
        if (!status)
        {
            return "text-success";
        }
        return "text-danger";
    }

    /// <summary>
    /// The parameter means "is active", the opposite sense of GetAccountStatus. False gives
    /// "In-Active" and true gives "Active".
    /// </summary>
    private string GetAccountStatusText(bool status)
    {
        if (!status)
        {
            return "In-Active";
        }
        return "Active";
    }

#line default
#line hidden
#nullable disable

        /// <summary>
        /// These properties are filled by the view activator before ExecuteAsync runs; the default!
        /// values only satisfy nullable analysis.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<PaginatedList<TenantDTO>> Html { get; private set; } = default!;
        #nullable disable
    }
}
#pragma warning restore 1591
