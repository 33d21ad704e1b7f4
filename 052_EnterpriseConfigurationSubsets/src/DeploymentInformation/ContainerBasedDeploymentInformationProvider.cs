/*
 * Builds a fresh IDeploymentInformation each time DeploymentInformation is read. It creates the
 * objects through IObjectCreator and copies the ComponentId of every IComponentInformation found
 * in the Spring application context. The context arrives through IApplicationContextAware and must
 * be set before the read; if it is null, the cast gives null and the GetObjectsOfType call throws.
 * Only ComponentId is copied, so edits to the returned object never reach the container's objects.
 */
using Enterprise.Common;
using Spring.Context;
using Spring.Objects.Factory;

namespace Enterprise.Configuration.Subsets.DeploymentInformation
{
    public sealed class ContainerBasedDeploymentInformationProvider : IApplicationContextAware
    {
        public ContainerBasedDeploymentInformationProvider(IObjectCreator objectCreator)
        {
            _objectCreator = Guard.GetNotNull(objectCreator, "objectCreator");
        }

        public IDeploymentInformation DeploymentInformation
        {
            get
            {
                var information = (IDeploymentInformation) _objectCreator.CreateObject(typeof (IDeploymentInformation));

                foreach (var component in ((IListableObjectFactory) ApplicationContext).GetObjectsOfType(typeof (IComponentInformation)).Values)
                {
                    var componentInformation = (IComponentInformation) _objectCreator.CreateObject(typeof (IComponentInformation));

                    componentInformation.ComponentId = ((IComponentInformation) component).ComponentId;
                    information.Components.Add(componentInformation);
                }

                return information;
            }
        }

        public IApplicationContext ApplicationContext { private get; set; }

        private readonly IObjectCreator _objectCreator;
    }
}
