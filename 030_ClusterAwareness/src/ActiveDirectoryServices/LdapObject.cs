/*
 * Identifies a directory object by its parent path, object class and name, and formats these three
 * for log messages. The constructor and every setter reject empty values, so a constructed
 * instance keeps all three non-empty. default(LdapObject) bypasses these checks and holds nulls.
 */
using Enterprise.Common;

namespace ClusterAwareness.ActiveDirectoryServices
{
    public struct LdapObject
    {
        private string _parentPath;
        private string _objectClass;
        private string _objectName;

        public LdapObject(string parentPath, string objectClass, string objectName)
        {
            Guard.CheckNotEmpty(parentPath, "parentPath");
            Guard.CheckNotEmpty(objectClass, "objectClass");
            Guard.CheckNotEmpty(objectName, "objectName");

            _parentPath = parentPath;
            _objectClass = objectClass;
            _objectName = objectName;
        }

        public override string ToString()
        {
            return string.Format("[ParentPath={0}, ObjectClass={1}, ObjectName={2}]", ParentPath, ObjectClass, ObjectName);
        }

        public string ParentPath
        {
            get { return _parentPath; }
            set
            {
                Guard.CheckNotEmpty(value, "ParentPath");
                _parentPath = value; 
            }
        }

        public string ObjectClass
        {
            get { return _objectClass; }
            set
            {
                Guard.CheckNotEmpty(value, "ObjectClass");
                _objectClass = value; 
            }
        }

        public string ObjectName
        {
            get { return _objectName; }
            set
            {
                Guard.CheckNotEmpty(value, "ObjectName");
                _objectName = value; 
            }
        }
    }
}
