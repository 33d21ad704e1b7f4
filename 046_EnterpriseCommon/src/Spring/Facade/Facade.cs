/*
 * Holds a Spring application context built from a generated container configuration, and resolves
 * objects from it by name. A name comes from one of two places: an expression, which the generator
 * that wrote the configuration maps to a reference name against the definition, or a property's
 * declaring type and name. The facade owns both the context and the temporary directory that holds
 * its configuration file.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using Enterprise.Common.Utilities;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace Enterprise.Common.Spring.Facade
{
    public class Facade<TContainer> : IFacade, IDisposable
    {
        private bool _disposed;
        private readonly ContainerXmlGenerator _generator;
        private readonly ITemporaryDirectory _temporaryDirectory;

        /// <summary>
        /// Internal, so only code in this assembly, such as the factory, can build a facade from a
        /// generator, context and directory it created.
        /// </summary>
        internal Facade(ContainerXmlGenerator generator, TContainer definition, IApplicationContext context, ITemporaryDirectory temporaryDirectory)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { generator, definition, context, temporaryDirectory });
            _generator = generator;
            Definition = definition;
            ApplicationContext = context;
            _temporaryDirectory = temporaryDirectory;
        }

        object IFacade.Definition { get { return Definition; } }
        public TContainer Definition { get; private set; }
        internal IApplicationContext ApplicationContext { get; private set; }

        public TObject Resolve<TObject>(Expression<Func<Expression<Func<TObject>>>> expression)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { expression });
            var lambda = expression as LambdaExpression;
            // The outer lambda's body is passed unevaluated to the generator, which turns it into
            // the object name; the cast throws if the registered object is not a TObject.
            return (TObject) ApplicationContext.GetObject(GenerateReferenceName(lambda.Body));
        }

        public object Resolve(PropertyInfo propertyInfo)
        {
            AdvancedGuard.CheckValuesNotNull(
                new { propertyInfo });
            return ApplicationContext.GetObject(Utils.GenerateObjectNameFor(propertyInfo));
        }

        public void Dispose()
        {
            // Once a dispose has completed, later calls return here.
            if (_disposed)
            {
                return;
            }
            // The context is released before the directory holding the file it was loaded from.
            ApplicationContext.Dispose();
            _temporaryDirectory.Dispose();
            _disposed = true;
        }

        private string GenerateReferenceName(Expression expression)
        {
            return _generator.GenerateReferenceName(Definition, expression);
        }
    }
}
