/*
 * Razor page model for plans that gives its base class the partial view paths and header title,
 * and builds the HTTP request contexts for creating, listing, fetching and updating plans. Each
 * request targets the plans endpoint through the same named API client. Create and update send the
 * view model after mapping it to PlanDTO.
 */
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.DTOs.Plans;
using LANBERO.UI.Common;
using LANBERO.UI.Constants;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.ViewModels.Plans;

namespace LANBERO.UI.Areas.Subscriptions.Pages.Plans;

public class IndexModel : BasePageModel<PlanViewModel, PlanDTO>
{
    public IndexModel(IHttpClientService httpClientService, IRazorPartialToStringRenderer razorPartialToStringRenderer, IMapper mapper) : base(httpClientService, razorPartialToStringRenderer, mapper) { }

    protected override string DataTablePath => "~/Areas/Subscriptions/Pages/Plans/_PlansList.cshtml";

    protected override string FormPath => "~/Areas/Subscriptions/Pages/Plans/_PlanEditForm.cshtml";

    protected override string HeaderTitle => "Plans";

    public void OnGet() { }

    protected override HttpRequestContext BuildCreateItemRequest(PlanViewModel viewModel)
        => HttpRequestContext.Builder
            .SetUrl(ApiEndPointsConstants.PLANS_URL)
            .SetModel(mapper.Map<PlanDTO>(viewModel))
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// Page and filter go straight into the query string, so the defaults give
    /// "?page=1&amp;filter=" and a null page leaves the page value empty.
    /// </summary>
    protected override HttpRequestContext BuildFetchManyRequest([FromQuery] int? page = 1, [FromQuery] string filter = "")
        => HttpRequestContext.Builder
            .SetUrl(url: $"{ApiEndPointsConstants.PLANS_URL}?page={page}&filter={filter}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// The Guid key is added as one path segment after the plans URL.
    /// </summary>
    protected override HttpRequestContext BuildFetchSingleItemRequest(Guid key)
        => HttpRequestContext.Builder
            .SetUrl(url: $"{ApiEndPointsConstants.PLANS_URL}/{key}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// The target URL comes from viewModel.Id, so the id must be set before an update.
    /// </summary>
    protected override HttpRequestContext BuildUpdateItemRequest(PlanViewModel viewModel)
        => HttpRequestContext.Builder
            .SetUrl(url: $"{ApiEndPointsConstants.PLANS_URL}/{viewModel.Id}")
            .SetModel(mapper.Map<PlanDTO>(viewModel))
            .SetClientKey(ApiClientConstants.CLIENT_NAME);
}
