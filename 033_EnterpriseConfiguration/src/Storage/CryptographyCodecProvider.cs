/*
 * Chooses between two codecs per configuration type: the encrypting one when the type holds
 * sensitive data, otherwise the transparent one. The check walks the type graph recursively. Each
 * type (or a collection's item type) and its interfaces are tested for
 * SensitiveInformationAttribute, then every public instance property is tested, both for the
 * attribute on the property itself and by recursing into the property's type. One visited list is
 * shared across the whole walk, which stops cycles.
 */
namespace Enterprise.Configuration.Storage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Enterprise.Common;
    using Enterprise.Common.Helpers;
    using Enterprise.Configuration.Cryptography;

    public class CryptographyCodecProvider : ICryptographyCodecProvider
    {
        private readonly ICryptographyCodec _transparentCodec;
        private readonly ICryptographyCodec _cypingCodec;

        public CryptographyCodecProvider(ICryptographyCodec transparentCodec, ICryptographyCodec cypingCodec)
        {
            _transparentCodec = Guard.GetNotNull(transparentCodec, "transparentCodec");
            _cypingCodec = Guard.GetNotNull(cypingCodec, "cypingCodec");
        }

        public ICryptographyCodec GetCodec(Type type)
        {
            return ContainsSensitiveInformation(type)
                       ? _cypingCodec
                       : _transparentCodec;
        }

        public static bool ContainsSensitiveInformation(Type type)
        {
            AdvancedGuard.CheckValuesNotNull(new { type });

            return ContainsSensitiveInformation(type, new List<Type>());
        }

        private static bool ContainsSensitiveInformation(PropertyInfo property, ICollection<Type> visitedTypes)
        {
            return ElementItselfContainsSensitiveInformation(property) || ContainsSensitiveInformation(property.PropertyType, visitedTypes);
        }

        /// <summary>
        /// Example: class A has a property B Child, and B has a property marked sensitive. The walk
        /// visits A, finds no attribute, recurses through Child into B, and returns true there.
        /// </summary>
        private static bool ContainsSensitiveInformation(Type type, ICollection<Type> visitedTypes)
        {
            var elementType = type;
            if (type.IsGenericCollection())
            {
                elementType = type.GetCollectionItemType();
            }

            // A type already seen anywhere in this walk returns false, since its first visit has
            // already decided its own result; this stops self-referencing types such as A having a
            // property of type A.
            if (visitedTypes.Contains(elementType))
            {
                return false;
            }
            visitedTypes.Add(elementType);

            // Interfaces are included so that attributes and properties declared on an implemented
            // interface also count.
            var components = new[] { elementType }.Concat(elementType.GetInterfaces());
            if (components.Any(ElementItselfContainsSensitiveInformation))
            {
                return true;
            }

            return
                components.
                SelectMany(item => item.GetProperties(BindingFlags.Public | BindingFlags.Instance)).
                Any(property => ContainsSensitiveInformation(property, visitedTypes));
        }

        private static bool ElementItselfContainsSensitiveInformation(ICustomAttributeProvider provider)
        {
            // The inherit flag also lets attributes on base classes count.
            return provider.IsDefined(typeof(SensitiveInformationAttribute), true);
        }
    }
}
