/*
 * Builds a subset object of type T: Build takes a blank instance from the required SubsetCreator,
 * rejects a null result, and hands the instance to the subclass's BuildCode to fill in.
 */
using System;
using Enterprise.Common;

namespace Enterprise.Configuration.DefaultValues
{
    public abstract class SubsetBuilderBase<T> where T : class
    {
        public IObjectCreator SubsetCreator { get; set; }

        public object Build()
        {
            IObjectCreator configurationCreator = Guard.GetNotNull(SubsetCreator, () =>
                                                                              new InvalidOperationException("SubsetCreator not set"));

            T blank = configurationCreator.CreateObject<T>();
            Guard.CheckTrue(!(blank == null), () => new InvalidOperationException("SubsetCreator returned null value"));

            return BuildCode(blank);
        }

        protected abstract T BuildCode(T blankInstance);
    }
}
