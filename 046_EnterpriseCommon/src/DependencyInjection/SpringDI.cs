using System;
using System.Linq.Expressions;
using AopAlliance.Intercept;

namespace Enterprise.Common.DependencyInjection {
	[AttributeUsage(AttributeTargets.Property)]
	public class AspectWeaverAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ContainerAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Property)]
	public class DataAttribute : Attribute {
	}

	/// <summary>
	/// DependsOn returns its argument unchanged; any ordering meaning it has must come from
	/// whatever reads the configuration expression.
	/// </summary>
	public static class DependencyInjectionUtils {
		public static object DependsOn(this object definition, object dependency)
		{
			return definition;
		}
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class ExternalAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class LazyAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class PrototypeAttribute : Attribute {
	}

	[AttributeUsage(AttributeTargets.Property, Inherited = true)]
	public class ReferenceAttribute : Attribute {
	}

	/// <summary>
	/// These methods are used in Spring.NET configuration - to acces container things.
	/// </summary>
	public static class SpecialForms {
		/// <summary>
		/// These names match the method names below, presumably so configuration expressions can be
		/// recognised by name.
		/// </summary>
		internal const string ResolveForm = "Resolve";
		internal const string ResolveLazyForm = "ResolveLazy";

		/// <summary>
		/// Resolve expression into object - uses container to resolve params.
		/// </summary>
		public static T Resolve<T>(this Expression<Func<T>> expression)
		{
			// The Resolve and ResolveLazy methods only act as markers inside expression trees;
			// calling any of them directly always throws.
			throw new NotSupportedException();
		}

		public static TR Resolve<TP, TR>(this Expression<Func<TP, TR>> expression, TP p)
		{
			throw new NotSupportedException();
		}

		public static TR Resolve<TP1, TP2, TR>(this Expression<Func<TP1, TP2, TR>> expression, TP1 p1, TP2 p2)
		{
			throw new NotSupportedException();
		}

		public static TR Resolve<TP1, TP2, TP3, TR>(this Expression<Func<TP1, TP2, TP3, TR>> expression, TP1 p1, TP2 p2, TP3 p3)
		{
			throw new NotSupportedException();
		}

		public static TR Resolve<TP1, TP2, TP3, TP4, TR>(this Expression<Func<TP1, TP2, TP3, TP4, TR>> expression, TP1 p1, TP2 p2, TP3 p3, TP4 p4)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// This trick to satisfy compiler when we use extension methods in DI port - AddTransaction(() => port.ResolveTxMgr())
		/// port.ResolveTxMgr is unknown to compiler and expression below can't work properly - can behave as direct call - same problem with ports when port = CreatePort() and port.ResolveTxMgr() or inline-created ports.
		/// </summary>
		public static T Resolve<T>(this T expression)
		{
			// This overload takes a plain value instead of an expression, so a call still compiles
			// when the receiver is not a lambda.
			throw new NotSupportedException();
		}

		public static Func<T> ResolveLazy<T>(this Expression<Func<T>> expression)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Aspect is a marker too; it throws when it is actually invoked.
		/// </summary>
		public static void Aspect(object[] instances, IMethodInterceptor[] interceptors)
		{
			throw new NotSupportedException();
		}
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class StrictAttribute : Attribute {
	}
}
