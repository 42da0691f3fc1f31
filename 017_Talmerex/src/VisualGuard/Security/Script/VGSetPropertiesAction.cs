using System;
using System.Collections;
using System.ComponentModel;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Script
{
    /// <summary>
    /// The set-properties action as the action designer builds it: its argument "PropertyValues"
    /// lists, field by field of the target, the properties to set and their values. Plain values are
    /// kept as the property paths the action sets (for example myCustomers.Visible = False).
    /// </summary>
    [Serializable]
    [VGActionDisplayName("Set properties")]
    [VGActionEditor("Talmerex.VisualGuard.Security.Action.Design.VGSetPropertiesActionEditor, Talmerex.VisualGuard.Security.Action.Design")]
    public class VGSetPropertiesAction : VGSecurityAction
    {
        public override void ReadArguments(Hashtable args)
        {
            VGPropertyValueCollection[] collections = args == null ? null : args["PropertyValues"] as VGPropertyValueCollection[];
            if (collections == null)
            {
                return;
            }
            Properties.Clear();
            foreach (VGPropertyValueCollection collection in collections)
            {
                if (collection == null || collection.Values == null || (collection.FieldName ?? string.Empty).StartsWith("#", StringComparison.Ordinal))
                {
                    continue;
                }
                foreach (VGPropertyValue value in collection.Values)
                {
                    if (value == null || value.Value is VGIParameterizedValue)
                    {
                        continue;
                    }
                    string path = string.IsNullOrEmpty(collection.FieldName) ? value.PropertyName : collection.FieldName + "." + value.PropertyName;
                    Properties[path] = value.Value == null ? null : TypeDescriptor.GetConverter(value.Value.GetType()).ConvertToInvariantString(value.Value);
                }
            }
        }
    }
}
