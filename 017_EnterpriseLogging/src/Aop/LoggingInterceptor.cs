/*
 * Wraps intercepted method calls with logging. It logs entry with the arguments, the return value
 * unless the method is void, any exception, and leave with the elapsed time. Entry, result and
 * leave go through the verbose logger; exceptions go to the normal logger at ExceptionTraceLevel.
 * An argument or return value is masked when its parameter is marked with
 * SensitiveInformationAttribute on the method or on any interface method it implements. It is also
 * masked when its runtime type is reported as sensitive. Otherwise the converter turns it into
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using AopAlliance.Intercept;
using Enterprise.Common;
using Enterprise.Common.Collections;
using Enterprise.Common.ExtensionAlgorithms;
using Enterprise.Common.Logging;
using Enterprise.Common.Patterns;
using Enterprise.Configuration.Storage;

namespace Enterprise.Logging.Aop
{
    public class LoggingInterceptor : IMethodInterceptor
    {
        /// <summary>
        /// Text written in place of any masked argument or return value.
        /// </summary>
        public const string SensitiveDataMark = "#sensitive data#";
        private readonly IHandler<object, string> _argumentValueToStringConverter;

        /// <summary>
        /// Uses TrivialObjectToStringConverter as the default converter; the null checks happen in
        /// the chained constructor.
        /// </summary>
        public LoggingInterceptor(IVerboseLogger verboseLogger, IComponentLogger normalLogger)
            : this(verboseLogger, normalLogger, new TrivialObjectToStringConverter())
        {
            VerboseLogger = verboseLogger;
            NormalLogger = normalLogger;
            ExceptionTraceLevel = EventSeverity.Error;
        }

        public LoggingInterceptor(IVerboseLogger verboseLogger, IComponentLogger normalLogger, IHandler<object, string> argumentValueToStringConverter)
        {
            AdvancedGuard.CheckValuesNotNull(verboseLogger, normalLogger, argumentValueToStringConverter);

            VerboseLogger = verboseLogger;
            NormalLogger = normalLogger;
            _argumentValueToStringConverter = argumentValueToStringConverter;
            ExceptionTraceLevel = EventSeverity.Error;
        }

        /// <summary>
        /// Severity for exception messages; both constructors set it to Error.
        /// </summary>
        public EventSeverity ExceptionTraceLevel { get; set; }

        /// <summary>
        /// The verbose logger built here writes on every call, so enter, result and leave are
        /// always logged.
        /// </summary>
        public static IMethodInterceptor CreateTryingLoggingAlwaysInterceptor(IComponentLogger componentLogger)
        {
            return new LoggingInterceptor(new TrivialVerboseLogger(componentLogger), componentLogger);
        }

        object IMethodInterceptor.Invoke(IMethodInvocation invocation)
        {
            var timer = new ExecutionTimer();

            // Logged before the try, so if this logging throws, no leave line is written.
            LogMethodInvocationEnter(invocation);

            try
            {
                // Only the target call is timed; the logging around it is not counted in the leave
                // time.
                var result = timer.MeasuredExecute(() => invocation.Proceed());
                LogMethodInvocationResult(invocation, result);
                return result;
            }
            catch (Exception exception)
            {
                // throw without an operand rethrows the same exception with its stack trace after
                // logging it.
                LogMethodInvocationException(exception);
                throw;
            }
            finally
            {
                // Runs after the result or exception line, so every completed attempt ends with a
                // leave line.
                LogMethodInvocationReturn(invocation, timer);
            }
        }

        protected virtual void LogMethodInvocationException(Exception exception)
        {
            NormalLogger.Write(ExceptionTraceLevel, $"exception thrown: {exception}");
        }

        private static string GetInvocationName(IMethodInvocation invocation)
        {
            // Uses ReflectedType, so the name shows the type the method was reflected from,
            // written in the readable generic form.
            return $"method {GetReadableTypeName(invocation.Method.ReflectedType)}.{invocation.Method.Name}";
        }

        private void LogMethodInvocationReturn(IMethodInvocation invocation, ExecutionTimer executionTimer)
        {
            // The message lambda runs only if the verbose logger writes, so time formatting is
            // skipped otherwise.
            VerboseLogger.Write(() => $"{GetInvocationName(invocation)}: leave ({executionTimer.ElapsedTime.TotalMilliseconds:F0} ms)");
        }

        private void LogMethodInvocationEnter(IMethodInvocation invocation)
        {
            // Lists the names of the interfaces of the reflected type, for example "(IService,
            // IDisposable)".
            VerboseLogger.Write(() =>
                $"{GetInvocationName(invocation)} ({invocation.Method.ReflectedType.GetInterfaces().Select(iface => iface.Name).JoinToString(", ")}) enter: {GetInputParametersString(invocation)}");
        }

        private string GetInputParametersString(IMethodInvocation invocation)
        {
            // Null arguments are treated as an empty list, so the entry line then ends with an
            // empty argument list.
            var parameters = invocation.Arguments ?? Enumerable.Empty<object>();

            return parameters.Select(
                (parameterValue, index) => ConvertParameterValueToString(IsSensitiveInformationContainingParameter(invocation.Method, index), parameterValue))
                .JoinToString(", ");
        }

        private string ConvertParameterValueToString(bool parameterContainsSensitiveData, object parameterValue)
        {
            // The checks run in order: the parameter attribute first, then null, then the
            // type-level check. So the converter never gets null or sensitive values.
            if (parameterContainsSensitiveData)
                return SensitiveDataMark;

            if (parameterValue == null)
                return "null";

            if (!CryptographyCodecProvider.ContainsSensitiveInformation(parameterValue.GetType()))
                return _argumentValueToStringConverter.Handle(parameterValue);

            return SensitiveDataMark;
        }

        private void LogMethodInvocationResult(IMethodInvocation invocation, object result)
        {
            // Void methods log no result line; others log the value, masked when needed.
            if (!invocation.Method.ReturnType.Equals(typeof(void)))
                VerboseLogger.Write(() => $"{GetInvocationName(invocation)} returned: {ConvertParameterValueToString(IsSensitiveInformationContainingReturnValue(invocation.Method), result)}");
        }

        private static IEnumerable<MethodInfo> GetAllMethodInfosForMethod(MethodInfo methodInfo)
        {
            // The method itself comes first. After it come, for each interface of the reflected
            // type, the interface methods that this method implements.
            return methodInfo.Yield().Concat(methodInfo.ReflectedType.GetInterfaces().Select(ifaceType => methodInfo.ReflectedType.GetInterfaceMap(ifaceType)).SelectMany(GetMethodInfoForSpecifiedMapping(methodInfo)));
        }

        private static Func<InterfaceMapping, IEnumerable<MethodInfo>> GetMethodInfoForSpecifiedMapping(MethodInfo methodInfo)
        {
            // InterfaceMapping keeps TargetMethods and InterfaceMethods in parallel arrays.
            // Pairing them by position and keeping the pairs whose target is this method gives the
            // interface methods it implements.
            return mapping => CommonAlgorithms.Zip(mapping.TargetMethods, mapping.InterfaceMethods, (targetMethod, interfaceMethod) => new { targetMethod, interfaceMethod }).Where(pair => pair.targetMethod.Equals(methodInfo)).Select(pair => pair.interfaceMethod);
        }

        private static IEnumerable<ParameterInfo> GetAllParameterInfos(MethodInfo ownerMethod, int parameterIndex)
        {
            var allMethodInfos = GetAllMethodInfosForMethod(ownerMethod);

            // Takes the parameter at the same index in each signature, because implementing
            // methods and interface methods have the same parameter list.
            return allMethodInfos.Select(methodInfo => methodInfo.GetParameters()[parameterIndex]).ToArray();
        }

        private static IEnumerable<ParameterInfo> GetAllReturnValueParameterInfos(MethodInfo ownerMethod)
        {
            var allMethodInfos = GetAllMethodInfosForMethod(ownerMethod);

            return allMethodInfos.Select(methodInfo => methodInfo.ReturnParameter).ToArray();
        }

        private static bool IsSensitiveInformationContainingParameter(MethodInfo methodInfo, int parameterIndex)
        {
            var parameterInfos = GetAllParameterInfos(methodInfo, parameterIndex);

            // One marked declaration is enough; an attribute on the interface parameter counts
            // even if the class method has none.
            return parameterInfos.Any(parameterInfo => parameterInfo.IsDefined(typeof(SensitiveInformationAttribute), false));
        }

        private static bool IsSensitiveInformationContainingReturnValue(MethodInfo methodInfo)
        {
            var parameterInfos = GetAllReturnValueParameterInfos(methodInfo);

            return parameterInfos.Any(parameterInfo => parameterInfo.IsDefined(typeof(SensitiveInformationAttribute), false));
        }

        private static string GetReadableTypeName(Type type)
        {
            if (!type.IsGenericType)
                return type.Name;

            // The arity suffix is dropped and the arguments are shown recursively:
            // Dictionary<string, List<int>> becomes "Dictionary<String,List<Int32>>".
            return type.Name.Split('`').First() + "<" + type.GetGenericArguments().JoinToString(",", GetReadableTypeName) + ">";
        }

        protected IComponentLogger NormalLogger { get; private set; }

        protected IVerboseLogger VerboseLogger { get; private set; }
    }
}
