/*
 * A disposable facade with a definition object that resolves objects from a nested expression or a
 * PropertyInfo.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Enterprise.Common.Spring.Facade
{
    public interface IFacade : IDisposable
    {
        object Definition { get; }

        TObject Resolve<TObject>(Expression<Func<Expression<Func<TObject>>>> expression);

        object Resolve(PropertyInfo propertyInfo);
    }
}
