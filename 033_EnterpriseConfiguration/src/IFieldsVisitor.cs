using System;

namespace Enterprise.Configuration {
    /// <summary>
    /// Defines an object that can visit all fields (properties) of an object instance.
    /// </summary>
    public interface IFieldsVisitor {
        /// <summary>
        /// Visits all fields of the specified object.
        /// </summary>
        /// <param name="instance">An instance of the object that fields are going to be visited.</param>
        /// <param name="visitFieldFunc">
        /// A function that is called for each field of the <paramref name="instance"/>
        /// passing an <see cref="IFieldVisitorFuncContext"/> object describing the field.
        /// </param>
        void VisitFields(object instance, Func<IFieldVisitorFuncContext, bool> visitFieldFunc);
    }
}
