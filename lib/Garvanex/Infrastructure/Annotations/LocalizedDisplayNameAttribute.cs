using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace Garvanex.Infrastructure.Annotations
{
    /// <summary>
    /// A display name (for a property grid) read from a string table: the static string property named
    /// <c>resourceKey</c> of <c>resourceType</c> (a generated Resources class), or its ResourceManager's string of that
    /// key. A key the table does not hold is shown as it is.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly string _resourceKey;
        private readonly Type _resourceType;

        public LocalizedDisplayNameAttribute(string resourceKey, Type resourceType)
        {
            _resourceKey = resourceKey;
            _resourceType = resourceType;
        }

        public string ResourceKey
        {
            get { return _resourceKey; }
        }

        public Type ResourceType
        {
            get { return _resourceType; }
        }

        public override string DisplayName
        {
            get
            {
                if (_resourceType == null || string.IsNullOrEmpty(_resourceKey))
                {
                    return _resourceKey;
                }
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
                var property = _resourceType.GetProperty(_resourceKey, flags);
                if (property != null && property.PropertyType == typeof(string))
                {
                    return (string)property.GetValue(null, null) ?? _resourceKey;
                }
                var managerProperty = _resourceType.GetProperty("ResourceManager", flags);
                var manager = managerProperty != null ? managerProperty.GetValue(null, null) as ResourceManager : null;
                return (manager != null ? manager.GetString(_resourceKey) : null) ?? _resourceKey;
            }
        }
    }
}
