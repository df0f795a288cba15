using Equin.ApplicationFramework;

namespace Normevio.Instruments
{
    public static class Extensions
    {
        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// The object itself, or the object under a BindingListView row.
        /// </summary>
        public static T To<T>(this object o)
        {
            if (o != null && o.GetType().IsGenericType && o.GetType().GetGenericTypeDefinition() == typeof(ObjectView<>))
                return (T)o.GetType().GetProperty("Object").GetValue(o, null);
            return (T)o;
        }
    }
}
