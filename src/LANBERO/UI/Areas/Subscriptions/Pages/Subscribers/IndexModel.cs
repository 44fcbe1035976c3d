/*
 * Razor page handlers for managing subscribers (tenants), restricted to one authorization policy.
 * OnGet loads plans into a dropdown list, and the other handlers serve AJAX-style calls. Each call
 * builds a fresh request context from an API URL and the same client key, sends it through the
 * injected HTTP client service, and renders results into partial views as HTML strings. Handlers
 * return JSON holding the response's IsSuccess flag and any rendered fragments, which the page
 * script is expected to insert. Save and update map the posted TenantViewModel to API DTOs through
 * AutoMapper before sending.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Authorization;
using AutoMapper;
using System;
using System.Threading.Tasks;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Http;
using LANBERO.Shared.Models;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.Shared.DTOs.Tenants;
using LANBERO.Shared.DTOs.Users;
using LANBERO.UI.Constants;
using LANBERO.UI.ViewModels.Tenants;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.Templates.ViewModels;
using LANBERO.UI.Extensions;

namespace LANBERO.UI.Areas.Subscriptions.Pages.Subscribers
{
    /// <summary>
    /// The policy applies to every handler on this page, AJAX handlers included.
    /// </summary>
    [Authorize(Policy = "RequireSuperAdmin")]
    public class IndexModel : PageModel
    {
        private readonly IHttpClientService httpClientService;
        private readonly IRazorPartialToStringRenderer razorPartialToStringRenderer;
        private readonly IMapper mapper;

        public IndexModel(
            IHttpClientService httpClientService,
            IRazorPartialToStringRenderer razorPartialToStringRenderer,
            IMapper mapper
        )
        {
            this.httpClientService = httpClientService;
            this.razorPartialToStringRenderer = razorPartialToStringRenderer;
            this.mapper = mapper;
        }

        public async Task OnGet()
        {
            // The URL and client key are the only settings a plain read needs; write handlers also
            // attach a model.
            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl(ApiEndPointsConstants.PLANS_URL)
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            // Plans are unwrapped with GetResult, and their Items feed a SelectList with Id as the
            // value and Name as the text, stored under the "PlanList" key.
            var plans = (await httpClientService.GetAsync<PaginatedList<PlanDTO>>(httpRequestContext)).GetResult();
            ViewData["PlanList"] = new SelectList(plans.Items, nameof(PlanDTO.Id), nameof(PlanDTO.Name));
        }

        /// <summary>
        /// The page is nullable, so an explicit null renders as "page=" with no number; a null
        /// filter becomes an empty string before escaping.
        /// </summary>
        public async Task<IActionResult> OnGetFetchItems([FromQuery]int? page = 1, [FromQuery] string filter = "")
        {
            this.VerifyAjaxRequest();
            // Escaping keeps filter text from breaking the query string, for example "a b&c" is
            // sent as "a%20b%26c".
            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl($"{ApiTenantConstants.TENANTS_URL}?page={page}&filter={Uri.EscapeDataString(filter ?? "")}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var httpResponseContext = await httpClientService.GetAsync<PaginatedList<TenantDTO>>(httpRequestContext);
            var data = httpResponseContext.GetResult();
            // The partials are rendered from GetResult's data whatever IsSuccess says; the flag is
            // only passed on in the JSON.
            var viewStringContent = await razorPartialToStringRenderer.RenderPartialToStringAsync("~/Areas/Subscriptions/Pages/Subscribers/_SubscriberList.cshtml", data);

            // At most five page links are requested, centred on data.PageNumber, out of
            // data.TotalPages.
            var paginationViewStringContent = await razorPartialToStringRenderer.RenderPartialToStringAsync("_GridNavigation",
                new PaginationViewModel { NavItems = 5, CurrentPage = data.PageNumber, Pages = data.TotalPages});

            // For example, a TotalCount of 12 renders the header text "12 Subscribers found".
            var gridHeader = await razorPartialToStringRenderer.RenderPartialToStringAsync("_GridHeader", $"{data.TotalCount} Subscribers found");

            return new JsonResult(new
            {
                Success = httpResponseContext.IsSuccess,
                ViewData = viewStringContent,
                PaginationViewData = paginationViewStringContent,
                HeaderData = gridHeader
            }
            );
        }
        /// <summary>
        /// A new subscriber is created by posting to the signup endpoint with a UserSignupDTO, not
        /// to the tenants URL; the response body is typed as object and not read.
        /// </summary>
        public async Task<IActionResult> OnPostSaveItem(TenantViewModel model)
        {
            this.VerifyAjaxRequest();
            this.VerifyModel(model);

            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl(ApiAuthorisationConstants.SIGNUP_URL)
                .SetModel(this.mapper.Map<UserSignupDTO>(model))
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var httpResponseContext = await httpClientService.PostAsync<object>(httpRequestContext);
            // The response check runs before the JSON is built.
            this.VerifyResponse(httpResponseContext);

            return new JsonResult(new
            {
                Success = httpResponseContext.IsSuccess,
            });
        }
        /// <summary>
        /// An update is a PATCH to tenants/{model.Id} carrying the mapped TenantDTO, so the posted
        /// model must carry the tenant's Id.
        /// </summary>
        public async Task<IActionResult> OnPostUpdateItem(TenantViewModel model)
        {
            this.VerifyAjaxRequest();
            this.VerifyModel(model);

            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl($"{ApiTenantConstants.TENANTS_URL}/{model.Id}")
                .SetModel(this.mapper.Map<TenantDTO>(model))
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var httpResponseContext = await httpClientService.PatchAsync<object>(httpRequestContext);
            this.VerifyResponse(httpResponseContext);

            return new JsonResult(new
            { 
                Success = httpResponseContext.IsSuccess,
            });
        }
        /// <summary>
        /// This is a POST handler but only reads data: it GETs one tenant by id and maps it back to
        /// TenantViewModel so the edit form partial is filled with current values.
        /// </summary>
        public async Task<IActionResult> OnPostFetchItem(Guid id)
        {
            this.VerifyAjaxRequest();

            var httpRequestContext = HttpRequestContext.Builder
                .SetUrl($"{ApiTenantConstants.TENANTS_URL}/{id}")
                .SetClientKey(ApiClientConstants.CLIENT_NAME);

            var httpResponseContext = await httpClientService.GetAsync<TenantDTO>(httpRequestContext);
            var data = httpResponseContext.GetResult();
            var viewStringContent = await razorPartialToStringRenderer.RenderPartialToStringAsync("~/Areas/Subscriptions/Pages/Subscribers/_TenantEditForm.cshtml", 
                this.mapper.Map<TenantViewModel>(data));
            return new JsonResult(new { 
                    Success = httpResponseContext.IsSuccess,
                    ViewData = viewStringContent 
                }
            );
        }
    }
}
