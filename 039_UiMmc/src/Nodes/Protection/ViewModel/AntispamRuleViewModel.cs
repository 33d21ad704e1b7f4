/*
 * Presents an antispam rule to the MMC UI, exposing its filter action as a localized enum view
 * model and its action settings as the model. Rule must be set before Model is used, since Model
 * goes through it.
 */
namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    using global::Configuration.SecurityForExchange.Antispam.BusinessRules;
    using Enterprise.Common.Localizing;
    using Enterprise.Ui.Mmc.Presentation.ViewModel;
    using Model;

    public class AntispamRuleViewModel : IModelBased<IAntispamActionSettings>
    {
        private AntispamRuleAdapter _rule;

        public AntispamRuleViewModel(IResourceProvider resourceProvider)
        {
            Action = new EnumViewModel<AntispamRuleAdapter, AntispamFilterAction>(
                rule => rule.Action,
                resourceProvider);
        }

        public AntispamRuleAdapter Rule
        {
            get { return _rule; }
            set
            {
                _rule = value;
                // Rebinds Action to the new rule; without this, Action would keep reading the
                // previous rule's action.
                Action.UpdatePropertySource(value);
            }
        }

        public IAntispamActionSettings Model
        {
            // Reads and writes through the current rule, so an unset Rule throws here.
            get { return _rule.Model; }
            set { _rule.Model = value; }
        }

        public EnumViewModel<AntispamRuleAdapter, AntispamFilterAction> Action { get; private set; }
    }
}
