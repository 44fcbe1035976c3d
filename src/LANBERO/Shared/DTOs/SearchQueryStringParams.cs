namespace LANBERO.Shared.DTOs;

public class SearchQueryStringParams
{
    public string? Filter { get; set; }

    public int Page { get; set; } = 1;

    public int PageSize { get; set; } = 20;
}
