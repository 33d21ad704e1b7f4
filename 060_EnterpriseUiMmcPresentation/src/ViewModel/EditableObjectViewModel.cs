/*
 * Exposes an IEditableObject's BeginEdit, EndEdit and CancelEdit as bindable commands.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class EditableObjectViewModel
    {
        public event Action StartingEdit = Enterprise.Common.Actions.DoNothing; 

        public EditableObjectViewModel(IEditableObject editableObject)
        {
            Guard.CheckNotNull(editableObject, "editableObject");

            BeginEdit = new CommandSkeleton(() =>
                                                {
                                                    // StartingEdit subscribers run before the object
                                                    // enters edit mode.
                                                    StartingEdit();
                                                    editableObject.BeginEdit();
                                                });
            // These two commands call the object's methods directly and raise no event.
            EndEdit = new CommandSkeleton(editableObject.EndEdit);
            CancelEdit = new CommandSkeleton(editableObject.CancelEdit);
        }

        public ICommand BeginEdit { get; private set; }

        public ICommand EndEdit { get; private set; }

        public ICommand CancelEdit { get; private set; }
    }
}
