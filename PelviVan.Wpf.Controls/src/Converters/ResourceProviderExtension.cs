/*
 * Markup extension that looks up a shared resource by key when the XAML loads. The key comes from
 * the constructor or from ResourceKey.
 */
using PelviVan.Wpf.Common.Logger;
using System;
using System.Windows;
using System.Windows.Markup;

namespace PelviVan.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {
        }

        public ResourceProviderExtension(string resourceKey)
        {
            this.ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {

            // A null key and an empty key both throw ArgumentNullException, which stops the XAML
            // from loading.
            if (String.IsNullOrEmpty(this.ResourceKey))
                throw new ArgumentNullException("ResourceKey");

            return SharedResources.GetResource(this.ResourceKey);
        }
    }
}
