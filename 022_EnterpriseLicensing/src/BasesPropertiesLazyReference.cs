/*
 * Forwards every IBasesProperties member to an object that a subclass supplies through GetObject,
 * including adding and removing event handlers. That object is resolved on first use rather than
 * at construction.
 */
using System;
using System.Collections.Generic;

namespace Enterprise.Licensing
{
    /// <summary>
    /// Решает задачу циклической зависимости при инициализации объектов.
    /// Пример:
    /// Class A
    /// {
    ///     Constructor(B objectOfClassB) {};
    /// }
    /// 
    /// Class B
    /// {
    ///     Constructor()
    ///     {
    ///         SomePropertyThatMightNotBeInitialized = new A(this);
    ///     }
    /// }
    /// </summary>
    public abstract class BasesPropertiesLazyReference : IBasesProperties
    {
        #region Member Fields

        IBasesProperties _objectReference;
        /// <summary>
        /// Kept apart from the reference so that GetObject is not called again after it returns,
        /// even when it returned null.
        /// </summary>
        bool _wasInitialized;

        #endregion

        #region Construction

        protected BasesPropertiesLazyReference()
        {
        }

        #endregion

        #region IBasesProperties

        public event BasesPropertiesUpdatedHandler Updated
        {
            add { ObjectReference.Updated += value; }
            remove { ObjectReference.Updated -= value; }
        }

        public IEnumerable<string> BlackLists
        {
            get { return ObjectReference.BlackLists; }
        }

        public bool IsConsistent
        {
            get { return ObjectReference.IsConsistent; }
        }

        public DateTime IssueDate
        {
            get { return ObjectReference.IssueDate; }
        }

        #endregion

        #region Helper Methods

        IBasesProperties ObjectReference
        {
            get
            {
                if (!_wasInitialized)
                {
                    // The cast throws InvalidCastException if GetObject returns a non-null object
                    // that does not implement IBasesProperties. A null result passes the cast, and
                    // later member calls then fail with NullReferenceException.
                    _objectReference = (IBasesProperties)GetObject();
                    _wasInitialized = true;
                }

                return _objectReference;
            }
        }

        protected abstract object GetObject();

        #endregion
    }
}
