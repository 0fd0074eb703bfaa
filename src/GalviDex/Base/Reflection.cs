using System.Diagnostics;
using System.Linq;

namespace GalviDex.Base
{
    public static class Reflection
    {
        /// <summary>
        /// The method that many frames up the stack is running, as "Type/Method" with the given
        /// separator; with the namespace when fullName is true.
        /// </summary>
        public static string GetCallerProcName(int depth, bool fullName, char separator)
        {
            var method = new StackTrace().GetFrames()?.Skip(depth - 1).FirstOrDefault()?.GetMethod();
            if (method == null)
                return "";
            return (fullName ? method.DeclaringType?.FullName : method.DeclaringType?.Name) + separator + method.Name;
        }

        public static object GetPropertyValue(object source, string propertyName)
        {
            return source.GetType().GetProperty(propertyName).GetValue(source);
        }

        /// <summary>
        /// The value of the public field or property of that name.
        /// </summary>
        public static object GetFieldOrPropertyValueByName(this object source, string name)
        {
            var property = source.GetType().GetProperty(name);
            if (property != null)
                return property.GetValue(source);
            return FieldByName(source, name).GetValue(source);
        }

        public static void SetFieldOrPropertyValueByName(this object target, string name, object value)
        {
            var property = target.GetType().GetProperty(name);
            if (property != null)
                property.SetValue(target, value);
            else
                FieldByName(target, name).SetValue(target, value);
        }

        private static System.Reflection.FieldInfo FieldByName(object source, string name)
        {
            return source.GetType().GetField(name)
                ?? throw new System.MissingMemberException(source.GetType().FullName, name);
        }
    }
}
