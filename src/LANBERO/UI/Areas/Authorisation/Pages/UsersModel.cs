/*
 * Razor page model for admin-only user management. It gives its generic base page model the list
 * and form partial view paths and the header title, and builds HTTP request contexts against the
 * users endpoint for paging, fetching one user, creating and updating. Every request uses the same
 * API client key.
 */
using Microsoft.AspNetCore.Authorization;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.UI.Common;
using LANBERO.UI.Constants;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.ViewModels.Users;

namespace LANBERO.UI.Areas.Authorisation.Pages;

/// <summary>
/// Only users who satisfy the "RequireAdmin" authorization policy can reach any handler on this
/// page.
/// </summary>
[Authorize(Policy = "RequireAdmin")]
public class UsersModel : BasePageModel<UserViewModel>
{
    public void OnGet()
    {
    }

    public UsersModel(IHttpClientService httpClientService, IRazorPartialToStringRenderer razorPartialToStringRenderer) : base(httpClientService, razorPartialToStringRenderer)
    {
    }

    protected override string DataTablePath => "~/Areas/Authorisation/Pages/_UserList.cshtml";

    protected override string FormPath => "~/Areas/Authorisation/Pages/_UserForm.cshtml";

    protected override string HeaderTitle => "Users";

    /// <summary>
    /// Both values go into the query string as given. For example, page 2 and filter "ann" give
    /// "?page=2&amp;filter=ann", and a null page gives an empty "page=".
    /// </summary>
    protected override HttpRequestContext BuildFetchManyRequest(int? page, string filter = "") => HttpRequestContext.Builder
    .SetUrl($"{ApiEndPointsConstants.USERS_URL}?page={page}&filter={filter}")
    .SetClientKey(ApiClientConstants.CLIENT_NAME);

    protected override HttpRequestContext BuildCreateItemRequest(UserViewModel viewModel)
    {
        // The id on the caller's model is overwritten with Guid.Empty, so any id the form posted
        // is not sent on create.
        viewModel.Id = Guid.Empty;
        return HttpRequestContext.Builder
       .SetUrl(ApiEndPointsConstants.USERS_URL)
       .SetModel(viewModel)
       .SetClientKey(ApiClientConstants.CLIENT_NAME);
    }
    /// <summary>
    /// The id is used both in the URL path and inside the model sent as the body.
    /// </summary>
    protected override HttpRequestContext BuildUpdateItemRequest(UserViewModel viewModel) => HttpRequestContext.Builder
    .SetUrl($"{ApiEndPointsConstants.USERS_URL}/{viewModel.Id}")
    .SetModel(viewModel)
    .SetClientKey(ApiClientConstants.CLIENT_NAME);

    /// <summary>
    /// No model is set, so only the key in the URL identifies the user.
    /// </summary>
    protected override HttpRequestContext BuildFetchSingleItemRequest(Guid key) => HttpRequestContext.Builder
    .SetUrl($"{ApiEndPointsConstants.USERS_URL}/{key}")
    .SetClientKey(ApiClientConstants.CLIENT_NAME);
}
