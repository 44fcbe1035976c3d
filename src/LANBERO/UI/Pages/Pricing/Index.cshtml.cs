/*
 * Page model for the pricing page that adds plan views, the current subscription, warning values
 * and product access objects to SubscriberSignupModel; it only holds state and declares no
 * handlers of its own.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using AutoMapper;
using AutoMapper.Configuration.Annotations;
using DataShapes;
using DataShapes.BillingPlanShapes;
using JWTTokenHelper;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding.Validation;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.Configuration;
using PresentationShared;
using SubscriptionUtilityModels;
using SubscriptionUtilityModels.Schedule;
using LANBERO.UI.Handlers;
using static DataShapes.BillingPlanShapes.BillingPlanModels;

namespace LANBERO.UI.Pages.Pricing;

public class IndexModel : SubscriberSignupModel
{
	/// <summary>
	/// Starts as a new instance, so the page can read it before anything assigns it.
	/// </summary>
	public ScheduleSubscription CurrentSubscription { get; set; } = new();
	public bool WarningString { get; set; }
	public string? UnitWarningString { get; set; }

	/// <summary>
	/// ValidateNever makes model validation skip this and the other plan properties.
	/// </summary>
	[ValidateNever]
	public List<Plan2PricingView?> ProPlan { get; set; } = [];

	[ValidateNever]
	public List<Plan2PricingView?> Teams { get; set; } = [];

	[ValidateNever]
	public Plan2PricingView EnterprisePlan { get; set; } = new();

	[ValidateNever]
	public Plan2PricingView YouPlan { get; set; } = new();

	[ValidateNever]
	public Plan2PricingView EyePlan { get; set; } = new();

	[ValidateNever]
	public Plan2PricingView FlexPlan { get; set; } = new();

	/// <summary>
	/// Defaults to true; it becomes null only if something assigns null.
	/// </summary>
	public bool? HasMinSubscription { get; set; } = true;
	/// <summary>
	/// A separate instance, apart from the one this class inherits from.
	/// </summary>
	public SubscriberSignupModel SignupModel { get; set; } = new();
	public Product EyeProductAccess { get; set; } = new();
	public Product YouProductAccess { get; set; } = new();
	public Product FlexProductAccess { get; set; } = new();

	public IndexModel() : base()
	{
	}
}
