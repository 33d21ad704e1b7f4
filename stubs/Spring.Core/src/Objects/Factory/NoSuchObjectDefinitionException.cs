// Stand-in for Spring.NET's Spring.Objects.Factory.NoSuchObjectDefinitionException: a name neither the factory nor its parents define.
namespace Spring.Objects.Factory
{
    public class NoSuchObjectDefinitionException : ObjectsException
    {
        public NoSuchObjectDefinitionException(string name)
            : base(string.Format("No object named '{0}' is defined.", name))
        {
            ObjectName = name;
        }

        public string ObjectName { get; private set; }
    }
}
