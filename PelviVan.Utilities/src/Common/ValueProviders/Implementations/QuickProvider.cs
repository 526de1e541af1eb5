namespace PelviVan.Common.ValueProviders.Implementations
{
    /// <summary>
    /// Hands back the value it was built with.
    /// </summary>
    public class QuickProvider<T>
    {
        private readonly T _value;

        public QuickProvider(T value)
        {
            _value = value;
        }

        public T GetValue()
        {
            return _value;
        }
    }
}
