namespace LANBERO.Http.Common.Contexts;

public class HttpResponseContext<T>
{
    public bool IsSuccess { get; set; }

    public HttpResponseMessage HttpResponse { get; set; } = default!;

    public T? ContextResult { get; set; }

    /// <summary>
    /// Holds at least one error when the call failed.
    /// </summary>
    public FailureResult FailureResult { get; set; } = new();
}

public class FailureResult
{
    public List<FailureError> Errors { get; set; } = new();
}

public class FailureError
{
    public string Code { get; set; } = "";

    public string Description { get; set; } = "";
}
