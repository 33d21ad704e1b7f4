// Stand-in for Spring.NET's Spring.Objects.Factory.Xml.XmlObjectDefinitionReader: reads an <objects> document into a factory's definitions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Spring.Objects.Factory.Support;

namespace Spring.Objects.Factory.Xml
{
    internal sealed class XmlObjectDefinitionReader
    {
        private static readonly char[] NameSeparators = { ',', ';', ' ' };
        private static readonly string[] ObjectAttributes =
            { "id", "name", "type", "singleton", "lazy-init", "abstract", "parent", "factory-method", "factory-object", "depends-on", "init-method" };

        private readonly DefaultListableObjectFactory _factory;
        private readonly string _description;
        private bool _defaultLazyInit;

        public XmlObjectDefinitionReader(DefaultListableObjectFactory factory, string description)
        {
            _factory = factory;
            _description = description;
        }

        public void Load(Stream stream)
        {
            XDocument document;
            using (stream)
            {
                document = XDocument.Load(stream, LoadOptions.SetLineInfo);
            }
            var root = document.Root;
            if (root == null || root.Name.LocalName != "objects")
            {
                throw Error(root, "the root element must be <objects>");
            }
            // Only default-lazy-init is read from the <objects> root, and other root attributes
            // such as default-autowire are passed over without error, whereas Spring.NET's reader
            // applies them to the objects it reads.
            _defaultLazyInit = IsTrue(root, "default-lazy-init", false);
            foreach (var element in root.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "object":
                        ReadNamedObject(element);
                        break;
                    case "alias":
                        _factory.RegisterAlias(Required(element, "name"), Required(element, "alias"));
                        break;
                    case "description":
                        break;
                    // An <import> element reaches this branch and throws, whereas Spring.NET's
                    // reader loads the resource it names and reads its objects as well.
                    default:
                        throw Error(element, "unknown element <" + element.Name.LocalName + ">");
                }
            }
        }

        private void ReadNamedObject(XElement element)
        {
            var names = ((string)element.Attribute("name") ?? string.Empty).Split(NameSeparators, StringSplitOptions.RemoveEmptyEntries).ToList();
            var id = (string)element.Attribute("id");
            if (id == null && names.Count > 0)
            {
                id = names[0];
                names.RemoveAt(0);
            }
            if (id == null)
            {
                // An unnamed top-level object (a TypeAliasConfigurer, an auto-proxy creator) gets its type's name.
                id = ((string)element.Attribute("type") ?? "object") + "#" + Guid.NewGuid().ToString("N");
            }
            _factory.RegisterObjectDefinition(id, ReadObject(element));
            foreach (var alias in names)
            {
                _factory.RegisterAlias(id, alias);
            }
        }

        private ObjectDefinition ReadObject(XElement element)
        {
            // An attribute this reader would skip (autowire, ...) is an error rather than silently left out.
            var unknown = element.Attributes().FirstOrDefault(a => !a.IsNamespaceDeclaration && !ObjectAttributes.Contains(a.Name.LocalName));
            if (unknown != null)
            {
                throw Error(element, "attribute '" + unknown.Name.LocalName + "' of <object> is not read");
            }
            var definition = new ObjectDefinition
            {
                ObjectTypeName = (string)element.Attribute("type"),
                IsSingleton = IsTrue(element, "singleton", true),
                IsLazyInit = IsTrue(element, "lazy-init", _defaultLazyInit),
                IsAbstract = IsTrue(element, "abstract", false),
                ParentName = (string)element.Attribute("parent"),
                FactoryMethodName = (string)element.Attribute("factory-method"),
                FactoryObjectName = (string)element.Attribute("factory-object"),
                InitMethodName = (string)element.Attribute("init-method"),
                DependsOn = ((string)element.Attribute("depends-on") ?? string.Empty).Split(NameSeparators, StringSplitOptions.RemoveEmptyEntries)
            };
            foreach (var child in element.Elements())
            {
                switch (child.Name.LocalName)
                {
                    case "constructor-arg":
                        var index = (string)child.Attribute("index");
                        definition.ConstructorArguments.Add(new ArgumentValue(index == null ? -1 : int.Parse(index), (string)child.Attribute("name"), ReadPropertyValue(child)));
                        break;
                    case "property":
                        definition.Properties.Add(new KeyValuePair<string, ValueSpec>(Required(child, "name"), ReadPropertyValue(child)));
                        break;
                    case "lookup-method":
                        definition.MethodOverrides.Add(new MethodOverride(Required(child, "name"), Required(child, "object"), false));
                        break;
                    case "replaced-method":
                        definition.MethodOverrides.Add(new MethodOverride(Required(child, "name"), Required(child, "replacer"), true));
                        break;
                    case "listener":
                        definition.Listeners.Add(new Listener(Required(child, "event"), Required(child, "method"), ReadValueElement(SingleChild(child))));
                        break;
                    case "description":
                        break;
                    default:
                        throw Error(child, "unknown element <" + child.Name.LocalName + "> in <object>");
                }
            }
            return definition;
        }

        /// <summary>
        /// The value of a constructor-arg or property: a value, ref or expression attribute, or one value element.
        /// </summary>
        private ValueSpec ReadPropertyValue(XElement element)
        {
            var value = element.Attribute("value");
            if (value != null)
            {
                return new LiteralValue(value.Value, (string)element.Attribute("type"));
            }
            var reference = element.Attribute("ref");
            if (reference != null)
            {
                return new RefValue(reference.Value, false);
            }
            var expression = element.Attribute("expression");
            if (expression != null)
            {
                return new ExpressionValue(expression.Value);
            }
            return ReadValueElement(SingleChild(element));
        }

        private ValueSpec ReadValueElement(XElement element)
        {
            switch (element.Name.LocalName)
            {
                case "value":
                    return new LiteralValue(element.Value, (string)element.Attribute("type"));
                case "ref":
                    var parent = (string)element.Attribute("parent");
                    return parent != null
                        ? new RefValue(parent, true)
                        : new RefValue((string)element.Attribute("object") ?? Required(element, "local"), false);
                case "null":
                    return new NullValue();
                case "expression":
                    return new ExpressionValue(Required(element, "value"));
                case "object":
                    return new InnerObjectValue(ReadObject(element));
                case "list":
                    return new ListValue((string)element.Attribute("element-type"), element.Elements().Select(ReadValueElement).ToList());
                case "dictionary":
                    return new DictionaryValue((string)element.Attribute("key-type"), (string)element.Attribute("value-type"),
                        element.Elements().Select(ReadEntry).ToList());
                // Value elements such as <set> or <name-values> throw here, although Spring.NET's
                // object schema defines them and its reader turns them into a set and a name-value
                // collection.
                default:
                    throw Error(element, "unknown value element <" + element.Name.LocalName + ">");
            }
        }

        private KeyValuePair<ValueSpec, ValueSpec> ReadEntry(XElement entry)
        {
            if (entry.Name.LocalName != "entry")
            {
                throw Error(entry, "a <dictionary> holds <entry> elements only");
            }
            var keyElement = entry.Elements().FirstOrDefault(e => e.Name.LocalName == "key");
            ValueSpec key;
            if (entry.Attribute("key") != null)
            {
                key = new LiteralValue(entry.Attribute("key").Value, null);
            }
            else if (entry.Attribute("key-ref") != null)
            {
                key = new RefValue(entry.Attribute("key-ref").Value, false);
            }
            else
            {
                key = ReadValueElement(SingleChild(keyElement ?? entry));
            }
            ValueSpec value;
            if (entry.Attribute("value") != null)
            {
                value = new LiteralValue(entry.Attribute("value").Value, null);
            }
            else if (entry.Attribute("value-ref") != null)
            {
                value = new RefValue(entry.Attribute("value-ref").Value, false);
            }
            else
            {
                value = ReadValueElement(SingleChild(entry, keyElement));
            }
            return new KeyValuePair<ValueSpec, ValueSpec>(key, value);
        }

        private XElement SingleChild(XElement element, XElement except = null)
        {
            var children = element.Elements().Where(e => e != except && e.Name.LocalName != "description").ToList();
            if (children.Count != 1)
            {
                throw Error(element, "expected one value (attribute value/ref/expression or one value element)");
            }
            return children[0];
        }

        private static bool IsTrue(XElement element, string attribute, bool defaultValue)
        {
            var value = (string)element.Attribute(attribute);
            return value == null || value == "default" ? defaultValue : bool.Parse(value);
        }

        private string Required(XElement element, string attribute)
        {
            var value = (string)element.Attribute(attribute);
            if (string.IsNullOrEmpty(value))
            {
                throw Error(element, "attribute '" + attribute + "' is required");
            }
            return value;
        }

        private Exception Error(XElement element, string message)
        {
            var line = element as System.Xml.IXmlLineInfo;
            return new ObjectsException(string.Format("Line {0} in XML document from {1}: {2}.",
                line != null && line.HasLineInfo() ? line.LineNumber : 0, _description, message));
        }
    }
}
