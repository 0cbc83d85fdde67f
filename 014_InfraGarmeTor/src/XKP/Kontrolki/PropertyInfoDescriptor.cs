/*
 * Describes one reflected property to component-model consumers. Reads and writes go through
 * PropertyInfo, while read-only status and default values come from the attribute array given at
 * construction, not from the property itself. A write raises value-changed notification, and reset
 * and serialization both compare the current value against DefaultValueAttribute.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Infra.GarmeTor.XKP.Kontrolki
{
    /// <summary>
    /// Opis właściwości zbudowany na PropertyInfo z podanym zestawem atrybutów
    /// (<see cref="DynamicTypeDescriptor"/> podstawia w nim atrybuty wyliczone z DependsOnPropertyAttribute).
    /// Tylko do odczytu, gdy właściwość nie ma publicznego settera albo atrybuty mówią ReadOnly.
    /// </summary>
    public class PropertyInfoDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The reflected property behind every read, write and type query.
        /// </summary>
        private readonly PropertyInfo property;

        /// <summary>
        /// The property's name goes to the base, so the descriptor is looked up by that name; the
        /// passed attributes replace the ones declared on it.
        /// </summary>
        public PropertyInfoDescriptor(PropertyInfo property, Attribute[] attributes)
            : base(property.Name, attributes)
        {
            this.property = property;
        }

        public override Type ComponentType { get { return this.property.DeclaringType; } }

        public override Type PropertyType { get { return this.property.PropertyType; } }

        public override bool IsReadOnly
        {
            get
            {
                ReadOnlyAttribute ro = this.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
                // CanWrite is false when there is no setter. GetSetMethod() returns only a public
                // setter, so a private setter also makes the property read-only. A ReadOnly(true)
                // attribute does the same.
                return !this.property.CanWrite || this.property.GetSetMethod() == null || (ro != null && ro.IsReadOnly);
            }
        }

        public override object GetValue(object component)
        {
            // A null index means a non-indexed property. A component of an unrelated type makes
            // reflection throw.
            return this.property.GetValue(component, null);
        }

        public override void SetValue(object component, object value)
        {
            this.property.SetValue(component, value, null);
            // Listeners added through AddValueChanged are told after the new value is in place.
            this.OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component)
        {
            DefaultValueAttribute dv = this.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            // A reset needs three things: a default value, a writable property and a current value
            // that differs from the default. The static Equals treats two nulls as equal.
            return dv != null && !this.IsReadOnly && !Equals(this.GetValue(component), dv.Value);
        }

        public override void ResetValue(object component)
        {
            DefaultValueAttribute dv = this.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            if (dv != null)
                this.SetValue(component, dv.Value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            DefaultValueAttribute dv = this.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            // Without a DefaultValue attribute the value is always serialized.
            return dv == null || !Equals(this.GetValue(component), dv.Value);
        }
    }
}
