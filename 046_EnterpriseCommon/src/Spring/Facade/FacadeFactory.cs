/*
 * Builds a facade from a container definition and any foreign facades. A generator produces the
 * container XML, which is saved as Generated.xml in a new temporary directory and then loaded into
 * a parametrized Spring context. The context's parameters pair each [External] property of the
 * walked container definitions with its current value, together with the objects the generator
 * injects. Every overload ends in the one taking a sequence of foreign facades.
 */
using System.Collections.Generic;
using System.Linq;
using Enterprise.Common.Collections;
using Enterprise.Common.Helpers;
using Enterprise.Common.Utilities;
using System.IO;

namespace Enterprise.Common.Spring.Facade
{
    public static class FacadeFactory
    {
        private const string GeneratedContainerFileName = "Generated.xml";

        public static Facade<TContainer> Make<TContainer>(TContainer definition)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { definition });
            return Make(definition, Enumerable.Empty<IFacade>());
        }

        public static Facade<TContainer> Make<TContainer>(TContainer definition, IFacade foreignFacade)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { definition, foreignFacade });
            return Make(definition, foreignFacade.Yield());
        }

        public static Facade<TContainer> Make<TContainer>(TContainer definition, IEnumerable<IFacade> foreignFacades)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { definition, foreignFacades });
            ContainerXmlGenerator generator = new ContainerXmlGenerator(definition, foreignFacades);
            var temporaryDirectory = new TemporaryDirectory();
            // The file lives in the temporary directory, and the returned facade disposes that
            // directory together with the context.
            var confiugationFilePath = Path.Combine(temporaryDirectory.Path, GeneratedContainerFileName);
            generator.ResultXml.Save(confiugationFilePath);
            var refreshableContext = new ParametrizedContextFactory().CreateApplicationContext(
                null, "file://" + confiugationFilePath,
                GenerateParameters(definition, generator).Concat(generator.InjectedObjects).ToDictionary(pair => pair.Key, pair => pair.Value));
            return new Facade<TContainer>(generator, definition, refreshableContext, temporaryDirectory);
        }

        private static IEnumerable<KeyValuePair<string, object>> GenerateParameters(object rootContainerDefinition, ContainerXmlGenerator generator)
        {
            // Definitions of foreign container types contribute no parameters, but the walk still
            // follows their [Reference] properties.
            return Utils.ProcessContainerDefinitionsGraph(
                rootContainerDefinition,
                definition =>
                    generator.IsForeignContainerDefinitionType(definition.GetType())
                        ? Enumerable.Empty<KeyValuePair<string, object>>()
                        : CreateExternalObjectParametersFor(definition),
                Utils.GetPropertyValue);
        }

        private static IEnumerable<KeyValuePair<string, object>> CreateExternalObjectParametersFor(object definition)
        {
            // Keys use the same naming as Facade.Resolve(PropertyInfo). An [External] property
            // Connection declared on AppContainer gives the key "AppContainer_Connection", with
            // the property's value at build time.
            return Utils
                .SelectExternalDeclarations(Utils.GetAllProperties(definition.GetType()))
                .Select(property => new KeyValuePair<string, object>(Utils.GenerateObjectNameFor(property), Utils.GetPropertyValue(definition, property)));
        }
    }
}
