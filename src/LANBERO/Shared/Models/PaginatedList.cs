namespace LANBERO.Shared.Models;

/// <summary>
/// One page of a list, with the page's position in the whole list.
/// </summary>
public class PaginatedList<T>
{
    public List<T> Items { get; set; } = new();

    public int PageNumber { get; set; } = 1;

    public int TotalPages { get; set; }

    public int TotalCount { get; set; }
}
