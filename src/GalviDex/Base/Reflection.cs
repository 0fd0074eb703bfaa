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
    }
}
