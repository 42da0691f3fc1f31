/*
 * Wraps an existing PropertyDescriptor. The constructor copies its display metadata, then replaces
 * the name, description and category with texts that SRResources finds when the property carries
 * SRPropertyAttribute. The Set methods change only these copies, and the overrides return the
 * copies, so the wrapped descriptor is never altered. Reading, writing, resetting, serializing
 * values and the editor pass straight to the wrapped descriptor. The converter falls back to the
 * wrapped one unless SetConverter supplied another.
 */
using System;
using System.ComponentModel;

namespace Talmerex.VisualGuard.Common.UI.PropertyGrid
{
    /// <summary>
    /// A property of the property grid shown with the localized name, description and category of
    /// its <see cref="SRPropertyAttribute"/>; the node showing it may change them, make the property
    /// read-only or hide it.
    /// </summary>
    public class SRPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// Does all the value work; apart from types and the converter fallback, its metadata is
        /// read only in the constructor.
        /// </summary>
        private readonly PropertyDescriptor inner;
        private string displayName;
        private string description;
        private string category;
        private bool isReadOnly;
        private bool isBrowsable;
        private TypeConverter converter;
        private int sortPrefix;
        /// <summary>
        /// Stays true when the property has no attribute; being readonly, only the constructor can
        /// change it, unlike SortPrefix, which has a setter.
        /// </summary>
        private readonly bool isVisibleInDoc = true;

        public SRPropertyDescriptor(PropertyDescriptor prop)
            : base(prop)
        {
            this.inner = prop;
            this.displayName = prop.DisplayName;
            this.description = prop.Description;
            this.category = prop.Category;
            this.isReadOnly = prop.IsReadOnly;
            this.isBrowsable = prop.IsBrowsable;

            // Without the attribute, the values copied from prop above stay as they are, and
            // SortPrefix stays 0.
            SRPropertyAttribute attribute = prop.Attributes[typeof(SRPropertyAttribute)] as SRPropertyAttribute;
            if (attribute != null)
            {
                // The component type decides which assembly and namespace SRResources searches for
                // the SR resources.
                Type owner = prop.ComponentType;
                // The name is always looked up, and a key with no text comes back unchanged, so
                // the raw key is then displayed. Description and category are looked up only when
                // a key is given; otherwise prop's own texts are kept.
                this.displayName = SRResources.GetString(owner, attribute.Name);
                if (!string.IsNullOrEmpty(attribute.Description))
                {
                    this.description = SRResources.GetString(owner, attribute.Description);
                }
                if (!string.IsNullOrEmpty(attribute.Category))
                {
                    this.category = SRResources.GetString(owner, attribute.Category);
                }
                // Only copied here; the ordering by this value is left to whoever lists the
                // descriptors.
                this.sortPrefix = attribute.SortPrefix;
                this.isVisibleInDoc = attribute.IsVisibleInDoc;
            }
        }

        public int SortPrefix
        {
            get { return this.sortPrefix; }
            set { this.sortPrefix = value; }
        }

        public bool IsVisibleInDoc
        {
            get { return this.isVisibleInDoc; }
        }

        public override string DisplayName
        {
            get { return this.displayName; }
        }

        public override string Description
        {
            get { return this.description; }
        }

        public override string Category
        {
            get { return this.category; }
        }

        public override bool IsReadOnly
        {
            get { return this.isReadOnly; }
        }

        public override bool IsBrowsable
        {
            get { return this.isBrowsable; }
        }

        public override TypeConverter Converter
        {
            // A null converter means the wrapped descriptor's converter is used.
            get { return this.converter ?? this.inner.Converter; }
        }

        public void SetDisplayName(string value)
        {
            this.displayName = value;
        }

        public void SetDescription(string value)
        {
            this.description = value;
        }

        public void SetCategory(string value)
        {
            this.category = value;
        }

        public void SetReadOnly(bool value)
        {
            this.isReadOnly = value;
        }

        public void SetBrowsable(bool value)
        {
            this.isBrowsable = value;
        }

        public void SetConverter(TypeConverter value)
        {
            this.converter = value;
        }

        public override Type ComponentType
        {
            get { return this.inner.ComponentType; }
        }

        public override Type PropertyType
        {
            get { return this.inner.PropertyType; }
        }

        public override bool CanResetValue(object component)
        {
            // Marking the property read-only here also refuses reset, even when the wrapped
            // descriptor could reset it.
            return !this.isReadOnly && this.inner.CanResetValue(component);
        }

        public override object GetValue(object component)
        {
            return this.inner.GetValue(component);
        }

        public override void ResetValue(object component)
        {
            this.inner.ResetValue(component);
        }

        public override void SetValue(object component, object value)
        {
            this.inner.SetValue(component, value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return this.inner.ShouldSerializeValue(component);
        }

        public override object GetEditor(Type editorBaseType)
        {
            return this.inner.GetEditor(editorBaseType);
        }
    }
}
