/*
 * Binds a property sheet to an IEditableObject. Editing begins once the pages are created, the
 * first Ok from any page commits, and the first Cancel from any page rolls back. The sheet is
 * built without an Apply button.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.PropertyPages.ActionGating;

namespace Enterprise.Ui.Mmc.Presentation.PropertyPages {
    public abstract class EditableObjectPropertySheetPresenter : WpfPropertySheetPresenter {
        public abstract IEditableObject GetEditableObject();

        protected EditableObjectPropertySheetPresenter() : base(false) {
        }

        protected override void OnCreatePropertyPages(IEnumerable<WpfPropertyPage> propertyPages) {
            var editableObject = Guard.GetNotNull(GetEditableObject(), () => new ContractViolationException("GetEditableObject() must not return null."));
            var okGate = new ActionGate(editableObject.EndEdit);
            var cancelGate = new ActionGate(editableObject.CancelEdit);

            cancelGate.OpenGate();
            okGate.OpenGate();

            // Every page feeds the same two gates. If several pages raise Ok, EndEdit runs only
            // once, and likewise CancelEdit for Cancel.
            foreach(var propertyPage in propertyPages) {
                propertyPage.Cancel += cancelGate.InputAction;
                propertyPage.Ok += okGate.InputAction;
            }
            // BeginEdit runs after all handlers are wired and before the base hook sees the pages.
            editableObject.BeginEdit();

            base.OnCreatePropertyPages(propertyPages);
        }
    }
}
