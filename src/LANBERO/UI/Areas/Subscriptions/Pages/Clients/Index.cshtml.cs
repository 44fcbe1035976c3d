/*
 * Razor page model for client records: it sets the partial views for the client list and edit form
 * and the header title, and builds a request context for each client API operation. Every builder
 * targets the versioned clients endpoint under the same named HTTP client key. Create and update
 * first map the view model to a ClientDTO with AutoMapper.
 */
namespace LANBERO.UI.Areas.Subscriptions.Pages.Clients;

using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Net.Http;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Shared.DTOs.Clients;
using LANBERO.Shared.Models;
using LANBERO.UI.Common;
using LANBERO.UI.Common.Extensions;
using LANBERO.UI.Constants;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.ViewModels.Clients;

public class IndexModel : BasePageModel<ClientViewModel,ClientDTO>
{
    public void OnGet()
    {
    }

    public IndexModel(
        IHttpClientService httpClientService,
        IRazorPartialToStringRenderer razorPartialToStringRenderer, IMapper mapper) :
        base(httpClientService, razorPartialToStringRenderer, mapper)
    {
    }

    protected override string DataTablePath => "~/Areas/Subscriptions/Pages/Clients/_ClientList.cshtml";

    protected override string FormPath => "~/Areas/Subscriptions/Pages/Clients/_ClientEditForm.cshtml";

    protected override string HeaderTitle { get { return "Clients Found"; } }

    protected override HttpRequestContext BuildCreateItemRequest(ClientViewModel viewModel)
        => HttpRequestContext.Builder
            .SetUrl("api/v1/clients")
            .SetModel(mapper.Map<ClientDTO>(viewModel))
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// Both arguments are inserted as given, and a null page becomes empty text, so page null with
    /// filter "abc" gives "api/v1/clients?page=&amp;filter=abc".
    /// </summary>
    protected override HttpRequestContext BuildFetchManyRequest(int? page = 1, string filter = "")
        => HttpRequestContext.Builder
            .SetUrl($"api/v1/clients?page={page}&filter={filter}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// The Guid is written in its default hyphenated form, so the path is clients/ followed by
    /// 8-4-4-4-12 hex digits.
    /// </summary>
    protected override HttpRequestContext BuildFetchSingleItemRequest(Guid key)
        => HttpRequestContext.Builder
            .SetUrl($"api/v1/clients/{key}")
            .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// The URL and the mapped body both come from the same view model, so its Id picks the record
    /// that gets updated.
    /// </summary>
    protected override HttpRequestContext BuildUpdateItemRequest(ClientViewModel viewModel)
        => HttpRequestContext.Builder
            .SetUrl($"api/v1/clients/{viewModel.Id}")
            .SetModel(mapper.Map<ClientDTO>(viewModel))
            .SetClientKey(ApiClientConstants.CLIENT_NAME);
}
