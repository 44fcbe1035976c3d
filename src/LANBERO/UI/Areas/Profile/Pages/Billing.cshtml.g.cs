[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(LANBERO.UI.Areas.Profile.Pages.Areas_Profile_Pages_Billing), @"mvc.1.0.razor-page", @"/Areas/Profile/Pages/Billing.cshtml")]
namespace LANBERO.UI.Areas.Profile.Pages
{
    #pragma warning disable 1591

    // The leading slash makes this template replace the folder-based route, so the page answers at
    // /billing rather than under an area prefix.
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("RouteTemplate", "/billing")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b3e346abeafb6645a0349b780fca84c15653bbd7255867c201a093adc59e2caf", @"/Areas/Profile/Pages/Billing.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"b2c525e754f9335fb2e8844dfac68d9de19a581bb030e73f481f428460207d72", @"/Areas/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Areas/Profile/Pages/Billing.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Areas_Profile_Pages_Billing : global::Microsoft.AspNetCore.Mvc.RazorPages.Page
    #nullable disable
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext = null;
        #pragma warning disable 0169
        private string __tagHelperStringValueBuffer = null;
        /// <summary>
        /// Created lazily on first access, because the writing-scope delegates it wraps belong to
        /// this page instance.
        /// </summary>
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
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
        /// <summary>
        /// This attribute is static and shared by every request. It is never mutated, and it
        /// carries the name of the partial that renders the profile menu.
        /// </summary>
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("name", "_ProfileMenu", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        #line hidden
        #pragma warning restore 0169
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        #pragma warning disable 1998
        /// <summary>
        /// Markup is emitted strictly in source order, so moving a Write call moves that content in
        /// the HTML. Title is set first so the layout can read it when it renders after this body.
        /// </summary>
        public async override global::System.Threading.Tasks.Task ExecuteAsync()
        {
            ViewData["Title"] = "Subscription";
            WriteLiteral("\n<div class=\"nk-block-head\">\n    <div class=\"nk-block-head-content\">\n        <h2 class=\"nk-block-title fw-normal\">Billing & Subscription</h2>\n       \n    </div>\n</div>\n");
            // Each tag gets its own scope. The id string ties the execution context to this one
            // partial tag and must stay unique among the tags on the page.
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("partial", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.SelfClosing, "b3e346abeafb6645a0349b780fca84c15653bbd7255867c201a093adc59e2caf5487", async() => {
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.PartialTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper);
            // The partial tag helper reads Name to find the view to render. Without it the tag
            // renders nothing useful.
            __Microsoft_AspNetCore_Mvc_TagHelpers_PartialTagHelper.Name = (string)__tagHelperAttribute_0.Value;
            __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            // If the tag helper left the content untouched, the tag's own child content is
            // rendered instead. That content is empty for this self-closing tag.
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            // Pops the scope opened by Begin. Every Begin needs exactly one End, or later tags
            // would run inside the wrong context.
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
            WriteLiteral("\n\n\n\n\n<div class=\"nk-block\">\n\n    <div class=\"nk-block-head nk-block-head-sm\">\n        <div class=\"nk-block-between g-3\">\n            <div class=\"nk-block-head-content\">\n                <h5 class=\"nk-block-title\">Your Subscription</h5>\n                <div class=\"nk-block-des text-soft\">\n                    <p>");
#nullable restore
            // Write HTML-encodes strings, so any markup in the plan description appears as literal
            // text.
            Write(Model.UserSubscription.PlanDescription);
#nullable disable
            WriteLiteral("</p>\n                </div>\n            </div>\n        </div>\n    </div><!-- .nk-block-head -->\n    <div class=\"d-flex flex-wrap align-items-center justify-content-between mb-3\">\n\n        <ul class=\"d-flex gx-4\">\n            <li>\n                <a class=\"link link-danger fw-normal\" data-bs-toggle=\"modal\" href=\"#cancelSubscriptionModal\">Cancel Subscription</a>\n            </li>\n            <li>\n                <a class=\"link link-primary fw-normal\" data-bs-toggle=\"modal\" href=\"#changePlanModal\">Change Plan</a>\n            </li>\n        </ul>\n    </div>\n    <div class=\"alert alert-warning alert-dismissible fade show mb-4 rounded-6\" role=\"alert\" hidden>\n        <p class=\"small mb-0\">Save big up to 75% on your upgrade to our <strong><a class=\"alert-link\" href=\"#\">Enterprise plan</a></strong> and enjoy premium features at a fraction of the cost!</p>\n        <div class=\"d-inline-flex position-absolute end-0 top-50 translate-middle-y me-2\">\n            <button type=\"button\" class=\"btn btn-xs btn-icon btn-warning rou" +
                "nded-pill\" data-bs-dismiss=\"alert\">\n                <em class=\"icon ni ni-cross\"></em>\n            </button>\n        </div>\n    </div>\n    <div class=\"row g-gs\">\n        <div class=\"col-xl-3 col-sm-6\">\n            <div class=\"card p-3\">\n                <div class=\"card-inner\">\n                    <div class=\"text-base mb-1\">Plan</div>\n                    <h5>");
#nullable restore
            Write(Model.UserSubscription.PlanName);
#nullable disable
            WriteLiteral("</h5>\n                </div>\n            </div>\n        </div>\n        <div class=\"col-xl-3 col-sm-6\">\n            <div class=\"card p-3\">\n                <div class=\"card-inner\">\n                    <div class=\"text-base mb-1\">Recurring Payment</div>\n                    <h5> ");
#nullable restore
            // "C" takes the currency symbol, decimal places and separators from the culture
            // returned for the plan's currency. For example, 120m formats as "$120.00" under en-US
            // and as "120,00 €" under fr-FR.
            Write(Model.UserSubscription.SubscriptionFees.ToString("C", LANBERO.UI.Common.ViewHelper.GetCulture(Model.UserSubscription.Currency)));

#line default
#line hidden
#nullable disable
            // Only Annually shows "/yr". Every other BillingCycle value, including any added
            // later, shows "/mo". A 120 fee on an annual plan therefore reads as the currency
            // amount followed by "/yr".
            Write(string.Format("/{0}", Model.UserSubscription.BillingCycle == LANBERO.Shared.Enums.BillingCycle.Annually ? "yr" : "mo"));
#nullable restore
            WriteLiteral("</h5>\n                </div>\n            </div>\n        </div>\n        <div class=\"col-xl-3 col-sm-6\">\n            <div class=\"card p-3\">\n                <div class=\"card-inner\">\n                    <div class=\"text-base mb-1\">Next Due Date</div>\n                    <h5>");
#nullable restore
            // The month abbreviation comes from the current request culture, not the currency
            // culture used for the fee. "dd" always pads the day to two digits.
            Write(Model.UserSubscription.NextBillingDate.ToString("MMM dd, yyyy"));
#nullable disable
            WriteLiteral("</h5>\n                </div>\n            </div>\n        </div>\n        <div class=\"col-xl-3 col-sm-6\">\n            <div class=\"card p-3\">\n                <div class=\"card-inner\">\n                    <div class=\"text-base mb-1\">Payment Method</div>\n                    <div class=\"d-flex align-items-center\">\n                        <h5 class=\"ms-2\">Card</h5>\n                    </div>\n                </div>\n            </div>\n        </div>\n    </div>\n\n</div>\n\n");
            {
                // The component is looked up by this name when the page renders, so renaming it
                // breaks only at that point, with an exception. No arguments are passed, so the
                // component has to find the invoices itself.
                global::Microsoft.AspNetCore.Html.IHtmlContent __tmp1 = await Microsoft.AspNetCore.Mvc.Rendering.ViewComponentHelperExtensions.InvokeAsync(Component,"InvoiceListComponent" );
                Write(__tmp1);
            }
            WriteLiteral("\n\n");
            // The layout must render the "Modals" section. A defined section that the layout never
            // renders makes the page throw. This content is written only when the layout asks for
            // it.
            DefineSection("Modals", async() => {
                WriteLiteral("\n\n    <div class=\"modal fade\" tabindex=\"-1\" role=\"dialog\" id=\"region\">\n        <div class=\"modal-dialog modal-lg\" role=\"document\">\n            <div class=\"modal-content\">\n                <a href=\"#\" class=\"close\" data-bs-dismiss=\"modal\"><em class=\"icon ni ni-cross-sm\"></em></a>\n                <div class=\"modal-body modal-body-md\">\n                    <h5 class=\"title mb-4\">Select Your Countryy</h5>\n                    <div class=\"nk-country-region\">\n                        <ul class=\"country-list text-center gy-2\">\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/arg.png\"");
                // With a value count of zero the attribute is written as an empty alt, so screen
                // readers treat the flag image as decorative.
                BeginWriteAttribute("alt", " alt=\"", 4154, "\"", 4160, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Argentina</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/aus.png\"");
                BeginWriteAttribute("alt", " alt=\"", 4503, "\"", 4509, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Australia</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/bangladesh.png\"");
                BeginWriteAttribute("alt", " alt=\"", 4859, "\"", 4865, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Bangladesh</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/canada.png\"");
                BeginWriteAttribute("alt", " alt=\"", 5212, "\"", 5218, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Canada <small>(English)</small></span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/china.png\"");
                BeginWriteAttribute("alt", " alt=\"", 5585, "\"", 5591, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Centrafricaine</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/china.png\"");
                BeginWriteAttribute("alt", " alt=\"", 5941, "\"", 5947, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">China</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/french.png\"");
                BeginWriteAttribute("alt", " alt=\"", 6289, "\"", 6295, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">France</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/germany.png\"");
                BeginWriteAttribute("alt", " alt=\"", 6639, "\"", 6645, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Germany</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/iran.png\"");
                BeginWriteAttribute("alt", " alt=\"", 6987, "\"", 6993, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Iran</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/italy.png\"");
                BeginWriteAttribute("alt", " alt=\"", 7333, "\"", 7339, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Italy</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/mexico.png\"");
                BeginWriteAttribute("alt", " alt=\"", 7681, "\"", 7687, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">México</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/philipine.png\"");
                BeginWriteAttribute("alt", " alt=\"", 8033, "\"", 8039, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Philippines</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/portugal.png\"");
                BeginWriteAttribute("alt", " alt=\"", 8389, "\"", 8395, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Portugal</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/s-africa.png\"");
                BeginWriteAttribute("alt", " alt=\"", 8742, "\"", 8748, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">South Africa</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/spanish.png\"");
                BeginWriteAttribute("alt", " alt=\"", 9098, "\"", 9104, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Spain</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/switzerland.png\"");
                BeginWriteAttribute("alt", " alt=\"", 9451, "\"", 9457, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">Switzerland</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/uk.png\"");
                BeginWriteAttribute("alt", " alt=\"", 9801, "\"", 9807, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">United Kingdom</span>\n                                </a>\n                            </li>\n                            <li>\n                                <a href=\"#\" class=\"country-item\">\n                                    <img src=\"./images/flags/english.png\"");
                BeginWriteAttribute("alt", " alt=\"", 10159, "\"", 10165, 0);
                EndWriteAttribute();
                WriteLiteral(" class=\"country-flag\">\n                                    <span class=\"country-name\">United State</span>\n                                </a>\n                            </li>\n                        </ul>\n                    </div>\n                </div>\n            </div><!-- .modal-content -->\n        </div><!-- .modla-dialog -->\n    </div><!-- .modal -->\n    <!-- ");
                // The ids changePlanModal and cancelSubscriptionModal are the href targets of the
                // Cancel Subscription and Change Plan links near the top of the page. Renaming a
                // modal means renaming its link too.
                WriteLiteral("@ Profile Edit Modal -->\n    <div class=\"modal fade\" id=\"changePlanModal\" role=\"dialog\">\n        <div class=\"modal-dialog\">\n            <div class=\"modal-content\">\n                <div class=\"modal-body p-4\">\n                    <div class=\"user-avatar md text-primary bg-primary-dim mb-3\">\n                        <em class=\"icon ni ni-spark-fill\"></em>\n                    </div>\n                    <h4>Change Subscription</h4>\n                    <p>Are you sure you want to change your subscription? Your paid plan is valid till <span class=\"text-dark\">23 Mar, 2023</span>.</p>\n                    <div class=\"card bg-lighter bg-opacity-80 shadow-none mt-2\">\n                        <div class=\"card-body\">\n                            <h5>What you will lose after changing your active subscription?</h5>\n                            <ul class=\"list gy-2 mt-2\">\n                                <li>You won’t have a dedicated account manager</li>\n                                <li>No custom tools will be existed for AI ");
                WriteLiteral(@"content generations.</li>
                                <li>You’ll lose access to advance integrations.</li>
                                <li>No prioritized support will be provided for you.</li>
                                <li>Server response rate will be standard than faster.</li>
                                <li>Regular model updates instead of special features early access.</li>
                            </ul>
                        </div>
                    </div><!-- .card -->
                    <ul class=""row gx-4 mt-4"">
                        <li class=""col-6""><button class=""btn btn-outline-light btn-block"" data-bs-dismiss=""modal"">Keep Plan</button></li>
                        <li class=""col-6""><a href=""/pricing"" class=""btn btn-primary btn-block"">Change Plan</a></li>
                    </ul>
                </div><!-- .modal-body -->
            </div><!-- .modal-content -->
        </div><!-- .modal-dialog -->
    </div><!-- .modal -->
    <div class=""modal fade"" id=""cancelSubscri");
                // Literal chunks are split at arbitrary points and joined in the output. This call
                // finishes the cancelSubscriptionModal id begun in the previous chunk, so an edit
                // must keep both halves together.
                WriteLiteral(@"ptionModal"" role=""dialog"">
        <div class=""modal-dialog"">
            <div class=""modal-content"">
                <div class=""modal-body p-4"">
                    <div class=""user-avatar md text-danger bg-danger-dim mb-3"">
                        <em class=""icon ni ni-spark-fill""></em>
                    </div>
                    <h4>Cancel Subscription</h4>
                    <p>Are you sure you want to cancel your subscription? Your paid plan is valid till <span class=""text-dark"">23 Mar, 2023</span>.</p>
                    <p>Don't forget to review our other <a href=""html/copywriter/pricing-plans.html"">pricing plans</a> before cancelling your current subscription. If you still want to cancel, your account will change to a free plan.</p>
                    <div class=""card bg-lighter bg-opacity-80 shadow-none mt-2"">
                        <div class=""card-body"">
                            <h5>What you will lose after cancelling you subscription?</h5>
                            <ul class=""list gy-");
                WriteLiteral(@"2 mt-2"">
                                <li>All your generated in Copygen will be removed.</li>
                                <li>You will lose access to unlimited content generation.</li>
                                <li>You will get regular updates exclusive only for our premium users.</li>
                                <li>Server response may become slow as we highly prioritized our premium users.</li>
                                <li>There will be no recovery options once you cancel subscription.</li>
                            </ul>
                        </div>
                    </div><!-- .card -->
                    <ul class=""row gx-4 mt-4"">
                        <li class=""col-6""><button class=""btn btn-outline-light btn-block"" data-bs-dismiss=""modal"">Keep Plan</button></li>
                        <li class=""col-6""><a href=""html/copywriter/pricing-plans.html"" class=""btn btn-danger btn-block"">I Understand, Cancel</a></li>
                    </ul>
                </div><!-- .modal-b");
                WriteLiteral("ody -->\n            </div><!-- .modal-content -->\n        </div><!-- .modal-dialog -->\n    </div><!-- .modal -->\n");
            }
            );
        }
        #pragma warning restore 1998
        /// <summary>
        /// Each injected property is set by the page activator before ExecuteAsync runs, which
        /// means they are unavailable in a constructor.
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
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<global::LANBERO.UI.Areas.Profile.Pages.BillingModel> Html { get; private set; }
        /// <summary>
        /// The view data is cast to the BillingModel-typed dictionary. If PageContext is null this
        /// yields null, and reading Model then throws.
        /// </summary>
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<global::LANBERO.UI.Areas.Profile.Pages.BillingModel> ViewData => (global::Microsoft.AspNetCore.Mvc.ViewFeatures.ViewDataDictionary<global::LANBERO.UI.Areas.Profile.Pages.BillingModel>)PageContext?.ViewData;
        public global::LANBERO.UI.Areas.Profile.Pages.BillingModel Model => ViewData.Model;
    }
}
#pragma warning restore 1591
