/*
 * Builds, entirely inside the constructor, a Spring XML objects document from a container
 * definition object whose properties hold lambda expressions describing how each object is made.
 * The container graph is walked, and each property's expression body is dispatched by node kind.
 * Constructor calls, member initializers and factory method calls become object elements, resolve
 * forms become references or aliases, and abstract resolve forms are expanded inline with their
 * parameters bound to generated value holder objects. Helper definitions, lazy mediators and type
 * aliases pile up in shared fields during the walk and are placed around the main content at the
 * end. Containers belonging to foreign facades are skipped; references into them become injected
 * factory mediators listed in InjectedObjects, and a stack of scope messages makes every
 * SpringFacadeException report the path to the failing expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;
using Enterprise.Common.Collections;
using Enterprise.Common.DependencyInjection;
using Enterprise.Common.ExtensionAlgorithms;

namespace Enterprise.Common.Spring.Facade
{
	/// <summary>
	/// Meant for a single run: the collections below fill up during the constructor and nothing in
	/// this class clears them.
	/// </summary>
	internal sealed class ContainerXmlGenerator
	{
		/// <summary>
		/// Source of numeric suffixes for generated names; starts at 0 and is shared by application
		/// definitions and value holders.
		/// </summary>
		private int _identityCounter;
		/// <summary>
		/// Facades whose container definitions are not turned into XML here; objects from them are
		/// reached through the facade at resolve time.
		/// </summary>
		private readonly IEnumerable<IFacade> _foreignFacades;
		/// <summary>
		/// Descriptions of the constructs currently being generated, innermost on top;
		/// ComposeErrorMessage prints them as the error path.
		/// </summary>
		private readonly Stack<GeneratorScope> _generatorScopes = new Stack<GeneratorScope>();
		/// <summary>
		/// Every name handed out by RegisterName, used to reject duplicates; reference-only names
		/// and technical names are not added.
		/// </summary>
		private readonly IList<string> _generatedNames = new List<string>();
		/// <summary>
		/// Maps formal parameter names of the abstract definition being expanded to the generated
		/// value object names; only the top entry is consulted.
		/// </summary>
		private readonly Stack<ApplicationScope> _applicationScopes = new Stack<ApplicationScope>();
		/// <summary>
		/// Helper object elements created as side effects (foreign bridges, application objects,
		/// value holders), appended after the main container content.
		/// </summary>
		private readonly IList<XObject> _technicalDefinitions = new List<XObject>();
		/// <summary>
		/// One mediator per referenced definition property, so repeated lazy references to the same
		/// property share a single mediator object.
		/// </summary>
		private readonly IDictionary<PropertyInfo, LazyMediatorDefinition> _lazyMediators = new Dictionary<PropertyInfo, LazyMediatorDefinition>();
		/// <summary>
		/// Generic type arguments of factory methods; emitted as type aliases at the top of the
		/// document so the short names used in factory-method attributes resolve.
		/// </summary>
		private readonly IList<Type> _aliasedTypes = new List<Type>();
		/// <summary>
		/// Keyed by the generated mock object name; each entry is declared in the XML by name only,
		/// without a type, and is handed out through InjectedObjects.
		/// </summary>
		private readonly Dictionary<string, object> _injectedObjects = new Dictionary<string, object>();

		public ContainerXmlGenerator(object containerDefinition, IEnumerable<IFacade> foreignFacades)
		{
			AdvancedGuard.CheckValuesNotNull(new { containerDefinition, foreignFacades });
			_foreignFacades = foreignFacades;
			// Generation runs here, so ResultXml and InjectedObjects are complete when the
			// constructor returns, and any unsupported expression surfaces as a
			// SpringFacadeException thrown from the constructor.
			ResultXml = GenerateContainerDefinition(containerDefinition);
		}

		public XDocument ResultXml { get; private set; }
		public IDictionary<string, object> InjectedObjects { get { return _injectedObjects; } }

		public bool IsForeignContainerDefinitionType(Type containerDefinitionReflectedType)
		{
			// Compares exact runtime types of every definition reachable from each foreign facade,
			// so a subclass of a foreign definition type does not match; the graphs are walked
			// again on every call.
			return _foreignFacades
				.SelectMany(EnumerateDefinitionsOfFacade)
				.Select(definition => definition.GetType())
				.Where(type => type == containerDefinitionReflectedType)
				.Any();
		}

		public string GenerateReferenceName(object containerDefinition, Expression expression)
		{
			AdvancedGuard.CheckValuesNotNull(new { containerDefinition, expression });
			// The expression is first reduced to the container property it points at, and the
			// object name is then derived from that property.
			return GenerateReferenceName(containerDefinition, GetSubstitutionProperty(containerDefinition, expression));
		}

		/// <summary>
		/// Returns the name under which the referenced object can be used in the XML; for
		/// properties of foreign containers it also registers, once per name, the bridge that pulls
		/// the object from the owning facade.
		/// </summary>
		public string GenerateReferenceName(object containerDefinition, PropertyInfo property)
		{
			AdvancedGuard.CheckValuesNotNull(new { containerDefinition, property });
			var baseName = Utils.GenerateObjectNameFor(property);
			// The ReflectedType check decides foreignness, so the same property reached through a
			// local container type is named without any bridge.
			if(!IsForeignContainerDefinitionType(property.ReflectedType))
				return baseName;
			// For a base name Foo the injected factory is called Foreign_Object_Foo, and a second
			// object named Foo is produced by calling Build on it.
			var mockName = "Foreign_Object_" + baseName;
			// Later references to the same foreign object reuse the first registration, so the
			// bridge definitions appear once.
			if(!_injectedObjects.ContainsKey(mockName))
			{
				var facade = GetFacadeForForeignContainerDefinitionOfType(property.ReflectedType);
				// The lambda defers facade.Resolve until Build is called, so the foreign object is
				// not resolved during XML generation.
				_injectedObjects.Add(mockName, new ObjectFactoryMediator(() => facade.Resolve(property)));
				_technicalDefinitions.Add(XmlUtils.GenerateObjectElement(XmlUtils.GenerateNameAttribute(mockName)));
				// These names bypass RegisterName, so they are not checked against names
				// registered by local definitions.
				_technicalDefinitions.Add(XmlUtils.GenerateObjectElement(XmlUtils.GenerateNameAttribute(baseName),
					XmlUtils.GenerateFactoryObjectAttribute(mockName),
					XmlUtils.GenerateFactoryMethodAttribute("Build")));
			}
			return baseName;
		}

		private static XAttribute GenerateLifetimeAttributeFor(ICustomAttributeProvider property)
		{
			// The flag passed is whether the property carries [Prototype]; how that maps to the
			// singleton attribute value is decided by XmlUtils.
			return XmlUtils.GenerateSingletonAttribute(Utils.IsDecorated<PrototypeAttribute>(property));
		}

		private static Type GetDefinitionObjectType(PropertyInfo definitionProperty)
		{
			// Takes the last generic argument of the first generic argument; for a property of
			// type Expression<Func<IFoo>> this reaches Func<IFoo> and then IFoo.
			return definitionProperty.PropertyType.GetGenericArguments().First().GetGenericArguments().Last();
		}

		/// <summary>
		/// Produces the generic suffix of a factory method name; for Create&lt;Foo, Bar&gt; it
		/// returns "&lt;Foo, Bar&gt;" and records Foo and Bar for aliasing, while a non-generic
		/// method yields an empty string and records nothing.
		/// </summary>
		private string GenerateFactoryMethodTypeArguments(MethodInfo methodInfo)
		{
			if(!methodInfo.GetGenericArguments().Any())
				return string.Empty;
			var typeArguments = methodInfo.GetGenericArguments();
			_aliasedTypes.AddRange(typeArguments);
			// Only short type names are written, which is why the types are added to the alias
			// list above.
			return string.Format("<{0}>", typeArguments.Select(type => type.Name).JoinToString(", "));
		}

		/// <summary>
		/// Returns zero or one attribute: strict, lazy or nothing, and rejects a property carrying
		/// both markers.
		/// </summary>
		private IEnumerable<XAttribute> GenerateOptionalEagernessAttribute(ICustomAttributeProvider property)
		{
			var isStrict = Utils.IsDecorated<StrictAttribute>(property);
			var isLazy = Utils.IsDecorated<LazyAttribute>(property);
			if(isStrict && isLazy)
				throw CreateSpringFacadeException("object definition is marked with both [Strict] and [Lazy] attributes.");
			if(isStrict)
				return XmlUtils.GenerateStrictAttribute().Yield();
			if(isLazy)
				return XmlUtils.GenerateLazyAttribute().Yield();
			return Enumerable.Empty<XAttribute>();
		}

		private XDocument GenerateContainerDefinition(object containerDefinition)
		{
			// The root objects element wraps all content; the shared collections are read by
			// ComposeContainerDefinitionContent in the same call.
			return new XDocument(
				XmlUtils.GenerateObjectsElement(ComposeContainerDefinitionContent(containerDefinition)));
		}

		private IEnumerable<XObject> ComposeContainerDefinitionContent(object containerDefinition)
		{
			// Container content is requested before the mediator and alias collections are read,
			// because generating it is what fills them.
			var containerContent = GenerateContainerDefinitionContent(containerDefinition);
			// ToList snapshots the mediators and aliases at this point, so entries added after
			// this line would not appear in the document.
			var lazyMediatorContent = _lazyMediators.Values.Select(GenerateLazyMediatorObjectDefinition).ToList();
			var aliasedTypeDefinitionsContent = XmlUtils.GenerateTypeAliases(_aliasedTypes).ToList();
			// Output order is type aliases, container objects, technical helper definitions, then
			// lazy mediators.
			return aliasedTypeDefinitionsContent.Cast<XObject>().Concat(containerContent).Concat(_technicalDefinitions).Concat(lazyMediatorContent);
		}

		private IEnumerable<XObject> GenerateContainerDefinitionContent(object containerDefinition)
		{
			// The outer scope names the root container type so every error path starts with it;
			// nested containers are reached through GetReferencedContainer.
			using(MakeGeneratorScope(string.Format("container of type {0}", containerDefinition.GetType().FullName)))
				return Utils.ProcessContainerDefinitionsGraph(containerDefinition, ProcessContainerDefinition, GetReferencedContainer);
		}

		/// <summary>
		/// Produces the XML for one container in the graph; foreign containers contribute nothing
		/// because their objects are reached through facade bridges.
		/// </summary>
		private IEnumerable<XObject> ProcessContainerDefinition(object containerDefinition)
		{
			if (IsForeignContainerDefinition(containerDefinition))
				return Enumerable.Empty<XObject>();
			// Validation runs before any element is generated, so a misdecorated container fails
			// without partial output.
			EnsureContainerIsDecorated(containerDefinition);
			EnsureAllPropertiesAreDecorated(containerDefinition);
			var containerType = containerDefinition.GetType();
			var properties = Utils.GetAllProperties(containerType);
			// This Select is not materialized here, so external names are registered only when the
			// result is enumerated.
			var externalDeclarationObjectDefinitions = Utils.SelectExternalDeclarations(properties)
				.Select(GenerateExternalDeclaration);
			// Only complete definitions become named objects; abstract definitions are expanded
			// later wherever they are applied.
			var objectElements = properties.Where(Utils.IsCompleteDefinition).SelectMany(
				property => GenerateNamedObjectElementFor(property, containerDefinition)).ToList();
			var aspects = properties.Where(Utils.IsDecorated<AspectWeaverAttribute>).Select(
				property => GenerateAspectWeaverObjectDefinition(containerDefinition, property)).ToList();
			return objectElements.Cast<XObject>().Concat(externalDeclarationObjectDefinitions).Concat(aspects);
		}

		/// <summary>
		/// Every property must be external, a reference, an aspect weaver, data, or a definition;
		/// any other property is reported by name, for example "orphaned definitions 'Foo, Bar'".
		/// </summary>
		private void EnsureAllPropertiesAreDecorated(object containerDefinition)
		{
			var undecoratedPropertiesList = Utils.GetAllProperties(containerDefinition.GetType())
				.Where(property => !Utils.IsDecorated<ExternalAttribute>(property))
				.Where(property => !Utils.IsDecorated<ReferenceAttribute>(property))
				.Where(property => !Utils.IsDecorated<AspectWeaverAttribute>(property))
				.Where(property => !Utils.IsDecorated<DataAttribute>(property))
				.Where(property => !Utils.IsDefinition(property));
			if(undecoratedPropertiesList.Any())
				throw CreateSpringFacadeException(string.Format("Container '{0}' contains orphaned definitions '{1}'",
					containerDefinition.GetType().FullName, undecoratedPropertiesList.JoinToString(", ", property => property.Name)));
		}

		/// <summary>
		/// Declares a LazyMediator&lt;T&gt; for the target object type, passing the target object's
		/// name as the objectName constructor argument; lazy references then read its
		/// ObjectAccessorFunctor.
		/// </summary>
		private XObject GenerateLazyMediatorObjectDefinition(LazyMediatorDefinition mediatorDefinition)
		{
			var lazyMediatorType = typeof(LazyMediator<>).MakeGenericType(mediatorDefinition.ObjectType);
			return XmlUtils.GenerateObjectElement(
				XmlUtils.GenerateNameAttribute(RegisterName(mediatorDefinition.GetMediatorObjectName())),
				XmlUtils.GenerateTypeAttribute(lazyMediatorType),
				XmlUtils.GenerateConstructorArgumentElement(XmlUtils.GenerateNameAttribute("objectName"),
					XmlUtils.GenerateValueAttribute(mediatorDefinition.ObjectName))
				);
		}

		/// <summary>
		/// An aspect weaver property holds a lambda whose body is a method call: argument 0 must be
		/// an array of affected instance references and argument 1 an array of interceptor
		/// references, each element turned into a reference name.
		/// </summary>
		private XObject GenerateAspectWeaverObjectDefinition(object containerDefinition, PropertyInfo property)
		{
			const string subtreeContentRequirementMessage = "aspect weaver definition";
			var aspectExpression = Cast<LambdaExpression>(Utils.GetPropertyValue(containerDefinition, property), subtreeContentRequirementMessage);
			var body = Cast<MethodCallExpression>(aspectExpression.Body, subtreeContentRequirementMessage + " body");
			var listResolver = (Func<Expression, string, IEnumerable<string>>)((listExpression, siteDescription) => 
				Cast<NewArrayExpression>(listExpression, siteDescription).Expressions
					.Select(item => GenerateReferenceName(containerDefinition, item)));
			return XmlUtils.GenerateAspectInterceptorElement(
				listResolver(body.Arguments[0], "affected instances list element"),
				listResolver(body.Arguments[1], "interceptors list element")
				);
		}

		/// <summary>
		/// Only types carrying [Container] may be used as container definitions; the check looks at
		/// the runtime type of the instance.
		/// </summary>
		private void EnsureContainerIsDecorated(object containerDefinition)
		{
			if (!Utils.IsDecorated<ContainerAttribute>(containerDefinition.GetType()))
				throw CreateSpringFacadeException
					(string.Format("Type {0} used as container definition is not marked with [Container] attribute.",
					                  containerDefinition.GetType()));
		}

		/// <summary>
		/// External declarations produce a name-only object element; the name is registered, so it
		/// collides with any other definition of the same name.
		/// </summary>
		private XObject GenerateExternalDeclaration(PropertyInfo property)
		{
			return XmlUtils.GenerateObjectElement(
				XmlUtils.GenerateNameAttribute(RegisterName(Utils.GenerateObjectNameFor(property)))
				);
		}

		/// <summary>
		/// Reads a property that holds a nested container and fails with the property name, its
		/// type and the owning container type when the value is null.
		/// </summary>
		private object GetReferencedContainer(object containerDefinition, PropertyInfo property)
		{
			return Guard.GetNotNull(Utils.GetPropertyValue(containerDefinition, property), () => CreateSpringFacadeException
				(string.Format("Null reference '{0}' of type '{1}' from container definition of type '{2}'",
				                  property.Name, property.PropertyType.FullName, containerDefinition.GetType().FullName)));
		}

		/// <summary>
		/// Handles one named definition: a plain resolve becomes an alias (or nothing), an abstract
		/// resolve becomes an alias to a generated application object, and anything else becomes a
		/// full object element.
		/// </summary>
		private IEnumerable<XElement> GenerateNamedObjectElementFor(PropertyInfo property, object containerDefinition)
		{
			using (MakeGeneratorScope(string.Format("object definition {0}", property.Name)))
			{
				// The property value must be a lambda; only its body is analyzed, and its
				// parameters are ignored for named definitions.
				var expression = Cast<LambdaExpression>(Utils.GetPropertyValue(containerDefinition, property),
				                                        "named object definition").Body;
				if (Utils.IsResolveSpecialForm(expression))
					return GenerateAliasElement(containerDefinition, property, expression);
				if (Utils.IsAbstractResolveSpecialForm(expression))
					return GenerateToplevelApplicationForm(property, containerDefinition, expression).Yield();
				// Eagerness attributes come first, then the registered name, the lifetime, and the
				// type, factory and argument content produced for the body.
				return XmlUtils.GenerateObjectElement(GenerateOptionalEagernessAttribute(property),
					GenerateNameAttributeFor(property),
					GenerateLifetimeAttributeFor(property),
					GenerateObjectDefinitionFor(containerDefinition, expression)
					).Yield();
			}
		}

		/// <summary>
		/// Generates a uniquely named application object in the technical definitions and exposes
		/// it under the property's own name through an alias.
		/// </summary>
		private XElement GenerateToplevelApplicationForm(PropertyInfo property, object containerDefinition, Expression expression)
		{
			var applicationDefinitionName = GenerateApplicationDefinitionName(containerDefinition, expression);
			var aliasName = RegisterName(Utils.GenerateObjectNameFor(property));
			return XmlUtils.GenerateAliasElement(applicationDefinitionName, aliasName);
		}

		/// <summary>
		/// Aliases a definition that simply resolves another object; only the alias side is
		/// registered, the target name is treated as a reference.
		/// </summary>
		private IEnumerable<XElement> GenerateAliasElement(object containerDefinition, PropertyInfo property, Expression expression)
		{
			var aliasedName = GenerateReferenceName(containerDefinition, expression);
			var objectName = Utils.GenerateObjectNameFor(property);
			if(aliasedName == objectName)
				// do not generate alias elements like <alias name="A" alias="A" />, because it is invalid (duplicate name error).
				return Enumerable.Empty<XElement>();
			return XmlUtils.GenerateAliasElement(aliasedName, RegisterName(objectName)).Yield();
		}

		/// <summary>
		/// Produces the constructor content and then one property element per member assignment,
		/// named after the assigned member.
		/// </summary>
		private IEnumerable<XObject> GenerateObjectDefinitionFor(object containerDefinition, MemberInitExpression expression)
		{
			string scopeMessage = string.Format("member initialization of {0}", expression.NewExpression);
			// ToArray forces the bindings to be generated while this scope is on the stack, so
			// errors inside them include it in their path.
			using(MakeGeneratorScope(scopeMessage))
				return GenerateObjectDefinitionFor(containerDefinition, expression.NewExpression)
					.Concat(expression.Bindings.Select(binding => XmlUtils.GeneratePropertyElement(
						XmlUtils.GenerateNameAttribute(binding.Member.Name),
						GeneratePropertyBinding(containerDefinition, binding))).ToArray());
		}

		/// <summary>
		/// Only plain assignments (Member = value) are supported; nested member or list
		/// initializers in a binding are rejected with the member and declaring type named.
		/// </summary>
		private XObject GeneratePropertyBinding(object containerDefinition, MemberBinding expression)
		{
			using (MakeGeneratorScope(string.Format("{0} binding", expression.Member.Name)))
			{
				var integralBinding = expression as MemberAssignment;
				if (integralBinding != null)
					return GenerateArgumentValue(containerDefinition, integralBinding.Expression);
				throw CreateSpringFacadeException(string.Format("Error initializing member {0} of type {1}. Expressions of type {2} are not supported.",
				                                                expression.Member.Name, expression.Member.DeclaringType.Name, expression.GetType().Name));
			}
		}

		/// <summary>
		/// Wraps type or factory content in an unnamed object element, used for objects built
		/// inline as argument, dictionary or list values.
		/// </summary>
		private XElement GenerateAnonymousObjectElementFor(object containerDefinition, Expression expression)
		{
			return XmlUtils.GenerateObjectElement(GenerateObjectDefinitionFor(containerDefinition, expression));
		}

		/// <summary>
		/// Static methods become a type plus factory-method pair, instance methods a factory-object
		/// plus factory-method pair.
		/// </summary>
		private IEnumerable<XObject> GenerateDefinitionForFactoryCreatedObject(object containerDefinition, MethodCallExpression expression)
		{
			if (expression.Method.IsStatic)
				return GenerateDefinitionForStaticFactoryCreatedObject(containerDefinition, expression);
			return GenerateDefinitionForObjectFactoryCreatedObject(containerDefinition, expression);
		}

		private IEnumerable<XObject> GenerateDefinitionForObjectFactoryCreatedObject(object containerDefinition, MethodCallExpression factoryCall)
		{
			// The receiver of an instance factory call must itself be a method call, such as a
			// resolve form, from which the factory object's reference name is derived.
			var factoryObjectExpression = Cast<MethodCallExpression>(factoryCall.Object, "factory created object definition");
			var method = factoryCall.Method;
			using (MakeGeneratorScope(string.Format("object factory method {0}", method.Name)))
				return new[]
				{
					XmlUtils.GenerateFactoryObjectAttribute(GenerateReferenceName(containerDefinition, factoryObjectExpression)),
					XmlUtils.GenerateFactoryMethodAttribute(method.Name + GenerateFactoryMethodTypeArguments(method))
				}.Concat(GenerateFactoryCallArguments(containerDefinition, factoryCall))
					.ToList();
		}

		private IEnumerable<XObject> GenerateDefinitionForStaticFactoryCreatedObject(object containerDefinition, MethodCallExpression factoryCall)
		{
			var method = factoryCall.Method;
			using (MakeGeneratorScope(string.Format("static method {0}", method.Name)))
			{
				// Private static methods are rejected because the generated definition calls the
				// factory by name from outside this code.
				if (method.IsPrivate)
					throw CreateSpringFacadeException(string.Format("Error using {0} as static factory. Can't use private static methods as factory.", method));
				return new[]
				{
					XmlUtils.GenerateTypeAttribute(method.DeclaringType),
					XmlUtils.GenerateFactoryMethodAttribute(method.Name + GenerateFactoryMethodTypeArguments(method))
				}.Concat(GenerateFactoryCallArguments(containerDefinition, factoryCall))
					.ToList();
			}
		}

		/// <summary>
		/// Each call argument is paired by position with the method's parameter and written as a
		/// constructor-arg named after that parameter.
		/// </summary>
		private IEnumerable<XObject> GenerateFactoryCallArguments(object containerDefinition, MethodCallExpression expression)
		{
			return expression.Arguments.Select((a, i) => GenerateArgumentDefinition(containerDefinition,
			                                                                                expression.Method.GetParameters()[i].Name, a))
				.ToList();
		}

		/// <summary>
		/// Dispatches an object-building expression body; abstract resolve forms are tested before
		/// the general MethodCallExpression case because they are method calls too and would
		/// otherwise be read as factory calls.
		/// </summary>
		private IEnumerable<XObject> GenerateObjectDefinitionFor(object containerDefinition, Expression expression)
		{
			if (Utils.IsAbstractResolveSpecialForm(expression))
				return GenerateApplicationDefinition(containerDefinition, Cast<MethodCallExpression>(expression, "abstract object resolve form"));
			if (expression is NewExpression)
				return GenerateObjectDefinitionFor(containerDefinition, (NewExpression)expression);
			if (expression is MemberInitExpression)
				return GenerateObjectDefinitionFor(containerDefinition, (MemberInitExpression)expression);
			if (expression is MethodCallExpression)
				return GenerateDefinitionForFactoryCreatedObject(containerDefinition, (MethodCallExpression)expression);
			// A conversion node is stripped and the inner expression dispatched again, so casts
			// around a constructor call are transparent.
			if (Utils.IsTypeCast(expression))
				return GenerateObjectDefinitionFor(containerDefinition, Utils.RemoveTypeCast(expression));
			throw CreateSpringFacadeException(string.Format("Object definition expression is not supported: {0}.", expression));
		}

		/// <summary>
		/// Writes the declaring type of the invoked constructor and one constructor-arg per
		/// argument, named after the matching constructor parameter.
		/// </summary>
		private IEnumerable<XObject> GenerateObjectDefinitionFor(object containerDefinition, NewExpression newExpression)
		{
			using (MakeGeneratorScope(string.Format("constructor of type {0}", newExpression.Type)))
			{
				var constructorArguments = newExpression.Arguments.Select(
					(a, i) => GenerateArgumentDefinition(containerDefinition, newExpression.Constructor.GetParameters()[i].Name, a));

				// ToList evaluates the lazily selected arguments while the constructor scope is
				// still pushed, keeping it in any error path.
				return XmlUtils.GenerateTypeAttribute(newExpression.Constructor.DeclaringType)
					.Yield<XObject>()
					.Concat(constructorArguments)
					.ToList();
			}
		}

		/// <summary>
		/// Wraps an argument value in a named constructor-arg element; the same shape serves
		/// constructor and factory method arguments.
		/// </summary>
		private XObject GenerateArgumentDefinition(object containerDefinition, string name, Expression expression)
		{
			using (MakeGeneratorScope(string.Format("constructor argument {0}", name)))
				return XmlUtils.GenerateConstructorArgumentElement(XmlUtils.GenerateNameAttribute(name),
				                                                   GenerateArgumentValue(containerDefinition, expression));
		}

		/// <summary>
		/// Chooses the XML form of a value by expression kind, testing the special resolve forms
		/// before generic method calls for the same reason as GenerateObjectDefinitionFor.
		/// </summary>
		private XObject GenerateArgumentValue(object containerDefinition, Expression expression)
		{
			// A parameter can only occur inside an expanded abstract definition; it becomes a
			// reference to the value object bound to that name in the innermost application scope.
			if (expression is ParameterExpression)
				return XmlUtils.GenerateRefAttribute(
					GetApplicationParameterValueExpression(expression)); // parameter of abstract application
			if (expression is ConstantExpression)
				return GenerateValue(expression, XmlUtils.GenerateValueAttribute);
			if (Utils.IsResolveSpecialForm(expression))
				return GenerateRefAttributeFor(containerDefinition, expression);
			if (Utils.IsResolveLazySpecialForm(expression))
				return GenerateLazyRefExpressionFor(containerDefinition, expression);
			// Each occurrence generates a fresh application object, so two identical abstract
			// resolves produce two separate objects.
			if (Utils.IsAbstractResolveSpecialForm(expression)) // factory created singleton
				return XmlUtils.GenerateRefAttribute(GenerateApplicationDefinitionName(containerDefinition, expression));
			if (expression is NewExpression || expression is MethodCallExpression)
				return GenerateAnonymousObjectElementFor(containerDefinition, expression);
			if (expression is NewArrayExpression)
				return GenerateListValue(containerDefinition, (NewArrayExpression)expression);
			if (Utils.IsDictionaryInitExpression(expression))
				return GenerateDictionaryDefinition(containerDefinition, expression);
			if (expression is MemberInitExpression)
				return XmlUtils.GenerateObjectElement(
					GenerateObjectDefinitionFor(containerDefinition, (MemberInitExpression)expression)
					);
			// Member access such as resolve(...).Prop becomes a Spring expression reading the
			// property of the referenced object at runtime.
			if (expression is MemberExpression)
				return GenerateMemberToMemberBindingExpression(containerDefinition, expression);
			if(Utils.IsTypeCast(expression))
				return GenerateArgumentValue(containerDefinition, Utils.RemoveTypeCast(expression));
			throw CreateSpringFacadeException(string.Format("Argument expression {0} is not supported.", expression));
		}

		/// <summary>
		/// Requires a ConstantExpression; a null constant becomes a null element, any other value
		/// goes through nonNullElementConstructor as a string.
		/// </summary>
		private XObject GenerateValue<T>(Expression mustBeConstantExpression, Func<string, T> nonNullElementConstructor)
			where T : XObject
		{
			var explicitConstantExpression = mustBeConstantExpression as ConstantExpression;
			Guard.CheckNotNull(explicitConstantExpression, () => new ArgumentException("mustBeConstantExpression must be ConstantExpression"));
			if (!Utils.IsNullConstantExpression(explicitConstantExpression))
				return nonNullElementConstructor(GetConstantValueString(mustBeConstantExpression));
			return XmlUtils.GenerateNullElement();
		}

		/// <summary>
		/// Resolving the name for the scope message already performs any foreign bridge
		/// registration, so the later resolution inside the mediator lookup finds it present.
		/// </summary>
		private XObject GenerateLazyRefExpressionFor(object containerDefinition, Expression expression)
		{
			using(MakeGeneratorScope(string.Format("lazy reference to {0}", GenerateReferenceName(containerDefinition, expression))))
				return XmlUtils.GenerateExpressionAttribute(GenerateLazyRefExpressionString(containerDefinition, expression));
		}

		/// <summary>
		/// For a mediator named M this yields "@(M).ObjectAccessorFunctor", a Spring expression
		/// reading the accessor of that mediator object.
		/// </summary>
		private string GenerateLazyRefExpressionString(object containerDefinition, Expression expression)
		{
			return string.Format("@({0}).ObjectAccessorFunctor",
			                     GetLazyMediatorDefinitionFor(containerDefinition, expression).GetMediatorObjectName());
		}

		private XObject GenerateMemberToMemberBindingExpression(object containerDefinition, Expression expression)
		{
			return XmlUtils.GenerateExpressionAttribute(GenerateMemberToMemberBindingExpressionString(containerDefinition, expression));
		}

		/// <summary>
		/// Builds the expression text recursively from the outermost member inward; for
		/// resolve(d.Foo).Bar.Baz it yields "@(Foo).Bar.Baz", using the reference name found for
		/// Foo.
		/// </summary>
		private string GenerateMemberToMemberBindingExpressionString(object containerDefinition, Expression expression)
		{
			Func<Exception> incorrectExpressionException = () => CreateSpringFacadeException(string.Format("Incorrect expression in member to member binding: {0}.", expression));
			if (expression is MemberExpression)
			{
				var memberExpression = (MemberExpression)expression;
				// A member with no instance expression, such as a static member, has no resolvable
				// root and is rejected.
				Guard.CheckNotNull(memberExpression.Expression, incorrectExpressionException);
				return string.Format("{0}.{1}", GenerateMemberToMemberBindingExpressionString(containerDefinition, memberExpression.Expression), memberExpression.Member.Name);
			}
			if (Utils.IsResolveSpecialForm(expression))
				return string.Format("@({0})", GenerateReferenceName(containerDefinition, expression));
			if(Utils.IsAbstractResolveSpecialForm(expression))
				return string.Format("@({0})", GenerateApplicationDefinitionName(containerDefinition, expression));
			throw incorrectExpressionException();
		}

		/// <summary>
		/// The expression is assumed to be a ListInitExpression of a generic dictionary; generic
		/// argument 0 is taken as the key type and argument 1 as the value type.
		/// </summary>
		private XObject GenerateDictionaryDefinition(object containerDefinition, Expression expression)
		{
			var listInit = (ListInitExpression)expression;
			var initializedExpression = listInit.NewExpression;
			string scopeMessage = string.Format("dictionary of type {0}", listInit.NewExpression.Type);
			using(MakeGeneratorScope(scopeMessage))
			{
				var dictionaryTypes = initializedExpression.Constructor.DeclaringType.GetGenericArguments();
				var keyType = dictionaryTypes[0];
				var valueType = dictionaryTypes[1];
				return XmlUtils.GenerateDictionaryElement(keyType, valueType, listInit.Initializers
				                                                                      	.Select(e => GenerateDictionaryEntryElement(containerDefinition, e)));
			}
		}

		private XObject GenerateDictionaryEntryElement(object containerDefinition, ElementInit elementInit)
		{
			// Each initializer is treated as an Add(key, value) call: argument 0 is the key and
			// argument 1 the value.
			return XmlUtils.GenerateDictionaryEntryElement(GenerateDictionaryKey(containerDefinition, elementInit.Arguments[0]),
			                                               GenerateDictionaryValue(containerDefinition, elementInit.Arguments[1]));
		}

		/// <summary>
		/// Keys accept fewer forms than values: parameters, constants, resolves and abstract
		/// resolves only, with no lazy references or inline objects.
		/// </summary>
		private XObject GenerateDictionaryKey(object containerDefinition, Expression expression)
		{
			using(MakeGeneratorScope("key"))
			{
				if (expression is ParameterExpression)
					return XmlUtils.GenerateKeyRefAttribute(
						GetApplicationParameterValueExpression(expression)); // parameter of abstract application
				if (expression is ConstantExpression)
					return GenerateValue(expression, XmlUtils.GenerateKeyAttribute);
				if (Utils.IsResolveSpecialForm(expression))
					return XmlUtils.GenerateKeyRefAttribute(GenerateReferenceName(containerDefinition, expression));
				if (Utils.IsAbstractResolveSpecialForm(expression))
					return XmlUtils.GenerateKeyRefAttribute(GenerateApplicationDefinitionName(containerDefinition, expression));
				throw CreateSpringFacadeException(string.Format("Expression {0} is not supported as dictionary key initializer.", expression));
			}
		}

		/// <summary>
		/// Values additionally allow lazy references, written as an expression element, and inline
		/// objects built by a constructor or factory call.
		/// </summary>
		private XObject GenerateDictionaryValue(object containerDefinition, Expression expression)
		{
			using (MakeGeneratorScope("value"))
			{
				if (expression is ParameterExpression)
					return XmlUtils.GenerateValueRefAttribute(GetApplicationParameterValueExpression(expression));
					// parameter of abstract application
				if (expression is ConstantExpression)
					return GenerateValue(expression, XmlUtils.GenerateValueAttribute);
				if (Utils.IsResolveSpecialForm(expression))
					return XmlUtils.GenerateValueRefAttribute(GenerateReferenceName(containerDefinition, expression));
				if (Utils.IsResolveLazySpecialForm(expression))
					return XmlUtils.GenerateExpressionElement(XmlUtils.GenerateValueAttribute(
						GenerateLazyRefExpressionString(containerDefinition, expression)));
				if (Utils.IsAbstractResolveSpecialForm(expression))
					return XmlUtils.GenerateValueRefAttribute(GenerateApplicationDefinitionName(containerDefinition, expression));
				if (expression is NewExpression || expression is MethodCallExpression)
					return GenerateAnonymousObjectElementFor(containerDefinition, expression);
				throw CreateSpringFacadeException(string.Format("Expression {0} is not supported as dictionary value initializer", expression));
			}
		}

		/// <summary>
		/// The list element type is the array's element type, taken from the NewArrayExpression.
		/// </summary>
		private XObject GenerateListValue(object containerDefinition, NewArrayExpression expression)
		{
			using (MakeGeneratorScope("array"))
				return XmlUtils.GenerateListElement(expression.Type.GetElementType(), expression.Expressions
				                                                                       	.Select(item => GenerateListItem(containerDefinition, item))
					);
		}

		/// <summary>
		/// Array elements accept the widest set of forms, including member-to-member expressions
		/// written as expression elements.
		/// </summary>
		private XObject GenerateListItem(object containerDefinition, Expression expression)
		{
			using (MakeGeneratorScope("array element"))
			{
				if (expression is ParameterExpression)
					return XmlUtils.GenerateRefElement(
						GetApplicationParameterValueExpression(expression)); // parameter of abstract application
				if (expression is ConstantExpression)
					return GenerateValue(expression, XmlUtils.GenerateValueElement);
				if (Utils.IsResolveSpecialForm(expression))
					return XmlUtils.GenerateRefElement(GenerateReferenceName(containerDefinition, expression));
				if (Utils.IsResolveLazySpecialForm(expression))
					return XmlUtils.GenerateExpressionElement(
						XmlUtils.GenerateValueAttribute(GenerateLazyRefExpressionString(containerDefinition, expression)));
				if (Utils.IsAbstractResolveSpecialForm(expression))
					return XmlUtils.GenerateRefElement(GenerateApplicationDefinitionName(containerDefinition, expression));
				if (expression is MemberExpression)
					return XmlUtils.GenerateExpressionElement(
						XmlUtils.GenerateValueAttribute(GenerateMemberToMemberBindingExpressionString(containerDefinition, expression))
						);
				if (expression is NewExpression || expression is MethodCallExpression)
					return GenerateAnonymousObjectElementFor(containerDefinition, expression);
				throw CreateSpringFacadeException(string.Format("Expression {0} is not supported as array element.", expression));
			}
		}

		/// <summary>
		/// The reference name is computed before the scope is pushed because the scope message
		/// contains it.
		/// </summary>
		private XAttribute GenerateRefAttributeFor(object containerDefinition, Expression expression)
		{
			var referenceName = GenerateReferenceName(containerDefinition, expression);
			using(MakeGeneratorScope(string.Format("reference to {0}", referenceName)))
				return XmlUtils.GenerateRefAttribute(referenceName);
		}

		/// <summary>
		/// Turns a failed property lookup into an error naming the expression and container type
		/// instead of letting null flow on.
		/// </summary>
		private PropertyInfo CheckSubstitutionProperty(PropertyInfo propertyInfo, object containerDefinintion, Expression expression)
		{
			if (propertyInfo == null)
				throw CreateSpringFacadeException(string.Format("Unable to calculate substitution property for {0} in container of type {1}",
				                                                expression,
				                                                containerDefinintion.GetType()));
			return propertyInfo;
		}

		/// <summary>
		/// Finds the container property an expression refers to: for a call the first argument is
		/// used (Resolve(d.Foo) gives d.Foo), and the property is then located on the container
		/// that actually owns it.
		/// </summary>
		private PropertyInfo GetSubstitutionProperty(object containerDefinition, Expression expression)
		{
			return EvaluateExpressionWithErrorDumping(expression, () =>
			{
				MemberExpression memberExpression;
				if (expression is MethodCallExpression)
				{
					// MethodCallExpression: d => d.Referenced.Method(Reference.Argument) - get substitution for Argument
					var methodCallExpression = (MethodCallExpression)expression;
					memberExpression = Cast<MemberExpression>(methodCallExpression.Arguments.First(), "reference expression");
				}
				else if (expression is MemberExpression)
					memberExpression = (MemberExpression)expression;
				else
					throw CreateSpringFacadeException(string.Format("Invalid reference expression {0}", expression));
				var property = Cast<PropertyInfo>(memberExpression.Member, "container reference");
				// Static properties belong to no container instance and are used as found.
				if (property.GetGetMethod(true).IsStatic)
					return CheckSubstitutionProperty(property, containerDefinition, expression);
				if (property.DeclaringType == containerDefinition.GetType())
					return CheckSubstitutionProperty(property, containerDefinition, expression);
				// A property declared on a base type is looked up again by name on the runtime
				// container type.
				if (property.DeclaringType.IsAssignableFrom(containerDefinition.GetType()))
					return CheckSubstitutionProperty(Utils.GetAnyProperty(containerDefinition.GetType(), property.Name), containerDefinition, expression);
				// Otherwise the property lives on a nested container, which is evaluated from the
				// member's receiver and searched by name.
				var referencedContainerDefinition = GetReferencedContainer(containerDefinition, memberExpression.Expression);
				return CheckSubstitutionProperty(Utils.GetAnyProperty(referencedContainerDefinition.GetType(), property.Name),
				                                 containerDefinition, expression);
			});
		}

		/// <summary>
		/// Any exception during evaluation, including SpringFacadeExceptions, is rethrown as a new
		/// SpringFacadeException carrying the expression text and the original exception.
		/// </summary>
		private T EvaluateExpressionWithErrorDumping<T>(Expression expression, Func<T> evaluate)
		{
			try
			{
				return evaluate();
			}
			catch (Exception e)
			{
				throw CreateSpringFacadeException(string.Format("error evaluating {0}: {1}", expression, e));
			}
		}

		/// <summary>
		/// Evaluates a container path: a constant yields its value, and d.A.B resolves d.A first (d
		/// itself is not a member access, so containerDefinition is used) and then reads B from it.
		/// </summary>
		private object GetReferencedContainer(object containerDefinition, Expression expression)
		{
			if (expression is ConstantExpression)
				return ((ConstantExpression)expression).Value;

			if (expression is MemberExpression)
			{
				var memberExpression = (MemberExpression)expression;
				var property = Cast<PropertyInfo>(memberExpression.Member, "container reference");
				var definitionOfReferencedContainer = memberExpression.Expression is MemberExpression
				                                      	? GetReferencedContainer(containerDefinition, memberExpression.Expression)
				                                      	: containerDefinition;
				return GetReferencedContainer(definitionOfReferencedContainer, property);
			}
			throw CreateSpringFacadeException(string.Format("Unsupported reference expression {0}.", expression));
		}

		/// <summary>
		/// Registers the property's object name, so two definitions mapping to the same name fail
		/// with a duplicate-name error.
		/// </summary>
		private XAttribute GenerateNameAttributeFor(PropertyInfo property)
		{
			return XmlUtils.GenerateNameAttribute(RegisterName(Utils.GenerateObjectNameFor(property)));
		}

		private string GetConstantValueString(Expression expression)
		{
			AdvancedGuard.CheckValuesNotNull(new { expression });
			// The value is written with ToString, so the integer 42 becomes "42"; null values are
			// rejected here.
			return Guard.GetNotNull(Cast<ConstantExpression>(expression, "constant expression").Value,
				() => CreateSpringFacadeException("null values are not suppoted yet.")).ToString();
		}

		/// <summary>
		/// Expands an abstract definition in place: the first call argument names the abstract
		/// definition property and the remaining arguments are the actual values for its lambda
		/// parameters.
		/// </summary>
		private IEnumerable<XObject> GenerateApplicationDefinition(object containerDefinition, MethodCallExpression methodCall)
		{
			// this is d.Method(d.String1, d.String2, d.NestedContainer.String3)
			var methodReferenceExpression = Cast<MemberExpression>(methodCall.Arguments.First(), "abstract application form");
			// For d.Nested.Abstract the definition is read from Nested, for d.Abstract from the
			// current container.
			var nestedContainerDefinition = GetAbstractDefinitionContainerDefinition(containerDefinition, methodReferenceExpression);
			var definitionExpression = Cast<LambdaExpression>(Utils.GetPropertyValue(nestedContainerDefinition,
				Cast<PropertyInfo>(methodReferenceExpression.Member, "abstract definition reference")
				), "abstract object definition");
			// Each formal parameter is paired with a generated value object holding the actual
			// argument; this runs while the enclosing application scope is still on top, so
			// parameters inside actual arguments resolve in the outer expansion.
			var rawParameters = definitionExpression.Parameters.CheckedZip(methodCall.Arguments.Skip(1),
				(formal, actual) => new KeyValuePair<string, string>(formal.Name,
				                                                     GenerateValueHolderFor(containerDefinition, actual)));
			// ToList materializes the body while the new scope is pushed;
			// GetApplicationParameterValueExpression peeks the stack, so deferred evaluation would
			// see the wrong scope or none.
			using(MakeApplicationScope(rawParameters))
				return GenerateObjectDefinitionFor(nestedContainerDefinition, definitionExpression.Body).ToList();
		}

		/// <summary>
		/// Produces a named technical object for an abstract application; with member Connection
		/// and counter at 3 the name is Connection_Application_3.
		/// </summary>
		private string GenerateApplicationDefinitionName(object containerDefinition, Expression expression)
		{
			var methodCall = Cast<MethodCallExpression>(expression, "abstract object resolve form");
			var propertyExpression = Cast<MemberExpression>(methodCall.Arguments.First(), "abstract application form");
			var generatedAbstractApplicationName = string.Format("{0}_Application_{1}", propertyExpression.Member.Name, GetUniqueIdentity());
			// The name is taken before the body is generated, so value holders created inside get
			// higher numbers and are added to the technical list before this element.
			_technicalDefinitions.Add(XmlUtils.GenerateObjectElement(
				XmlUtils.GenerateNameAttribute(generatedAbstractApplicationName),
				GenerateApplicationDefinition(containerDefinition, methodCall)
				));
			return generatedAbstractApplicationName;
		}

		private object GetAbstractDefinitionContainerDefinition(object containerDefinition, MemberExpression expression)
		{
			if (expression.Expression is MemberExpression)
			{
				var memberExpression = (MemberExpression)expression.Expression;
				return GetReferencedContainer(containerDefinition, memberExpression);
			}
			return containerDefinition;
		}

		/// <summary>
		/// Holds an actual argument in a ValueHolder&lt;T&gt; and exposes its value through a
		/// second object that calls GetValue; with the counter at 5 the names are ValueHolder_5 and
		/// Value_6, and Value_6 is returned.
		/// </summary>
		private string GenerateValueHolderFor(object containerDefinition, Expression expression)
		{
			var valueHolderName = string.Format("ValueHolder_{0}", GetUniqueIdentity());
			var valueName = string.Format("Value_{0}", GetUniqueIdentity());
			_technicalDefinitions.Add(XmlUtils.GenerateObjectElement(XmlUtils.GenerateNameAttribute(valueHolderName),
				XmlUtils.GenerateTypeAttribute(typeof(ValueHolder<>).MakeGenericType(expression.Type)),
				GenerateArgumentDefinition(containerDefinition, "value", expression)
				));
			_technicalDefinitions.Add(XmlUtils.GenerateObjectElement(XmlUtils.GenerateNameAttribute(valueName),
				XmlUtils.GenerateFactoryObjectAttribute(valueHolderName),
				  XmlUtils.GenerateFactoryMethodAttribute("GetValue")
				));
			return valueName;
		}
		
		/// <summary>
		/// Caches one mediator definition per substitution property; the object name and type are
		/// computed only on the first request.
		/// </summary>
		private LazyMediatorDefinition GetLazyMediatorDefinitionFor(object containerDefinition, Expression expression)
		{
			var property = GetSubstitutionProperty(containerDefinition, expression);
			if (!_lazyMediators.ContainsKey(property))
				_lazyMediators.Add(property, new LazyMediatorDefinition
				{
					ObjectName = GenerateReferenceName(containerDefinition, property),
					ObjectType = GetDefinitionObjectType(property)
				});
			return _lazyMediators[property];
		}

		/// <summary>
		/// Reads the binding for the parameter's name from the innermost application scope;
		/// Stack.Peek throws InvalidOperationException when no expansion is in progress.
		/// </summary>
		private string GetApplicationParameterValueExpression(Expression expression)
		{
			return _applicationScopes.Peek().Parameters[((ParameterExpression)expression).Name];
		}

		/// <summary>
		/// Returns rather than throws, so callers can use it both in throw statements and in
		/// deferred exception factories.
		/// </summary>
		private Exception CreateSpringFacadeException(string message)
		{
			return new SpringFacadeException(ComposeErrorMessage(message));
		}

		/// <summary>
		/// Callers hold the returned IDisposable in a using block so the message describes exactly
		/// the code inside that block.
		/// </summary>
		private IDisposable MakeGeneratorScope(string message)
		{
			return Utils.AutomaticPush(_generatorScopes, new GeneratorScope(message));
		}

		private IDisposable MakeApplicationScope(IEnumerable<KeyValuePair<string, string>> parameters)
		{
			return Utils.AutomaticPush(_applicationScopes, new ApplicationScope(parameters.ToDictionary(pair => pair.Key, pair => pair.Value)));
		}

		/// <summary>
		/// Rejects a name already registered, otherwise records it and returns it unchanged; the
		/// check is a linear search of the list.
		/// </summary>
		private string RegisterName(string name)
		{
			if (_generatedNames.Contains(name))
				throw CreateSpringFacadeException(string.Format("duplicate name '{0}'", name));
			_generatedNames.Add(name);
			return name;
		}

		private string ComposeErrorMessage(string message)
		{
			// The stack enumerates from the top, so Reverse puts the outermost scope first, e.g.
			// "Error: msg, Path: container of type X -> object definition Foo -> constructor
			// argument bar".
			return string.Format("Error: {0}, Path: {1}",
			                     message, _generatorScopes.Reverse().Select(item => item.Message).JoinToString(" -> "));
		}


		private int GetUniqueIdentity()
		{
			// Post-increment: the first call returns 0.
			return this._identityCounter++;
		}

		/// <summary>
		/// Utility function.  Casts the given parameter to the specified type.
		/// </summary>
		/// <typeparam name="T">The type to cast to.</typeparam>
		/// <param name="value">The value to cast.</param>
		/// <param name="siteDescription">The description used when an exception is thrown to describe where the error occurred.</param>
		/// <returns>The value of the parameter, cast to T.</returns>
		/// <exception cref="SpringFacadeException">
		/// Thrown if the value is not of the specified type.
		/// </exception>
		private T Cast<T>(object value, string siteDescription)
		{
			if (!(value is T))
				throw CreateSpringFacadeException(string.Format("Error: Expression of type {0} ({1}) is unexpected at {2}. Expression of type {3} is expected.", value.GetType(), value, siteDescription, typeof(T)));
			return (T)value;
		}

		private bool IsForeignContainerDefinition(object containerDefinition)
		{
			// Compares by reference with the == operator on object, so only the very instances
			// reachable from the foreign facades count, not equal or same-typed ones.
			return EnumerateForeignContainerDefinitions().Any(definition => definition == containerDefinition);
		}

		private IFacade GetFacadeForForeignContainerDefinitionOfType(Type containerDefinitionReflectedType)
		{
			// Picks the first facade whose graph contains a definition of exactly this type; First
			// throws if none does, so callers check IsForeignContainerDefinitionType beforehand.
			return _foreignFacades.Where
				(facade => EnumerateDefinitionsOfFacade(facade).Select(definition => definition.GetType())
				          	.Contains(containerDefinitionReflectedType)).First();
		}

		private IEnumerable<object> EnumerateForeignContainerDefinitions()
		{
			return _foreignFacades.SelectMany(EnumerateDefinitionsOfFacade);
		}

		private static IEnumerable<object> EnumerateDefinitionsOfFacade(IFacade facade)
		{
			// Walks from the facade's root definition, yields each definition itself, and follows
			// nested containers by reading property values.
			return Utils.ProcessContainerDefinitionsGraph(facade.Definition,
			                                              a => a.Yield(),
			                                              Utils.GetPropertyValue);
		}
	}
}
