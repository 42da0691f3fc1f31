/*
 * Describes a list attribute whose values must be one of its Items. A definition with no items
 * fails validation before the base checks run, and a value is accepted only when its string form
 * is among the items.
 */
using System;
using System.Globalization;

namespace Talmerex.VisualGuard.Security.CommonProfileAttribute
{
    /// <summary>The rules of a list profile attribute: its values are chosen among its items.</summary>
    [Serializable]
    public class VGProfileAttributeDefinitionDropDownList : VGProfileAttributeDefinition
    {
        public VGProfileAttributeDefinitionDropDownList() : base(VGCommonProfileDataType.ListOfValue)
        {
        }

        public string[] Items { get; set; } = new string[0];

        public override bool ValidateAttributeDefinition(out Exception ex)
        {
            // A null array counts as empty, so the message is the same for both.
            if (Items == null || Items.Length == 0)
            {
                ex = new ArgumentException("a list attribute needs at least one item");
                return false;
            }
            return base.ValidateAttributeDefinition(out ex);
        }

        public override bool IsValid(object value)
        {
            // A null value is always valid. Otherwise its invariant string form must equal an item
            // exactly, case included: with Items {"Red","Blue"}, "Red" passes and "red" fails.
            return value == null || Array.IndexOf(Items ?? new string[0], Convert.ToString(value, CultureInfo.InvariantCulture)) >= 0;
        }
    }
}
