/*
 * Builds Spring.NET XML object-definition fragments with LINQ to XML. Each Generate method returns
 * one element or attribute, and callers nest them by passing those results as params content into
 * the element builders, so a whole configuration is put together as one expression rooted at
 * GenerateObjectsElement. Element names are qualified with the Spring namespace, while attribute
 * names are left unqualified. Type-valued attributes hold assembly-qualified names. String inputs
 * are checked for emptiness and content arrays for null before anything is built.
 */
namespace Enterprise.Common.Spring.Facade
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using global::Spring.Aop.Framework.AutoProxy;
    using global::Spring.Objects.Factory.Config;
    using global::Spring.Validation.Config;

    internal static class XmlUtils
    {
        /// <summary>
        /// Added in front of every element name below; attributes are created without it.
        /// </summary>
        private static readonly XNamespace Namespace = "http://www.springframework.net";

        /// <summary>
        /// Local element names; each is combined with Namespace where the element is created.
        /// </summary>
        private const string NullElement = "null";
        private const string AliasElement = "alias";
        private const string ObjectElement = "object";
        private const string ObjectsElement = "objects";
        private const string ConstructorArgumentElement = "constructor-arg";
        private const string PropertyElement = "property";
        private const string ListElement = "list";
        private const string DictionaryElement = "dictionary";
        private const string EntryElement = "entry";
        private const string ValueElement = "value";
        private const string RefElement = "ref";
        private const string ExpressionElement = "expression";
        private const string TypeAliasesElement = "typeAliases";

        /// <summary>
        /// Attribute names, which are always written without a namespace.
        /// </summary>
        private const string LazyInitAttribute = "lazy-init";
        private const string AliasAttribute = "alias";
        private const string ElementTypeAttribute = "element-type";
        private const string ExpressionAttribute = "expression";
        private const string ObjectAttribute = "object";
        private const string DefaultLazyInitAttribute = "default-lazy-init";
        private const string NameAttribute = "name";
        private const string TypeAttribute = "type";
        private const string FactoryMethodAttribute = "factory-method";
        private const string FactoryObjectAttribute = "factory-object";
        private const string RefAttribute = "ref";
        private const string ValueAttribute = "value";
        private const string ValueTypeAttribute = "value-type";
        private const string SingletonAttribute = "singleton";
        private const string KeyAttribute = "key";
        private const string KeyTypeAttribute = "key-type";
        private const string KeyRefAttribute = "key-ref";
        private const string ValueRefAttribute = "value-ref";

        /// <summary>
        /// Boolean attribute values are written as these lowercase literals.
        /// </summary>
        private const string TrueValue = "true";
        private const string FalseValue = "false";

        public static XElement GenerateNullElement()
        {
            return new XElement(Namespace + NullElement);
        }

        /// <summary>
        /// Root element. default-lazy-init is fixed to "false", so object definitions that have no
        /// lazy-init attribute of their own are not lazily initialized.
        /// </summary>
        public static XElement GenerateObjectsElement(params object[] content)
        {
            // Content is checked with AdvancedGuard before the element is built; every params
            // builder below follows the same pattern.
            AdvancedGuard.CheckValuesNotNull(content);

            return new XElement(
                Namespace + ObjectsElement,
                new XAttribute(DefaultLazyInitAttribute, FalseValue),
                content);
        }

        public static XElement GenerateObjectElement(params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content);
            return new XElement(Namespace + ObjectElement, content);
        }

        public static XElement GenerateConstructorArgumentElement(params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content);
            return new XElement(Namespace + ConstructorArgumentElement, content);
        }

        public static XElement GeneratePropertyElement(params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content);
            return new XElement(Namespace + PropertyElement, content);
        }

        public static XElement GenerateExpressionElement(params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content);
            return new XElement(Namespace + ExpressionElement, content);
        }

        /// <summary>
        /// Both the object name and its alias must be non-empty; the name goes through
        /// GenerateNameAttribute, which repeats that check.
        /// </summary>
        public static XElement GenerateAliasElement(string name, string alias)
        {
            Guard.CheckNotEmpty(name, NameAttribute);
            Guard.CheckNotEmpty(alias, AliasAttribute);

            return new XElement(
                Namespace + AliasElement,
                GenerateNameAttribute(name),
                new XAttribute(AliasAttribute, alias));
        }

        /// <summary>
        /// The key and value types are written as assembly-qualified names in the key-type and
        /// value-type attributes.
        /// </summary>
        public static XElement GenerateDictionaryElement(Type keyType, Type valueType, params object[] content)
        {
            // Both Type arguments are checked along with content, because their
            // AssemblyQualifiedName is read right away.
            AdvancedGuard.CheckValuesNotNull(content, keyType, valueType);

            return new XElement(
                Namespace + DictionaryElement,
                new XAttribute(KeyTypeAttribute, keyType.AssemblyQualifiedName),
                new XAttribute(ValueTypeAttribute, valueType.AssemblyQualifiedName),
                content);
        }

        public static XElement GenerateDictionaryEntryElement(params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content);
            return new XElement(Namespace + EntryElement, content);
        }

        /// <summary>
        /// The list's element-type attribute is set from valueType's assembly-qualified name in the
        /// same way as the dictionary types.
        /// </summary>
        public static XElement GenerateListElement(Type valueType, params object[] content)
        {
            AdvancedGuard.CheckValuesNotNull(content, valueType);

            return new XElement(
                Namespace + ListElement,
                new XAttribute(ElementTypeAttribute, valueType.AssemblyQualifiedName),
                content);
        }

        /// <summary>
        /// Empty text is rejected. The text is wrapped in an XText node, so markup characters are
        /// escaped on serialization rather than read as XML.
        /// </summary>
        public static XElement GenerateValueElement(string text)
        {
            Guard.CheckNotEmpty(text, "text");
            return new XElement(Namespace + ValueElement, new XText(text));
        }

        /// <summary>
        /// Refers to another object definition by name through the object attribute.
        /// </summary>
        public static XElement GenerateRefElement(string objectName)
        {
            Guard.CheckNotEmpty(objectName, "objectName");
            return new XElement(Namespace + RefElement, new XAttribute(ObjectAttribute, objectName));
        }

        /// <summary>
        /// This is an iterator, so nothing runs, including the Any check, until the result is
        /// enumerated. It then yields either nothing or exactly one TypeAliasConfigurer object, and
        /// a null sequence fails only at that point.
        /// </summary>
        public static IEnumerable<XElement> GenerateTypeAliases(IEnumerable<Type> aliasedTypes)
        {
            if (aliasedTypes.Any())
            {
                // Each type becomes an entry keyed by its short Type.Name, with its
                // assembly-qualified name as the value; for example, typeof(System.String) gives
                // the key "String". The sequence is enumerated again here after Any. The
                // dictionary is built directly, without the key-type and value-type attributes
                // that GenerateDictionaryElement adds.
                yield return GenerateObjectElement(
                    GenerateTypeAttribute(typeof(TypeAliasConfigurer)), 
                    GeneratePropertyElement(
                        GenerateNameAttribute("TypeAliases"), 
                        new XElement(
                            Namespace + DictionaryElement, 
                            aliasedTypes.Select(
                                type =>
                                GenerateDictionaryEntryElement(
                                    GenerateKeyAttribute(type.Name), 
                                    GenerateValueAttribute(type.AssemblyQualifiedName))))));
            }
        }

        public static XAttribute GenerateNameAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(NameAttribute, value);
        }

        public static XAttribute GenerateValueAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(ValueAttribute, value);
        }

        public static XAttribute GenerateRefAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(RefAttribute, value);
        }

        public static XAttribute GenerateValueRefAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(ValueRefAttribute, value);
        }

        /// <summary>
        /// Writes the assembly-qualified name, which carries the namespace-qualified type name
        /// together with its assembly identity.
        /// </summary>
        public static XAttribute GenerateTypeAttribute(Type type)
        {
            AdvancedGuard.CheckValuesNotNull(type);
            return new XAttribute(TypeAttribute, type.AssemblyQualifiedName);
        }

        public static XAttribute GenerateExpressionAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(ExpressionAttribute, value);
        }

        public static XAttribute GenerateFactoryMethodAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(FactoryMethodAttribute, value);
        }

        /// <summary>
        /// lazy-init="false" on a single object, which takes precedence over the document default;
        /// GenerateLazyAttribute writes "true" instead.
        /// </summary>
        public static XAttribute GenerateStrictAttribute()
        {
            return new XAttribute(LazyInitAttribute, FalseValue);
        }

        public static XAttribute GenerateLazyAttribute()
        {
            return new XAttribute(LazyInitAttribute, TrueValue);
        }

        public static XAttribute GenerateFactoryObjectAttribute(string objectName)
        {
            Guard.CheckNotEmpty(objectName, "objectName");
            return new XAttribute(FactoryObjectAttribute, objectName);
        }

        public static XAttribute GenerateKeyAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(KeyAttribute, value);
        }

        public static XAttribute GenerateKeyRefAttribute(string value)
        {
            Guard.CheckNotEmpty(value, "value");
            return new XAttribute(KeyRefAttribute, value);
        }

        /// <summary>
        /// The flag is inverted: prototype true gives singleton="false", and false gives
        /// singleton="true".
        /// </summary>
        public static XAttribute GenerateSingletonAttribute(bool prototype)
        {
            return new XAttribute(SingletonAttribute, prototype ? FalseValue : TrueValue);
        }

        /// <summary>
        /// Builds an ObjectNameAutoProxyCreator definition whose ObjectNames and InterceptorNames
        /// properties are string lists, with one value element per name.
        /// </summary>
        public static XElement GenerateAspectInterceptorElement(
            IEnumerable<string> instanceNames, IEnumerable<string> interpceptorNames)
        {
            // Shared by both list properties. The lazy Select is enumerated when the list element
            // is constructed, so an empty name throws inside this call, not later.
            Func<string, IEnumerable<string>, XObject> generateObjectNameList =
                (name, items) =>
                GeneratePropertyElement(
                    GenerateNameAttribute(name),
                    GenerateListElement(typeof(string), items.Select(item => GenerateValueElement(item))));

            // An empty name sequence produces an empty list element; the property is not left out.
            return GenerateObjectElement(
                GenerateTypeAttribute(typeof(ObjectNameAutoProxyCreator)),
                generateObjectNameList("ObjectNames", instanceNames),
                generateObjectNameList("InterceptorNames", interpceptorNames));
        }
    }
}
