/*
 * Holds two independent pieces. NumericEditToolStripItem hosts a C1NumericEdit in a ToolStrip or
 * StatusStrip item, re-raises its Leave, Validated and ValueChanged events on the item, and
 * switches the editor back on whenever it reports being disabled.
 * DynamicTypeDescriptor.GetProperties lists a component's public instance properties by
 * reflection. For each attribute derived from DependsOnPropertyAttribute it calls Evaluate with
 * the component, which reads another property of that component by name, and
 * DynamicReadonlyAttribute or DynamicBrowsableAttribute turns that value into a ReadOnlyAttribute
 * or BrowsableAttribute. The evaluated attributes take the place of the originals in the
 * PropertyInfoDescriptor built for each property, so read-only and browsable flags follow the
 * component's current state.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using C1.Common;
using C1.Win.C1Input;

namespace Infra.GarmeTor.XKP.Kontrolki
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class NumericEditToolStripItem : ToolStripControlHost
    {
        public C1.Win.C1Input.C1NumericEdit RefNumericEdit { get { return this.refNumericEdit; } }
        private C1.Win.C1Input.C1NumericEdit refNumericEdit;
        private IContainer components;

        public bool ReadOnly 
        {
            get { return this.refNumericEdit.ReadOnly; }
            set { this.refNumericEdit.ReadOnly = value; }
        }

        public event EventHandler Leave;
        public event EventHandler Validated;
        public event EventHandler ValueChanged;

        public NumericEditToolStripItem()
            : base( new C1.Win.C1Input.C1NumericEdit(), "numericedit" )
        {
            this.InitializeComponent();
            // The cast gets back the instance passed to the base constructor, so refNumericEdit
            // and Control are the same editor.
            this.refNumericEdit = this.Control as C1.Win.C1Input.C1NumericEdit;
            this.refNumericEdit.Size = new System.Drawing.Size( 100, 20 );
            this.refNumericEdit.VisibleButtons = DropDownControlButtonFlags.None;  //schowany przycisk calculatora

                this.Control.EnabledChanged += new EventHandler(Control_EnabledChanged);
                this.Control.Validated += new EventHandler(Control_Validated);
                this.Control.Leave += new EventHandler(Control_Leave);
                this.refNumericEdit.ValueChanged += new EventHandler(NumericEdit_ValueChanged);
        }

        private void Control_EnabledChanged(object sender, EventArgs e)
        {
            // Whenever the editor reports being disabled, Enabled is set straight back to true, so
            // disabling the editor directly does not hold; ReadOnly is the property that blocks
            // edits while the editor stays enabled.
            if (!this.Control.Enabled)
                this.Control.Enabled = true;
        }

        private void NumericEdit_ValueChanged(object sender, EventArgs e)
        {
            // The sender passed on is the C1NumericEdit, not this item.
            if (this.ValueChanged != null)
                this.ValueChanged(sender, e);
        }

        private void Control_Leave(object sender, EventArgs e)
        {
            if (this.Leave != null)
                this.Leave(sender, e);
        }

        private void Control_Validated(object sender, EventArgs e)
        {
            if (this.Validated != null)
                this.Validated(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }


    #region Extender Provider

    /// <summary>
    /// Builds property descriptors whose attributes are resolved against one component instance at
    /// call time, instead of only the attributes declared on the type.
    /// </summary>
    public class DynamicTypeDescriptor
    {
        public static PropertyDescriptorCollection GetProperties(object component)
        {
            // Any exception during reflection or evaluation, including one thrown by a property
            // getter that Evaluate reads, makes the whole call return null instead of a partial
            // collection, so callers must handle null.
            try
            {
                System.Reflection.PropertyInfo[] origProperties = component.GetType().GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                System.Collections.ArrayList resultCollection = new System.Collections.ArrayList(origProperties.Length);

                foreach (System.Reflection.PropertyInfo property in origProperties)
                {
                    System.Collections.ArrayList attributesCollection = new System.Collections.ArrayList();

                    // GetCustomAttributes(true) also returns attributes inherited from base-class
                    // declarations; attributes that are not DependsOnPropertyAttribute pass
                    // through unchanged.
                    foreach (System.Attribute attribute in property.GetCustomAttributes(true))
                        if (attribute is DependsOnPropertyAttribute)
                            attributesCollection.Add(((DependsOnPropertyAttribute)attribute).Evaluate(component));
                        else
                            attributesCollection.Add(attribute);

                    resultCollection.Add(new PropertyInfoDescriptor(property,
                        (System.Attribute[])attributesCollection.ToArray(typeof(System.Attribute))));
                }

                return new PropertyDescriptorCollection(
                    (PropertyDescriptor[])resultCollection.ToArray(typeof(PropertyDescriptor)));
            }
            catch
            {
                return null;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public abstract class DependsOnPropertyAttribute : System.Attribute
    {
        /// <summary>
        /// Subclasses map the value read from the named property, which may be null, to the
        /// concrete attribute that gets attached.
        /// </summary>
        protected abstract Attribute OnEvaluateComplete(object value);
        private string _property;
        /// <summary>
        /// Null for a plain property; a one-element array holding the int index when the source
        /// property is an indexer, passed on to PropertyInfo.GetValue.
        /// </summary>
        private object[] _index;

        protected DependsOnPropertyAttribute(string property)
        {
            this._property = property;
            this._index = null;
        }
        protected DependsOnPropertyAttribute(string property, int index)
        {
            this._property = property;
            this._index = new object[] { index };
        }
        public Attribute Evaluate(object container)
        {
            // The value is read fresh on every call, so the resulting attribute reflects the
            // container's state at the moment GetProperties runs.
            return this.OnEvaluateComplete(RuntimeEvaluator.Eval(container, this._property, this._index));
        }

        private class RuntimeEvaluator
        {
            public static object Eval(object container, string property, object[] index)
            {
                // Looks the property up by name on the container's runtime type; an unknown name
                // gives null instead of an exception, and the subclasses then map that null to
                // their defaults.
                System.Reflection.PropertyInfo pi = container.GetType().GetProperty(property);
                if (pi != null)
                    return pi.GetValue(container, index);
                else 
                    return null;
            }
        }
    }

    public class DynamicReadonlyAttribute : DependsOnPropertyAttribute
    {
        public DynamicReadonlyAttribute(string property) : base(property)
        {
        }
        public DynamicReadonlyAttribute(string property, int index) : base(property, index)
        {
        }
        protected override Attribute OnEvaluateComplete(object value)
        {
            try
            {
                // Null, including the result for a source property that does not exist, counts as
                // not read-only.
                if (value == null)
                    value = false;
                // A value that is not a bool fails the cast and is caught below; for example, a
                // source property returning the string "true" still gives ReadOnly(false).
                return new ReadOnlyAttribute((bool)value);
            }
            catch
            {
                return new ReadOnlyAttribute(false);
            }
        }
    }

    public class DynamicBrowsableAttribute : DependsOnPropertyAttribute
    {
        public DynamicBrowsableAttribute(string property) : base(property)
        {
        }
        public DynamicBrowsableAttribute(string property, int index) : base(property, index)
        {
        }
        protected override Attribute OnEvaluateComplete(object value)
        {
            try
            {
                // Browsable is the default: null or a value that is not a bool both give
                // BrowsableAttribute(true), so a misnamed source property never hides the
                // property.
                if (value == null)
                    value = true;
                return new BrowsableAttribute((bool)value);
            }
            catch
            {
                return new BrowsableAttribute(true);
            }
        }
    }

    #endregion
}
