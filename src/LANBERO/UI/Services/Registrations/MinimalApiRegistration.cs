/*
 * Maps the UI's minimal API endpoints onto the WebApplication. RegisterUIApi is the entry point
 * and calls each private registration. Each handler requires an authorized user and receives its
 * services from dependency injection.
 */
using AutoMapper;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using LANBERO.Shared.DTOs.Users;
using LANBERO.UI.Constants;
using LANBERO.UI.Services.Api;
using LANBERO.UI.Services.Helpers;
using LANBERO.UI.ViewModels.Users;

namespace LANBERO.UI.Services.Registrations;

public static class MinimalApiRegistration
{
    public static void RegisterUIApi(this WebApplication app)
    {
        app.RegisterUserApi();
        app.RegisterUserRoleApi();
    }

    private static void RegisterUserApi(this WebApplication app)
    {
        app.MapGet(UIMinimalAPIConstants.ACTIVATION_EMAIL_URL, SendUserActivation);
    }

    private static void RegisterUserRoleApi(this WebApplication app)
    {
        app.MapGet(UIMinimalAPIConstants.USER_ROLES_URL, UserRoleAutoComplete);
    }

    /// <summary>
    /// userId is bound from the route or query string. The handler returns 200 with the Value of
    /// the call result.
    /// </summary>
    [Authorize]
    internal static async Task<IResult> SendUserActivation(Guid userId, UserMinimalApiService userMinimalApi)
    {
        var result = await userMinimalApi.SendActivationEmail(userId);

        return Results.Ok(result.Value);
    }

    [Authorize]
    internal static async Task<IResult> UserRoleAutoComplete(GenericAutoComplete autoComplete)
    {
        var roles = await autoComplete.Get<IEnumerable<string>>(ApiEndPointsConstants.USER_ROLES_URL);
        

        // Shapes the roles as {Results:[{id,text}], Pagination:false}. For example, ['Admin']
        // yields one item whose id and text are both 'Admin'.
        var result = new
        { 
            Results = roles.Select(x => new { id = x, text = x }),
            Pagination = false
        };

        return Results.Ok(result);
    }
}
