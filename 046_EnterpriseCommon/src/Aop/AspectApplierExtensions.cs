namespace Enterprise.Common.Aop
{
    public static class AspectApplierExtensions
    {
        /// <summary>
        /// Applies the aspects for the service's static type <typeparamref name="T"/>.
        /// </summary>
        public static T Apply<T>(this IAspectApplier aspectApplier, T service)
        {
            return (T)aspectApplier.Apply(service, typeof(T));
        }
    }
}
