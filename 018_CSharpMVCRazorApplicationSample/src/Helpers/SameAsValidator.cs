/*
 * Validates that a property equals another property on the same container, named by
 * SameAsAttribute.Property. Both properties are read by reflection from the model's container
 * type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Helpers
{
    public class SameAsValidator : DataAnnotationsModelValidator
    {
        public SameAsValidator(ModelMetadata metadata, ControllerContext context,
            System.ComponentModel.DataAnnotations.ValidationAttribute attribute)
            : base(metadata, context, attribute)
        {
        }

        public override IEnumerable<ModelValidationResult> Validate(object container)
        {
            var propertyToCompare = Metadata.ContainerType.GetProperty(((SameAsAttribute)Attribute).Property);
            var propertyToValidate = Metadata.ContainerType.GetProperty(Metadata.PropertyName);
            // If either property cannot be found, no result is yielded and the value passes.
            if (propertyToCompare != null && propertyToValidate != null)
            {
                var otherPropertyValue = propertyToCompare.GetValue(container, null);
                var thisPropertyValue = propertyToValidate.GetValue(container, null);
                // Equal values still go through the attribute's own IsValid check. Unequal values,
                // or a null other value, yield the error. For example, "abc" against "abc" passes
                // to IsValid, while null against null fails.
                if ((otherPropertyValue != null && otherPropertyValue.Equals(thisPropertyValue)))
                {
                    if (!Attribute.IsValid(Metadata.Model))
                        yield return new ModelValidationResult { Message = ErrorMessage };
                }
                else
                {
                    yield return new ModelValidationResult { Message = ErrorMessage };
                }
            }
        }
    }
}
