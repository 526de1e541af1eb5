using System.Reflection;

namespace PelviVan.Utilities
{
    /// <summary>
    /// Reflection helpers.
    /// </summary>
    public class ReflectionUtils
    {
        /// <summary>
        /// Copies each public read-write property declared on the source's type onto the target.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass(object source, object target)
        {
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }
    }
}
