#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.Identity.Pages.Account.Areas_Identity_Pages_Account_RegistrationComplete), @"mvc.1.0.razor-page", @"/Areas/Identity/Pages/Account/RegistrationComplete.cshtml")]

namespace LANBERO.UI.Areas.Identity.Pages.Account
{
    /// <summary>
    /// The page is served at /registration-complete instead of a path based on its folder.
    /// </summary>
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("RouteTemplate", "/registration-complete")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"1fd20f37141f83f986562bb59a7861dad4c58f31c8fa9ef9b9070a50cca89ea4", @"/Areas/Identity/Pages/Account/RegistrationComplete.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"440bd8a7eba245a44fafd2f90969dfaa4c3e97d1c7464c528bffd14024ca3edb", @"/Areas/Identity/Pages/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Identity/Pages/Account/RegistrationComplete.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_Identity_Pages_Account_RegistrationComplete : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            // The page is shown inside _HeaderLessLayout. The body renders before the layout, so
            // the title set below is already in place when the layout runs.
            Layout = "_HeaderLessLayout";

            ViewData["Title"] = "Sign up success";

            WriteLiteral("\n<div class=\"kyc-app wide-sm m-auto\">\n    <div class=\"nk-block-head nk-block-head-lg wide-xs mx-auto\">\n        <div class=\"nk-block-head-content text-center\">\n            <h2 class=\"nk-block-title fw-normal\">Signup Successful</h2>\n            <div class=\"nk-block-des\">\n                <p>To complete the creation of your account, follow the steps to activate account. </p>\n            </div>\n        </div>\n    </div><!-- .nk-block-head -->\n    <div class=\"nk-block\">\n        <div class=\"card card-bordered\">\n            <div class=\"card-inner card-inner-lg\">\n                <div class=\"nk-kyc-app p-sm-2 text-center\">\n                    <div class=\"nk-kyc-app-icon\">\n                        <em class=\"icon ni ni-check-fill-c border border-success text-success \"></em>\n                    </div>\n                    <div class=\"nk-kyc-app-text mx-auto\">\n                        <p class=\"lead\">Thank you for signing up, An Email has been sent to the email address you used during registration, please follow the link to ");
            // This continues the previous literal mid-sentence, so the two calls must stay in this
            // order. The login button always points to /login.
            WriteLiteral("activate your account..</p>\n                    </div>\n                    <div class=\"nk-kyc-app-action\">\n                        <a href=\"/login\" class=\"btn btn-lg btn-primary\">Go to Login Page</a>\n                    </div>\n                </div>\n            </div>\n        </div><!-- .card -->\n        <div class=\"text-center pt-4\">\n            <p>If you have any question, please contact our support team <a");
            // The final argument, 2, must equal the number of WriteAttributeValue calls made
            // before EndWriteAttribute.
            BeginWriteAttribute("href", " href=\"", 1619, "\"", 1680, 2);
            WriteAttributeValue("", 1626, "mailto:", 1626, 7, true);
            // The false flag means the address is HTML-encoded, while the literal "mailto:" part
            // above is written as-is.
            WriteAttributeValue(" ", 1633, global::LANBERO.UI.Handlers.UILabels.CustomerServiceEmail, 1634, 46, false);
            EndWriteAttribute();
            WriteLiteral("> ");
#nullable restore
#line (30,103)-(30,148) 7 "Areas/Identity/Pages/Account/RegistrationComplete.cshtml"
// The same address is shown as the link text. Write HTML-encodes it, so characters such as & or <
// cannot break the markup.
Write(LANBERO.UI.Handlers.UILabels.CustomerServiceEmail);

#line default
#line hidden
#nullable disable
            WriteLiteral("</a></p>\n        </div>\n    </div> <!-- .nk-block -->\n</div><!-- .kyc-app -->");
        }
        #pragma warning restore 1998
        /// <summary>
        /// The framework fills these injected properties when it activates the page.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<RegistrationCompleteModel> Html { get; private set; }
        /// <summary>
        /// If PageContext is null this returns null, so reading Model then throws a
        /// NullReferenceException.
        /// </summary>
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<RegistrationCompleteModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<RegistrationCompleteModel>)PageContext?.ViewData;
        public RegistrationCompleteModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
