using System.Reflection;

namespace PelviVan.Utilities
{
    /// <summary>
    /// Reflection helpers.
    /// </summary>
    public class ReflectionUtils
    {
        /// <summary>
        /// Copies each public read-write property of TBase, the source's type as the caller names it,
        /// onto the target; properties that only a derived type has are left alone.
        /// </summary>
        public static void CopyBaseClassValuesToDerivedClass<TBase>(TBase source, TBase target)
        {
            foreach (PropertyInfo property in typeof(TBase).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                {
                    property.SetValue(target, property.GetValue(source));
                }
            }
        }
    }
}
