using System;
using System.Collections;
using System.ComponentModel;
using Talmerex.VisualGuard.Common.UI.Metadata;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// A node shown in the property grid with localized properties: each property carrying an
    /// <see cref="SRPropertyAttribute"/> gets its name, description and category from the SR
    /// resources of the node's assembly, the properties are ordered by their SortPrefix, those
    /// marked not browsable (Browsable, UINodeProperty, VGEditorBrowsable Never) are left out, and
    /// the node may adjust each one (read-only, hidden, ...) in <see cref="SetPropertyDescriptor"/>.
    /// </summary>
    public abstract class SRNode : Node, ICustomTypeDescriptor
    {
        protected SRNode()
        {
        }

        protected SRNode(string internalPrefix)
            : base(internalPrefix)
        {
        }

        /// <summary>
        /// Lets the node adjust a property before the grid shows it; a read-only node shows every
        /// property read-only.
        /// </summary>
        protected virtual void SetPropertyDescriptor(SRPropertyDescriptor prop)
        {
            if (this.IsReadOnly)
            {
                prop.SetReadOnly(true);
            }
        }

        /// <summary>
        /// The node's properties as the grid shows them (rebuilt each time, since they follow the
        /// node's state), ordered by SortPrefix.
        /// </summary>
        public PropertyDescriptorCollection GetSRProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection props = attributes == null
                ? TypeDescriptor.GetProperties(this, true)
                : TypeDescriptor.GetProperties(this, attributes, true);

            SortedList list = new SortedList(props.Count);
            foreach (PropertyDescriptor descriptor in props)
            {
                UINodePropertyAttribute nodeProperty = descriptor.Attributes[typeof(UINodePropertyAttribute)] as UINodePropertyAttribute;
                VGEditorBrowsableAttribute editorBrowsable = descriptor.Attributes[typeof(VGEditorBrowsableAttribute)] as VGEditorBrowsableAttribute;
                if (!descriptor.IsBrowsable || (nodeProperty != null && !nodeProperty.Visible)
                    || (editorBrowsable != null && editorBrowsable.State == VGEditorBrowsableState.Never))
                {
                    continue;
                }
                SRPropertyDescriptor srDescriptor = new SRPropertyDescriptor(descriptor);
                SetPropertyDescriptor(srDescriptor);
                if (!srDescriptor.IsBrowsable)
                {
                    continue;
                }
                int key = srDescriptor.SortPrefix * 1000;
                while (list.ContainsKey(key))
                {
                    key++;
                }
                list.Add(key, srDescriptor);
            }
            PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
            foreach (DictionaryEntry pair in list)
            {
                result.Add((PropertyDescriptor)pair.Value);
            }
            return result;
        }

        #region ICustomTypeDescriptor

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return this.DisplayName;
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return GetSRProperties(null);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            return GetSRProperties(attributes);
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
