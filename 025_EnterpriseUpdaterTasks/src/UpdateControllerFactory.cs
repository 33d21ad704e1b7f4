/*
 * Creates update controllers that share one configuration, scanner, file operator and resource
 * provider held by the factory, while each call supplies its own service factory and custom step
 * action. The constructor null-checks the four shared dependencies, and CreateInstance null-checks
 * its two arguments.
 */
using Enterprise.Common;
using Updater.BusinessRules;
using Updater.BusinessRules.Interfaces;
using Enterprise.Common.Localizing;

namespace Enterprise.Updater.Tasks
{
	public class UpdateControllerFactory : IUpdateControllerFactory
	{
		public UpdateControllerFactory(IConfigurationContainer configuration, IScanner scanner, IFileOperator fileOperator, IResourceProvider resourceProvider)
		{
			AdvancedGuard.CheckValuesNotNull(configuration, scanner, fileOperator, resourceProvider);

			this.Configuration = configuration;
			this.Scanner = scanner;
			this.FileOperator = fileOperator;
			this.ResourceProvider = resourceProvider;
		}

		protected IConfigurationContainer Configuration { get; private set; }

		protected IScanner Scanner { get; private set; }

		protected IFileOperator FileOperator { get; private set; }

		protected IResourceProvider ResourceProvider { get; private set; }

		/// <summary>
		/// Virtual so that a subclass can build a different controller from the protected
		/// dependencies. Each call returns a new UpdateController.
		/// </summary>
		public virtual IUpdateController CreateInstance(IUpdaterService1Factory updaterService1Factory, CustomStepAction customCustomAction)
		{
			AdvancedGuard.CheckValuesNotNull(updaterService1Factory, customCustomAction);

			return new UpdateController(updaterService1Factory, this.Configuration, Scanner, customCustomAction, this.FileOperator, this.ResourceProvider);
		}
	}
}
