/*
 * Edit session over one object. The constructor clones the source through the type manager, and
 * callers change only the clone exposed as Object. Apply passes the clone and the original source
 * to ApplyObjectProperties, so the source stays untouched until Apply is called.
 */
namespace Enterprise.Configuration.Editing
{
    using Enterprise.Common;
    using Enterprise.Configuration.Persistence;

    internal sealed class ObjectModification<T> : IObjectModification<T>
        where T : class
    {
        private readonly ISubsetTypeManager _typeManager;
        private readonly T _modifiedObject;    
        private readonly T _source;   

        public ObjectModification(ISubsetTypeManager typeManager, T source)
        {
            _typeManager = Guard.GetNotNull(typeManager, "typeManager");
            _source = Guard.GetNotNull(source, "source");
            _modifiedObject = typeManager.CloneObject(_source);
        }

        public T Object
        {
            get { return _modifiedObject; }
        }

        public void Apply()
        {
            _typeManager.ApplyObjectProperties(_modifiedObject, _source);
        }
    }
}
