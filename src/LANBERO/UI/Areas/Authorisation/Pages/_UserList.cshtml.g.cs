#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.Authorisation.Pages.Areas_Authorisation_Pages__UserList), @"mvc.1.0.view", @"/Areas/Authorisation/Pages/_UserList.cshtml")]

namespace LANBERO.UI.Areas.Authorisation.Pages
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
#line 1 "/Areas/Authorisation/Pages/_UserList.cshtml"
using LANBERO.UI.Common;

#line default
#line hidden
#nullable disable
#nullable restore
#line 3 "/Areas/Authorisation/Pages/_UserList.cshtml"
using Utilities.Extensions;

#line default
#line hidden
#nullable disable
#nullable restore
#line 4 "/Areas/Authorisation/Pages/_UserList.cshtml"
using LANBERO.UI.ViewModels.Users;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Authorisation/Pages/_UserList.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"f974dc68fef2028b3a6ae5acfa515bed4e0df27cfa42dfeffb6c17191f661dd2", @"/Areas/Authorisation/Pages/_UserList.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Areas_Authorisation_Pages__UserList : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<LANBERO.Shared.Models.PaginatedList<LANBERO.UI.ViewModels.Users.UserViewModel>>
    #nullable disable
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral("\n");
#nullable restore
#line 5 "/Areas/Authorisation/Pages/_UserList.cshtml"
  
    // A null model is checked before Items is read, so a missing model and an empty page both
    // render the "_NoContent" partial instead of an empty table.
    if (Model == null || Model.Items.Count == 0)
    {

#line default
#line hidden
#nullable disable
            WriteLiteral("    ");
            // The partial tag helper is self-closing, so its child content delegate has nothing to
            // write.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "f974dc68fef2028b3a6ae5acfa515bed4e0df27cfa42dfeffb6c17191f661dd25559", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
            // Name must be set before RunAsync, because the partial is looked up by this name
            // while the tag helper runs.
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If the tag helper leaves the output untouched, the (empty) child content is rendered
            // into it so Write below still emits a complete element.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // End must pair with the Begin above to restore the outer execution context; a missing
            // End leaves later tag helpers nested wrongly.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n");
#nullable restore
#line 7 "/Areas/Authorisation/Pages/_UserList.cshtml"
    }
    else
    {

#line default
#line hidden
#nullable disable
            WriteLiteral(@"    <table class=""nk-tb-list nk-tb-ulist"">
        <thead>
        <tr class=""nk-tb-item nk-tb-head"">
            <th class=""nk-tb-col""><span class=""sub-text"">Full Name</span></th>
            <th class=""nk-tb-col tb-col-mb""><span class=""sub-text"">Email</span></th>
            <th class=""nk-tb-col tb-col-lg""><span class=""sub-text"">Account</span></th>
            <th class=""nk-tb-col tb-col-lg""><span class=""sub-text"">Status</span></th>
            <th class=""nk-tb-col tb-col-mb""><span class=""sub-text"">Last Login</span></th>
            <th class=""nk-tb-col nk-tb-col-tools text-end"">
               
            </th>
        </tr><!-- .nk-tb-item -->
        </thead>
        <tbody>
");
#nullable restore
#line 24 "/Areas/Authorisation/Pages/_UserList.cshtml"
         // One table row per item, in the order Items holds them; only the current page of the
         // paginated list is shown.
         foreach (var x in Model.Items)
        {

#line default
#line hidden
#nullable disable
            WriteLiteral(@"            <tr class=""nk-tb-item"">
                <td class=""nk-tb-col"">
                    <a href=""#updateItemModal"" data-id=""");
#nullable restore
#line 27 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                                  // The title link and the "Edit User" item carry the
                                                  // same Id in data-id and both open #updateItemModal,
                                                  // so the modal must take the user from data-id.
                                                  Write(x.Id);

#line default
#line hidden
#nullable disable
            WriteLiteral("\" data-bs-toggle=\"modal\" class=\"project-title\">\n                        <div");
            // The last argument is the number of values that follow: "user-avatar", "sq" and the
            // colour class.
            BeginWriteAttribute("class", " class=\"", 1165, "\"", 1216, 3);
            WriteAttributeValue("", 1173, "user-avatar", 1173, 11, true);
            WriteAttributeValue(" ", 1184, "sq", 1185, 3, true);
#nullable restore
#line 28 "/Areas/Authorisation/Pages/_UserList.cshtml"
// A colour is picked per row on every render, so the same user's avatar colour can change between
// page loads.
WriteAttributeValue(" ", 1187, ViewHelper.RandomBgColour(), 1188, 28, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral("><span>");
#nullable restore
#line 28 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                            // String.Format writes a null name part as empty, so
                                            // FirstName "Ada" with LastName null gives "Ada "
                                            // before the initials are taken.
                                            Write(String.Format("{0} {1}", x.FirstName, x.LastName).GetInitials(2));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</span></div>
                        <div class=""project-info"">
                            <h6 class=""title"">");
#nullable restore
#line 30 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                          Write(String.Format("{0} {1}", x.FirstName, x.LastName));

#line default
#line hidden
#nullable disable
            WriteLiteral(@"</h6>
                        </div>
                    </a>
                </td>
                <td class=""nk-tb-col tb-col-mb"">
                    <span>");
#nullable restore
#line 35 "/Areas/Authorisation/Pages/_UserList.cshtml"
                     Write(x.Email);

#line default
#line hidden
#nullable disable
            WriteLiteral("</span>\n                </td>\n                <td class=\"nk-tb-col tb-col-lg\">\n                     <span");
            BeginWriteAttribute("class", " class=\"", 1736, "\"", 1801, 2);
            WriteAttributeValue("", 1744, "tb-status", 1744, 9, true);
#nullable restore
#line 38 "/Areas/Authorisation/Pages/_UserList.cshtml"
// The column text is always "Locked"; only the class changes, and it is computed from the negated
// flag, so an unlocked account passes true.
WriteAttributeValue(" ", 1753, ViewHelper.GetStatusClass(!x.AccountLocked), 1754, 47, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(">Locked</span>\n                </td>\n                <td class=\"nk-tb-col tb-col-lg\">\n                     <span");
            BeginWriteAttribute("class", " class=\"", 1914, "\"", 1978, 2);
            WriteAttributeValue("", 1922, "tb-status", 1922, 9, true);
#nullable restore
#line 41 "/Areas/Authorisation/Pages/_UserList.cshtml"
// As with the lock column, the text is always "Not Verified" and only the class follows
// EmailVerified.
WriteAttributeValue(" ", 1931, ViewHelper.GetStatusClass(x.EmailVerified), 1932, 46, false);

#line default
#line hidden
#nullable disable
            EndWriteAttribute();
            WriteLiteral(@">Not Verified</span>
                </td>
                <td class=""nk-tb-col tb-col-mb"">
                </td>
                <td class=""nk-tb-col nk-tb-col-tools"">
                    <ul class=""nk-tb-actions gx-1"">
                        <li>
                            <div class=""drodown"">
                                <a href=""#"" class=""dropdown-toggle btn btn-sm btn-icon btn-trigger"" data-bs-toggle=""dropdown""><em class=""icon ni ni-more-h""></em></a>
                                <div class=""dropdown-menu dropdown-menu-end"">
                                    <ul class=""link-list-opt no-bdr"">
                                        <li><a href=""#updateItemModal"" data-id=""");
#nullable restore
#line 52 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                                                      Write(x.Id);

#line default
#line hidden
#nullable disable
            WriteLiteral("\" data-bs-toggle=\"modal\"><em class=\"icon ni ni-edit\"></em><span>Edit User</span></a></li>\n\n");
#nullable restore
#line 54 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                         // The resend link appears only for unverified emails. It
                                         // has no href, so it works only if client script handles
                                         // the activationEmail class and reads data-id.
                                         if (!x.EmailVerified)
                                        {

#line default
#line hidden
#nullable disable
            WriteLiteral("                                        <li><a class=\"activationEmail\" data-id=\"");
#nullable restore
#line 55 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                                                                   Write(x.Id);

#line default
#line hidden
#nullable disable
            WriteLiteral("\"><em class=\"icon ni ni-mail-fill\"></em><span>Send Activation Email</span></a></li>\n");
#nullable restore
#line 56 "/Areas/Authorisation/Pages/_UserList.cshtml"
                                        }

#line default
#line hidden
#nullable disable
            WriteLiteral(@"                                    </ul>
                                </div>
                            </div>
                        </li>
                    </ul>
                </td>
            </tr>
            <!-- .nk-tb-item -->
");
#nullable restore
#line 64 "/Areas/Authorisation/Pages/_UserList.cshtml"
        }

#line default
#line hidden
#nullable disable
            WriteLiteral("        </tbody>\n    </table>\n");
#nullable restore
#line 67 "/Areas/Authorisation/Pages/_UserList.cshtml"
}

#line default
#line hidden
#nullable disable
        }
        #pragma warning restore 1998
        #nullable restore
        /// <summary>
        /// These properties are filled by injection before ExecuteAsync runs; default! only
        /// silences the nullable warning.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; } = default!;
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; } = default!;
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; } = default!;
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; } = default!;
        #nullable disable
        #nullable restore
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<LANBERO.Shared.Models.PaginatedList<LANBERO.UI.ViewModels.Users.UserViewModel>> Html { get; private set; } = default!;
        #nullable disable

        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                // The scope manager is created on first use and bound to this page's writing-scope
                // methods, so tag helper content is buffered into this page's output.
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper;
        /// <summary>
        /// A single static instance is shared by all renders; its value "_NoContent" is the partial
        /// shown for an empty list.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_NoContent", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
