// Stand-in for Equin.ApplicationFramework.BindingListView, which the package registry does not
// serve: a bindable, filterable view over a list whose rows are ObjectView<T> wrappers that
// show the properties of the object they hold. Only the members ServiceTool uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Equin.ApplicationFramework
{
    public class BindingListView<T> : BindingList<ObjectView<T>>, ITypedList
    {
        private readonly IList source;

        public BindingListView(IList list)
        {
            source = list;
            ApplyFilter(null);
        }

        /// <summary>
        /// Shows only the objects of the list that match; null shows them all.
        /// </summary>
        public void ApplyFilter(Predicate<T> filter)
        {
            // Row by row, so a bound position past the shorter list moves back with it (Mono's
            // CurrencyManager keeps its position on a reset).
            while (Count > 0)
                RemoveAt(Count - 1);
            foreach (T item in source)
            {
                if (filter == null || filter(item))
                    Add(new ObjectView<T>(item));
            }
            ResetBindings();
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return ObjectView<T>.Properties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return typeof(T).Name;
        }
    }

    /// <summary>
    /// One row of a BindingListView: the object and its properties, read and written through.
    /// </summary>
    public class ObjectView<T> : CustomTypeDescriptor
    {
        internal static readonly PropertyDescriptorCollection Properties = Wrap();

        public ObjectView(T obj)
        {
            Object = obj;
        }

        public T Object { get; private set; }

        public override PropertyDescriptorCollection GetProperties()
        {
            return Properties;
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return Properties;
        }

        private static PropertyDescriptorCollection Wrap()
        {
            List<PropertyDescriptor> list = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(typeof(T)))
                list.Add(new ViewProperty(pd));
            return new PropertyDescriptorCollection(list.ToArray());
        }

        private class ViewProperty : PropertyDescriptor
        {
            private readonly PropertyDescriptor inner;

            public ViewProperty(PropertyDescriptor inner) : base(inner)
            {
                this.inner = inner;
            }

            public override Type ComponentType { get { return typeof(ObjectView<T>); } }
            public override bool IsReadOnly { get { return inner.IsReadOnly; } }
            public override Type PropertyType { get { return inner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                return inner.GetValue(((ObjectView<T>)component).Object);
            }

            public override void SetValue(object component, object value)
            {
                inner.SetValue(((ObjectView<T>)component).Object, value);
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }
}
