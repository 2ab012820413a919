/*
 * Property validation attribute that compares a DateTimeOffset value with another property of the
 * same object, named in the constructor. It fails with the attribute's ErrorMessage when the
 * chosen strict comparison does not hold. A null on either side passes, and a non-null value of
 * any other type fails.
 */
using Server.Syverex.CoinStats.SDK.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace Server.Syverex.CoinStats.SDK.Models.Validations
{
    /// <summary>
    /// Compare to
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataCompareAttribute : ValidationAttribute
    {
        private string CompareToFieldName { get; set; }
        private ValueComparison ComparisonOperator { get; set; }

        /// <summary>
        /// <inheritdoc cref="DataCompareAttribute" />
        /// </summary>
        public DataCompareAttribute(string compareToFieldName, ValueComparison comparisonOperator)
        {
            CompareToFieldName = compareToFieldName;
            ComparisonOperator = comparisonOperator;
        }

        /// <summary>
        /// Given value to compare, that represents types for Comparison validation
        /// </summary>
        /// <param name="value">Value of type <see cref="DateTimeOffset" /></param>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            if (value == null)
            {
                return ValidationResult.Success!;
            }

            // Finds the other property by name through reflection on the validated object's
            // runtime type. A misspelled or missing name gives null, so validation passes.
            var compareToObj = validationContext.ObjectType.GetProperty(CompareToFieldName)?.GetValue(validationContext.ObjectInstance, null);

            if (compareToObj == null)
            {
                return ValidationResult.Success!;
            }

            if (value.GetType() == typeof(DateTimeOffset))
            {
                DateTimeOffset date = (DateTimeOffset)value;
                // The other property must hold a DateTimeOffset here, or this unboxing cast
                // throws.
                DateTimeOffset compareTo = (DateTimeOffset)compareToObj;
                switch (ComparisonOperator)
                {
                    case ValueComparison.IsLessThan:
                        // The comparison is strict, so a date equal to the other property's value
                        // returns ErrorMessage.
                        if (date < compareTo) return ValidationResult.Success!;
                        else return new(ErrorMessage);

                    case ValueComparison.IsGreaterThan:
                        if (date > compareTo) return ValidationResult.Success!;
                        else return new(ErrorMessage);
                }
            }

            // Reached for any non-DateTimeOffset value, and also when ComparisonOperator holds a
            // value other than its two members.
            return new("Unknown value type");
        }
    }
}
