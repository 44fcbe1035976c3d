/*
 * Property attribute that records a field name, a comparison operator (default "EQ") and an
 * optional query filter, read back by reflection in FilterViewModelExtensions.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace LANBERO.UI.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SearchFilterAttribute : Attribute
    {
        private string? _fieldName;
        private string? _queryFilter;
        private string? _operator = "EQ";

        /// <summary>
        /// SetsRequiredMembers lets [SearchFilter("Name")] compile without naming the required
        /// FieldName again.
        /// </summary>
        [SetsRequiredMembers]
        public SearchFilterAttribute(string fieldName, string comparisonOperator = "EQ", string? queryFilter = null)
        {
            _fieldName = fieldName;
            _operator = comparisonOperator;
            _queryFilter = queryFilter;
        }

        public SearchFilterAttribute() { }

        public virtual required string FieldName
        {
            // An unset field name reads as an empty string, never null.
            get{ return _fieldName ?? "";}
            set{ _fieldName = value; }
        }

        public virtual string? ComparisonOperator
        {
            get{ return _operator; }
            set{_operator = value;}
        }

        public virtual string? QueryFilter
        {
            get{ return _queryFilter; }
            set{_queryFilter = value;}
        }
    }
}
