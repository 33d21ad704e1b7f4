/*
 * Supplies sample error view models for showing error views in a designer, and each property read
 * builds them anew. ErrorViewModel holds fixed sample text with the exception details switched on.
 * RichErrorViewModel wraps a new copy of that sample. ErrorPaneViewModel runs a blank exception
 * through a real error presenter, whose private handler maps any exception to the same sample.
 */
using Enterprise.Common.Patterns;
using Enterprise.Ui.Mmc.Presentation.ResultPane.ViewModel;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Enterprise.Ui.Mmc.Presentation.View.Designer
{
	public static class ErrorViewModelProvider
	{
		public static ErrorViewModel ErrorViewModel
		{
			get
			{
				// Each read returns a new instance, so changes made to one sample never reach the
				// next caller. ShowExceptionDetails is true, so views that honour it show the long
				// stack-trace text.
				return new ErrorViewModel
					{
						Message = "Something very bad happened.",
						ExceptionDetails =
							@"Spring.Objects.Factory.ObjectDefinitionStoreException: Line 59 in XML document from file 
[C:\Program Files (x86)\Kaspersky Lab\Daldario Security 8.0 for Microsoft Exchange Servers\Ioc.Config\UpdaterNodeResultPane.xml]
 violates the schema.  Reference to undeclared ID is 'antivirusUpdateAction'. ---> System.Xml.Schema.XmlSchemaValidationException: Reference to undeclared ID is 'antivirusUpdateAction'.
   at Spring.Objects.Factory.Xml.XmlObjectDefinitionReader.HandleValidation(Object sender, ValidationEventArgs args)
   at System.Xml.Schema.XmlSchemaValidator.SendValidationEvent(XmlSchemaValidationException e, XmlSeverityType severity)
   at System.Xml.Schema.XmlSchemaValidator.CheckForwardRefs()
   at System.Xml.Schema.XmlSchemaValidator.EndValidation()
   at System.Xml.XsdValidatingReader.Read()
   at System.Xml.XmlLoader.LoadNode(Boolean skipOverWhitespace)
   at System.Xml.XmlLoader.LoadDocSequence(XmlDocument parentDoc)
   at System.Xml.XmlLoader.Load(XmlDocument doc, XmlReader reader, Boolean preserveWhitespace)
   at System.Xml.XmlDocument.Load(XmlReader reader)
   at Spring.Util.ConfigXmlDocument.Load(XmlReader reader)
   at Spring.Objects.Factory.Xml.XmlObjectDefinitionReader.DoLoadObjectDefinitions(Stream stream, IResource resource)
   --- End of inner exception stack trace ---
   at Spring.Objects.Factory.Xml.XmlObjectDefinitionReader.DoLoadObjectDefinitions(Stream stream, IResource resource)
   at Spring.Objects.Factory.Xml.XmlObjectDefinitionReader.LoadObjectDefinitions(IResource resource)
   at Spring.Objects.Factory.Support.AbstractObjectDefinitionReader.LoadObjectDefinitions(String location)
   at Spring.Objects.Factory.Support.AbstractObjectDefinitionReader.LoadObjectDefinitions(String[] locations)
   at Spring.Context.Support.AbstractXmlApplicationContext.LoadObjectDefinitions(XmlObjectDefinitionReader objectDefinitionReader)
   at Spring.Context.Support.AbstractXmlApplicationContext.LoadObjectDefinitions(DefaultListableObjectFactory objectFactory)
   at Enterprise.Common.Helpers.ParametrizedContextFactory.ParametrizedContext.LoadObjectDefinitions(DefaultListableObjectFactory objectFactory)
   at Spring.Context.Support.AbstractXmlApplicationContext.RefreshObjectFactory()
   at Spring.Context.Support.AbstractApplicationContext.Refresh()
   at Enterprise.Common.Helpers.ParametrizedContextFactory.CreateApplicationContext(IApplicationContext parentContext, String sourceResource, IDictionary`2 injectedObjects)
   at Common.Helpers.ParametrizedObjectFactory.CreateContextResidedObject(IDictionary`2 objectsToInjectInContext)
   at Common.Helpers.ParametrizedObjectFactory.Spring.Objects.Factory.Support.IMethodReplacer.Implement(Object target, MethodInfo method, Object[] arguments)
   at Spring.Objects.Factory.Support.DelegatingMethodReplacer.Implement(Object target, MethodInfo method, Object[] arguments)
   at Ui.Mmc.HelperScopeNode_25243da49cd84e6f9652e1d591a075b1.CreateInnerControl(IMmcControlHost mmcControlHost)
   at Enterprise.Ui.Mmc.ProductScopeNode.CreateControl(IMmcControlHost mmcControlHost)",
						ShowExceptionDetails = true,
						SuggestedUserActions = "Please contact support at http://helpdesk.example."
					};
			}
		}

		public static RichErrorViewModel RichErrorViewModel
		{
			// Calls the ErrorViewModel getter, so each read wraps a new instance.
			get { return new RichErrorViewModel(ErrorViewModel); }
		}

		public static ErrorPaneViewModel ErrorPaneViewModel
		{
			get
			{
				// The presenter is given Handler, which turns whatever exception it receives into
				// the sample ErrorViewModel.
				var presenter = new ViewModelBasedErrorPresenter(new Handler());
				// The pane view model is built on this same presenter before any error is
				// presented through it.
				var viewModel = new ErrorPaneViewModel(presenter);
				// A bare Exception is enough, because Handler accepts every exception and ignores
				// its content.
				presenter.PresentError(new System.Exception());
				return viewModel;
			}
		}

		/// <summary>
		/// Used only by ErrorPaneViewModel, to map exceptions to sample error view models.
		/// </summary>
		private sealed class Handler : IHandler<System.Exception, ErrorViewModel>
		{
			/// <summary>
			/// Returns true for every input, including null, so this handler never declines an
			/// exception.
			/// </summary>
			public bool CanHandle(System.Exception item)
			{
				return true;
			}

			/// <summary>
			/// Discards item and returns a freshly built sample from the ErrorViewModel property.
			/// </summary>
			public ErrorViewModel Handle(System.Exception item)
			{
				return ErrorViewModel;
			}
		}
	}
}
