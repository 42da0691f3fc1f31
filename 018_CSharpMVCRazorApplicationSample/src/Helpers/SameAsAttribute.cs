using System;
using System.ComponentModel.DataAnnotations;

namespace CSharpMVCRazorApplicationSample.Helpers
{
    /// <summary>
    /// Marks a property whose value must equal another property of the same model;
    /// the comparison is made by <see cref="SameAsValidator"/>, which holds the model.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SameAsAttribute : ValidationAttribute
    {
        public SameAsAttribute(string property)
        {
            Property = property;
        }

        public string Property { get; private set; }

        public override bool IsValid(object value)
        {
            return true;
        }
    }
}
