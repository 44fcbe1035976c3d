/*
 * Base Razor page models for list-and-form screens whose data comes from a remote API through
 * IHttpClientService. The generic base serves AJAX handlers: OnGetFetchItems fetches a paginated
 * list and returns the table, pager and header partials rendered to HTML in one JSON object;
 * OnPostFetchItem loads one item into the form partial; OnPostSaveItem and OnPostUpdateItem
 * validate the posted model, send POST or PATCH and return the success flag. Derived classes
 * decide how requests are built. The DTO variant fetches DTOs and maps single items into the view
 * model with AutoMapper, and the Impl variant builds every request from one endpoint URL and
 * client key.
 */
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using System.Net;
using LANBERO.Http;
using LANBERO.Http.Common.Contexts;
using LANBERO.Http.Common.Extensions;
using LANBERO.Shared.Models;
using LANBERO.UI.Extensions;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.Templates.ViewModels;

namespace LANBERO.UI.Common;


public abstract class BasePageModel<TView> : PageModel
{
	protected readonly IHttpClientService httpClientService;

	protected readonly IRazorPartialToStringRenderer razorPartialToStringRenderer;

	/// <summary>
	/// Page size used only to number items in the header text; this class does not send it to the
	/// API.
	/// </summary>
	protected virtual int ItemCount { get; } = 20;

	protected abstract string DataTablePath { get; }

	protected abstract string FormPath { get; }

	protected abstract string HeaderTitle { get; }

	protected BasePageModel(IHttpClientService httpClientService, IRazorPartialToStringRenderer razorPartialToStringRenderer)
	{
		this.httpClientService = httpClientService;
		this.razorPartialToStringRenderer = razorPartialToStringRenderer;
	}

	/// <summary>
	/// Request builders supplied by derived classes; each handler below calls one of them and sends
	/// the result through httpClientService.
	/// </summary>
	protected abstract HttpRequestContext BuildFetchManyRequest(int? page = 1, string filter = "");

	protected abstract HttpRequestContext BuildCreateItemRequest(TView viewModel);

	protected abstract HttpRequestContext BuildUpdateItemRequest(TView viewModel);

	protected abstract HttpRequestContext BuildFetchSingleItemRequest(Guid key);

	[FromQuery(Name = "page")]
	protected int? PageNumber { get; set; }

	[FromQuery(Name = "filter")]
	protected string Filter { get; set; }

	protected virtual async Task<HttpResponseContext<T>> HandleGetAsync<T>(HttpRequestContext requestContext)
	=> await httpClientService.GetAsync<T>(requestContext);

	public virtual async Task<IActionResult> OnGetFetchItems([FromQuery(Name = "page")] int? page = 1, [FromQuery(Name = "filter")] string filter = "")
	{
		this.VerifyAjaxRequest();

		// The filter is URL-encoded before it reaches the builder so it can sit in a query string;
		// for example "a&b" becomes "a%26b" and a space becomes "+".
		var requestContext = BuildFetchManyRequest(page, WebUtility.UrlEncode(filter));
		var response = await this.HandleGetAsync<PaginatedList<TView>>(requestContext);
		var results = response.GetResult();

		return this.BuildListResult(results, response.IsSuccess);
	}

	/// <summary>
	/// Calls GetAsync directly rather than HandleGetAsync, so an override of HandleGetAsync does
	/// not affect this handler.
	/// </summary>
	public virtual async Task<IActionResult> OnPostFetchItem(Guid id)
	{
		this.VerifyAjaxRequest();

		var requestContext = BuildFetchSingleItemRequest(id);
		var response = await httpClientService.GetAsync<TView>(requestContext);
		var results = response.GetResult();

		return this.BuildFormResult(results, response.IsSuccess);
	}

	/// <summary>
	/// Order matters: the AJAX check and model validation throw before any API call, and
	/// VerifyResponse throws on a failed response after copying its errors into ModelState, so the
	/// JSON below is only reached with IsSuccess true.
	/// </summary>
	public virtual async Task<IActionResult> OnPostSaveItem([Bind] TView model)
	{
		this.VerifyAjaxRequest();
		this.VerifyModel(model);

		var requestContext = BuildCreateItemRequest(model);
		var response = await httpClientService.PostAsync<object>(requestContext);
		this.VerifyResponse(response);

		var results = new { IsSuccess = response.IsSuccess };

		return new JsonResult(results);
	}

	/// <summary>
	/// Same flow as OnPostSaveItem, but the request comes from BuildUpdateItemRequest and is sent
	/// as a PATCH.
	/// </summary>
	public virtual async Task<IActionResult> OnPostUpdateItem([Bind] TView model)
	{
		this.VerifyAjaxRequest();
		this.VerifyModel(model);

		var requestContext = BuildUpdateItemRequest(model);
		var response = await httpClientService.PatchAsync<object>(requestContext);
		this.VerifyResponse(response);

		var results = new { IsSuccess = response.IsSuccess };

		return new JsonResult(results);
	}

	/// <summary>
	/// Renders three partials, each waited on synchronously: the table at DataTablePath with the
	/// page of items, "_GridNavigation" with the current page and total pages and NavItems set to
	/// 5, and "_GridHeader" with the text from GetHeaderText. The model must be non-null because
	/// its paging fields are read.
	/// </summary>
	protected JsonResult BuildListResult<T>(PaginatedList<T> model, bool isSuccess)
	{
		var list = razorPartialToStringRenderer.RenderPartialToStringAsync(DataTablePath, model, HttpContext).Result;
		var paging = razorPartialToStringRenderer
			.RenderPartialToStringAsync("_GridNavigation", new PaginationViewModel()
			{
				NavItems = 5,
				CurrentPage = model.PageNumber,
				Pages = model.TotalPages
			}, HttpContext).Result;

		var header = razorPartialToStringRenderer.RenderPartialToStringAsync("_GridHeader", GetHeaderText(model), HttpContext).Result;

		var results = new
		{
			IsSuccess = isSuccess,
			ListContent = list,
			PaginationContent = paging,
			Header = header
		};

		return new JsonResult(results);
	}

	protected JsonResult BuildFormResult<T>(T model, bool isSuccess)
	{
		var formContent = razorPartialToStringRenderer.RenderPartialToStringAsync(FormPath, model, HttpContext).Result;
		var results = new
		{
			IsSuccess = isSuccess,
			FormContent = formContent
		};
		return new JsonResult(results);
	}

	/// <summary>
	/// Example with ItemCount 20, page 3 and 20 items: first = 20 * 2 + 1 = 41 and last = 60; with
	/// TotalCount 75 the text is "Showing 41 to 60 of 75", and with TotalCount 60 the " of" part is
	/// left out. An empty or null list and a single item each return a fixed message whatever the
	/// page.
	/// </summary>
	private string? GetHeaderText<T>(PaginatedList<T> model)
	{
		if (model.Items == null || model.Items.Count == 0)
		{
			return $"Nothing found for {HeaderTitle}";
		}

		var itemCount = model.Items.Count;
		if (itemCount == 1)
		{
			return $"showing single item for {HeaderTitle}";
		}

		var firstItemNumber = ItemCount * (model.PageNumber - 1) + 1;
		var lastItemNumber = firstItemNumber + itemCount - 1;

		var message = $"Showing {firstItemNumber} to {lastItemNumber}";
		if (model.TotalCount > lastItemNumber)
		{
			message = $"{message} of {model.TotalCount}";
		}

		return message;
	}
};

/// <summary>
/// Variant where the API returns DTO rather than TView: the list handler renders
/// PaginatedList&lt;DTO&gt; into the table partial unmapped, while the single-item handler maps to
/// TView before rendering the form.
/// </summary>
public abstract class BasePageModel<TView, DTO> : BasePageModel<TView>
{
	protected readonly IMapper mapper;

	protected BasePageModel(IHttpClientService httpClientService, IRazorPartialToStringRenderer razorPartialToStringRenderer, IMapper mapper)
		: base(httpClientService, razorPartialToStringRenderer)
		=> this.mapper = mapper;

	public override async Task<IActionResult> OnGetFetchItems([FromQuery] int? page = 1, [FromQuery] string filter = "")
	{
		this.VerifyAjaxRequest();

		var requestContext = BuildFetchManyRequest(page, WebUtility.UrlEncode(filter));
		var response = await this.HandleGetAsync<PaginatedList<DTO>>(requestContext);
		var results = response.GetResult();

		return this.BuildListResult(results, response.IsSuccess);
	}

	public override async Task<IActionResult> OnPostFetchItem(Guid id)
	{
		this.VerifyAjaxRequest();

		var requestContext = BuildFetchSingleItemRequest(id);
		var response = await httpClientService.GetAsync<DTO>(requestContext);
		var results = response.GetResult();

		// The form partial receives the DTO mapped to TView, so a mapping from DTO to TView must
		// be configured in the injected IMapper.
		return this.BuildFormResult(mapper.Map<TView>(results), response.IsSuccess);
	}
}

/// <summary>
/// Builds all four requests from one endpoint and client key; GetItemKey supplies the path segment
/// that identifies an item on update.
/// </summary>
public abstract class BasePageModelImpl<TView> : BasePageModel<TView>
{
	protected abstract string GetEndPointUrl { get; }

	protected abstract string HttpClientKey { get; }

	protected abstract object GetItemKey(TView viewModel);

	protected BasePageModelImpl(
		IHttpClientService httpClientService,
		IRazorPartialToStringRenderer razorPartialToStringRenderer)
		: base(httpClientService, razorPartialToStringRenderer)
	{
	}

	protected override HttpRequestContext BuildCreateItemRequest(TView viewModel) =>
		HttpRequestContext.Builder.SetUrl(GetEndPointUrl)
			.SetModel(viewModel)
			.SetClientKey(HttpClientKey);

	/// <summary>
	/// Example: endpoint "api/v1/tenants", page 2 and an already encoded filter "a+b" give
	/// "api/v1/tenants?page=2&amp;filter=a+b"; a null page leaves "page=" empty.
	/// </summary>
	protected override HttpRequestContext BuildFetchManyRequest(int? page = 1, string filter = "")
		=> HttpRequestContext.Builder.SetUrl(
			$"{GetEndPointUrl}?page={page}&filter={filter}")
			.SetClientKey(HttpClientKey);

	protected override HttpRequestContext BuildFetchSingleItemRequest(Guid key)
		=> HttpRequestContext.Builder.SetUrl(
			$"{GetEndPointUrl}/{key}")
			.SetClientKey(HttpClientKey);

	/// <summary>
	/// The key is turned into text by string interpolation, and the view model travels as the
	/// request body alongside it.
	/// </summary>
	protected override HttpRequestContext BuildUpdateItemRequest(TView viewModel)
		=> HttpRequestContext.Builder.SetUrl(
			$"{GetEndPointUrl}/{GetItemKey(viewModel)}")
			.SetModel(viewModel)
			.SetClientKey(HttpClientKey);

};
