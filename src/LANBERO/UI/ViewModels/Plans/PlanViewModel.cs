/*
 * Holds plan form input, with validation for the name, description, prices and three-character
 * currency codes. It maps both ways to PlanDTO by property name.
 */
using AutoMapper;
using System.ComponentModel.DataAnnotations;
using LANBERO.Shared.DTOs.Plans;

namespace LANBERO.UI.ViewModels.Plans;
public class PlanViewModel
{
    public Guid? Id { get; set; }

    [Required(ErrorMessage = "Plan Name is required.")]
    [StringLength(100, MinimumLength = 2, ErrorMessage = "Plan Name must be between 2 and 100 characters.")]
    public required string Name{ get; set; }

    [Required(ErrorMessage = "Plan Description is required.")]
    [StringLength(250, MinimumLength = 2, ErrorMessage = "Plan Description must be between 2 and 250 characters.")]
    public required string Description{ get; set; }

    public bool IsRecommended { get; set; }
    public bool IsPublic { get; set; }

    /// <summary>
    /// Rejects negative prices, while zero is allowed.
    /// </summary>
    [Range(0, long.MaxValue)]
    public decimal MonthlyPrice { get; set; }
    /// <summary>
    /// The currency must be exactly three characters, for example 'EUR'. Its content is checked
    /// only for length.
    /// </summary>
    [Required(ErrorMessage = "Monthly currency is required.")]
    [StringLength(3, MinimumLength = 3)]
    public required string MonthlyCurrency { get; set; }

    [Range(0, long.MaxValue)]
    public decimal YearlyPrice { get; set; }
    [Required(ErrorMessage = "Yearly currency is required.")]
    [StringLength(3, MinimumLength = 3)]
    public required string YearlyCurrency { get; set; }

    /// <summary>
    /// Both map directions rely on matching property names, so renaming a property on either side
    /// breaks the mapping silently.
    /// </summary>
    public class Mapping : Profile
    {
        public Mapping()
        {
            CreateMap<PlanViewModel, PlanDTO>()
                .ReverseMap();



        }
    }
}
