using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace CSharpWPFSample.Common
{
    /// <summary>
    /// Keeps the values of an object's public read-write properties when an edit begins
    /// (<see cref="BeginEdit"/>), so that <see cref="CancelEdit"/> can put them back on the same
    /// object; <see cref="EndEdit"/> keeps the edited values.
    /// </summary>
    public class Caretaker<T> : IEditableObject where T : class
    {
        private Dictionary<PropertyInfo, object> memento;

        public Caretaker(T target)
        {
            Target = target;
        }

        public T Target { get; private set; }

        public void BeginEdit()
        {
            memento = new Dictionary<PropertyInfo, object>();
            if (Target == null)
            {
                return;
            }
            foreach (PropertyInfo property in Target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0
                    && property.GetGetMethod() != null && property.GetSetMethod() != null)
                {
                    memento[property] = property.GetValue(Target, null);
                }
            }
        }

        public void CancelEdit()
        {
            if (memento == null || Target == null)
            {
                return;
            }
            foreach (KeyValuePair<PropertyInfo, object> value in memento)
            {
                value.Key.SetValue(Target, value.Value, null);
            }
        }

        public void EndEdit()
        {
            memento = null;
        }
    }
}
