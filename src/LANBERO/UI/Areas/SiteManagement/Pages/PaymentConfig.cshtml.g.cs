#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.SiteManagement.Pages.Areas_SiteManagement_Pages_PaymentConfig), @"mvc.1.0.razor-page", @"/Areas/SiteManagement/Pages/PaymentConfig.cshtml")]

namespace LANBERO.UI.Areas.SiteManagement.Pages
{
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#nullable restore
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"41a48fa9ca8977e27e54b3e076dc2ade81dd296ba3ada438cd556d383a0f3c97", @"/Areas/SiteManagement/Pages/PaymentConfig.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/SiteManagement/Pages/PaymentConfig.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("RouteTemplate", "/payment-management")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal sealed class Areas_SiteManagement_Pages_PaymentConfig : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    {
        #pragma warning disable 1998
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            WriteLiteral(@"

<div class=""nk-block"">
    <div class=""nk-block-head"">
        <div class=""nk-block-head-content"">
            <h5 class=""nk-block-title"">Current Subscription</h5>
            <div class=""nk-block-des"">
                <p>Details about your current subscription and billing information.</p>
            </div>
        </div>
    </div><!-- .nk-block-head -->
    <div class=""card card-bordered"">
        <div class=""card-inner-group"">
            <div class=""card-inner"">
                <div class=""between-center flex-wrap flex-md-nowrap g-3"">
                    <div class=""nk-block-text"">
                        <h6>Enterpise Plan - <span class=""text-base"">$599.00 / Yearly</span></h6>
                        <p class=""text-soft"">Unlimited access with priority support, 99.95% uptime, powerfull features and more...</p>
                    </div>
                    <div class=""nk-block-actions flex-shrink-0"">
                        <a href=""#"" class=""btn btn-primary"">Change Plan</a>
                    </div>
");
            WriteLiteral(@"                </div>
            </div><!-- .nk-card-inner -->
            <div class=""card-inner"">
                <div class=""between-center flex-wrap flex-md-nowrap g-3"">
                    <div class=""nk-block-text"">
                        <p>Learn more about our <a href=""#"">subscription options</a>.</p>
                    </div>
                    <div class=""nk-block-actions"">
                        <ul class=""align-center gx-3"">
                            <li>
                                <div class=""custom-control custom-control-right custom-switch"">
                                    <input type=""checkbox"" class=""custom-control-input"" id=""auto-renewal"">
                                    <label class=""custom-control-label"" for=""auto-renewal"">Auto Renewal</label>
                                </div>
                            </li>
                        </ul>
                    </div>
                </div>
            </div><!-- .nk-card-inner -->
        </div>
    </div><!-- .car");
            WriteLiteral(@"d -->
    <!--  Another Sub Section -->
    <div class=""nk-block-head"">
        <div class=""nk-block-head-content"">
            <h5 class=""nk-block-title"">Billing Cycle</h5>
            <div class=""nk-block-des"">
                <p>Your subscription renews on Jan 28, 2020 <span class=""fs-13px text-soft"">(2 months 17 days remaining).</span></p>
            </div>
        </div>
    </div><!-- Nk-Block-head -->
    <div class=""card card-bordered"">
        <div class=""card-inner-group"">
            <div class=""card-inner"">
                <div class=""between-center flex-wrap flex-md-nowrap g-3"">
                    <div class=""nk-block-text"">
                        <h6>Yearly Subscription</h6>
                        <ul class=""list-inline list-col2 text-soft"">
                            <li>Next payment: <strong class=""text-base"">$599.00 USD</strong> on <strong class=""text-base"">Jan 28, 2020</strong></li>
                            <li>Last payment made: Jan 28, 2019</li>
                        </ul>
      ");
            WriteLiteral(@"              </div>
                    <div class=""nk-block-actions"">
                        <ul class=""align-center gx-3"">
                            <li class=""order-md-last"">
                                <a href=""#"" class=""link link-primary"">Switch Billing Cycle</a>
                            </li>
                        </ul>
                    </div>
                </div>
            </div><!-- .nk-card-inner -->
        </div>
    </div><!-- .card -->
    <!--  Another Sub Section -->
    <div class=""nk-block-head"">
        <div class=""nk-block-head-content"">
            <h5 class=""nk-block-title"">Manage Liceneses</h5>
        </div>
    </div><!-- .nk-block-head -->
    <div class=""card card-bordered"">
        <div class=""card-inner-group"">
            <div class=""card-inner"">
                <div class=""between-center flex-wrap flex-md-nowrap g-3"">
                    <div class=""nk-block-text"">
                        <h6>20 Licenses</h6>
                        <p class=""text-soft"">Licens");
            WriteLiteral(@"sed members have full access to all NioAccount Features.</p>
                    </div>
                    <div class=""nk-block-actions"">
                        <ul class=""align-center gx-3"">
                            <li class=""order-md-last"">
                                <a href=""#"" class=""link link-primary"">Manage License</a>
                            </li>
                        </ul>
                    </div>
                </div>
            </div><!-- .nk-card-inner -->
        </div>
    </div><!-- .card -->
</div><!-- .nk-block -->");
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<PaymentConfigModel> Html { get; private set; } = default!;
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<PaymentConfigModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<PaymentConfigModel>)PageContext?.ViewData;
        public PaymentConfigModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
