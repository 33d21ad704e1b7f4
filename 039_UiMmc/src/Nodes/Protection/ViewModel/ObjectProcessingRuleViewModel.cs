/*
 * Pairs a rule's display name with an enum selector for one action property of the antivirus
 * action settings. The property is chosen through an expression, and the enum type is supplied as
 * the generic parameter. UpdatePropertySource forwards a new settings object to the selector, so
 * the rule then reads and writes that object.
 */
using System;
using System.Linq.Expressions;

using Enterprise.Common;
using Enterprise.Common.Localizing;
using Enterprise.Configuration.Subsets.Antivirus;
using Enterprise.Ui.Mmc.Presentation.ViewModel;

namespace Ui.Mmc.Nodes.Protection.ViewModel
{
    public class ObjectProcessingRuleViewModel<TAntivirusActionType> : ISubsetPropertyBasedModel<IAntivirusActionSettings>
        where TAntivirusActionType : struct
    {
        public ObjectProcessingRuleViewModel(string name, Expression<Func<IAntivirusActionSettings, TAntivirusActionType>> propertyExpression, IResourceProvider resourceProvider) {
            // The name is validated through Guard.CheckNotEmpty before it is stored.
            Guard.CheckNotEmpty(name, "name");
            Name = name;

            // The selector's enum values are turned into display text through resourceProvider,
            // and it is bound to the property given by propertyExpression.
            SelectedAction = new EnumViewModel<IAntivirusActionSettings, TAntivirusActionType>(propertyExpression, resourceProvider);
        }

        public string Name { get; private set; }

        public EnumViewModel<IAntivirusActionSettings, TAntivirusActionType> SelectedAction { get; private set; }

        public void UpdatePropertySource(IAntivirusActionSettings actionSettings) {
            // The rule keeps no settings of its own; only the selector holds the source.
            SelectedAction.UpdatePropertySource(actionSettings);
        }
    }
}
