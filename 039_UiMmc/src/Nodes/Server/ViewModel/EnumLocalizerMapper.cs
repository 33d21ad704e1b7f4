/*
 * Maps enum values to localized strings and caches each result, then maps strings back to values
 * using only that cache. A resource key is built as prefix + enum type name + value name. A key
 * for which the resource provider returns null is itself used as the string.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common;
using Enterprise.Common.Localizing;

namespace Ui.Mmc.Nodes.Server.ViewModel
{
    internal class EnumLocalizerMapper<T> where T : struct
    {
        private readonly IResourceProvider _resourceProvider;
        private readonly string _prefix;
        private readonly Dictionary<T, string> _mapping = new Dictionary<T, string>();

        public EnumLocalizerMapper(string prefix, IResourceProvider resourceProvider)
        {
            Guard.CheckNotNull(resourceProvider, "stringManager");
            _resourceProvider = resourceProvider;
            _prefix = prefix ?? string.Empty;
        }

        public string GetLocalizedString(T value)
        {
            if (!_mapping.ContainsKey(value))
            {
                _mapping.Add(value, ConvertToKey(value));
            }
            return _mapping[value];
        }

        /// <summary>
        /// Searches only strings produced by earlier GetLocalizedString calls, so a value never
        /// localized yet yields null. If two values share a string, the first matching entry found
        /// wins.
        /// </summary>
        public T? GetValue(string localizedString)
        {
            if (!_mapping.Any(pair => pair.Value == localizedString))
            {
                return null;
            }

            return _mapping.First(pair => pair.Value == localizedString).Key;
        }

        private string ConvertToKey(T value)
        {
            string key = _prefix + typeof(T).Name + value;
            string result = _resourceProvider.GetString(key);
            return result ?? key;
        }
    }
}
