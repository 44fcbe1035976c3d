using System;
using System.Linq;
using LANBERO.UI.Common.Attributes;

namespace LANBERO.UI.Common.Extensions
{
    public static class FilterViewModelExtensions
    {
        /// <summary>
        /// Gets the database field name based on a property that has a SearchFilterAttribute
        /// </summary>
        /// <returns>Database Field Name</returns>
        public static string GetField(this Object viewModel, string propertyName)
        {
            // A missing property and a property without the attribute both give an empty string,
            // so callers cannot tell them apart.
            return GetAttribute(viewModel, propertyName)?.FieldName ?? "";
        }
        /// <summary>
        /// Gets the SQL Comparison operator based on a property that has a SearchFilterAttribute
        /// </summary>
        /// <returns>Comparison Operator</returns>
        public static string GetOperator(this Object viewModel, string propertyName)
        {
            return GetAttribute(viewModel, propertyName)?.ComparisonOperator ?? "";
        }
        /// <summary>
        /// Gets the custom where clause (SQL) based on a property that has a SearchFilterAttribute
        /// </summary>
        /// <returns>Custom Where Clause</returns>
        public static string GetQueryFilter(this Object viewModel, string propertyName)
        {
            return GetAttribute(viewModel, propertyName)?.QueryFilter ?? "";
        }

        /// <summary>
        /// Retrieves the SearchFilterAttribute of a property (if any).
        /// </summary>
        private static SearchFilterAttribute? GetAttribute(Object viewModel, string propertyName)
        {
            // A null view model or unknown name gives null rather than throwing; the lookup is
            // case-sensitive and sees public properties only.
            System.Reflection.PropertyInfo? field = viewModel?.GetType().GetProperty(propertyName ?? "");
            // AllowMultiple is not set on the attribute, so at most one is found and
            // FirstOrDefault takes it.
            object? attribute = field?.GetCustomAttributes(typeof(SearchFilterAttribute), true).FirstOrDefault();
            
            return attribute as SearchFilterAttribute;
        }
        
    }
}
