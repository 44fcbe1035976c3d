using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace PresentationShared;

/// <summary>
/// Base of the public sign-up pages: anyone may open them.
/// </summary>
[AllowAnonymous]
public class SubscriberSignupModel : PageModel
{
}
