using System.Reflection;
using JWTTokenHelper;
using LANBERO.Http;
using LANBERO.UI;
using LANBERO.UI.Common.Filters;
using LANBERO.UI.Extensions;
using LANBERO.UI.Models;
using LANBERO.UI.Services;
using LANBERO.UI.Services.Api;
using LANBERO.UI.Services.Helpers;
using LANBERO.UI.Services.Interfaces;
using LANBERO.UI.Services.Registrations;
using Microsoft.AspNetCore.Authorization;
using Microsoft.Extensions.Options;

var builder = WebApplication.CreateBuilder(args);
var configuration = builder.Configuration;

builder.Services.AddRazorPages().AddMvcOptions(options => options.Filters.Add<AjaxExceptionFilter>());
builder.Services.AddAutoMapper(_ => { }, Assembly.GetExecutingAssembly());
builder.Services.AddHttpContextAccessor();
builder.Services.AddScoped<IHttpClientService, HttpClientService>();
builder.Services.AddApiHttpClient(configuration.GetSection("ApiHttpClient").Get<ApiHttpClientConfig>()!,
    options => options.Headers.Add("Authorization"));
builder.Services.AddScoped<IRazorPartialToStringRenderer, RazorPartialToStringRenderer>();
builder.Services.AddScoped<GenericAutoComplete>();
builder.Services.AddScoped<UserMinimalApiService>();
builder.Services.AddSingleton(configuration.GetSection("Jwt").Get<JwtConfig>()!);
builder.Services.AddSingleton<IPostConfigureOptions<StaticFileOptions>, UIServiceConfigureOptions>();
builder.RegisterMinimalAPiServices(Assembly.GetExecutingAssembly());

builder.Services.AddAuthentication("Cookies")
    .AddCookie("Cookies", options =>
    {
        options.LoginPath = "/login";
        options.Events.OnRedirectToAccessDenied = context =>
        {
            context.Response.StatusCode = StatusCodes.Status403Forbidden;
            return Task.CompletedTask;
        };
    })
    .AddCookie("Subscription", options => options.LoginPath = "/");

builder.Services.AddAuthorization(options =>
{
    options.AddPolicy("SubscriptionPolicy", policy => policy.AddAuthenticationSchemes("Subscription").RequireAuthenticatedUser());
    options.AddPolicy("RequireSubscriber", policy => policy.RequireRole("Subscriber"));
    options.AddPolicy("RequireAdmin", policy => policy.RequireRole("Admin", "SuperAdmin"));
    options.AddPolicy("RequireSuperAdmin", policy => policy.RequireRole("SuperAdmin"));
    options.FallbackPolicy = new AuthorizationPolicyBuilder().RequireAuthenticatedUser().Build();
});

var app = builder.Build();

app.UseStaticFiles();
app.UseRouting();
app.UseAuthentication();
app.UseJwtSessionMiddleware();
app.UseLandingPage(configuration.GetSection("LandingPage").Get<LandingPageConfig>() ?? new LandingPageConfig());
app.UseAuthorization();

app.MapRazorPages();
app.InvokeMinimalApiRegistrations(Assembly.GetExecutingAssembly());
app.RegisterUIApi();

app.Run();

public partial class Program
{
}
