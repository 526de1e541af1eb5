/*
 * Markup extension that resolves a localized string by key when the XAML loads, with an optional
 * fallback, suffix and upper-casing.
 */
using Ac.Mui;
using System;
using System.Text;
using System.Windows.Markup;

namespace PelviVan.Wpf.Controls.Converters
{
    public class TranslateExtension : MarkupExtension
    {
        private string _key;
        [ConstructorArgument("defaultValue")]
        public string DefaultValue
        {
            get => _defaultValue;
            set => _defaultValue = value;
        }
        private string _defaultValue;
        private string _postfix = "";

        public TranslateExtension()
        {
        }

        public TranslateExtension(string key, string defaultValue)
        {
            this._key = key;
            this._defaultValue = defaultValue;
        }

        [ConstructorArgument("key")]
        public string Key { get => _key; set => _key = value; }

        [ConstructorArgument("postfix")]
        public string Postfix { get => _postfix; set => _postfix = value; }

        public bool ToUpper { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // When DefaultValue is set, the two-argument lookup receives it as a fallback;
            // otherwise only the key is passed. Postfix is appended after the lookup, so it is
            // never translated: key "Save" with Postfix ":" gives the translated text followed by
            // ":".
            var result = _defaultValue != null
                ? Localization.GetString(_key, _defaultValue) + _postfix
                : Localization.GetString(_key) + _postfix;

            if (ToUpper)
            {
                // Runs after the postfix is appended, so the postfix is upper-cased too. ToUpper
                // with no arguments uses the current culture.
                result = result.ToUpper();
            }

            return result;
        }
    }
}
