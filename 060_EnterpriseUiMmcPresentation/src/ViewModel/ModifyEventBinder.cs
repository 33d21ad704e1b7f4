/*
 * Sets or clears the modified flag on a shared PersistenceEvents object, giving callers two
 * parameterless methods to bind to instead of assigning the flag.
 */
using Enterprise.Common;
using Enterprise.Configuration.Persistence;
using Enterprise.Configuration.Persistence.EventHandlers;

namespace Enterprise.Ui.Mmc.Presentation.ViewModel
{
    public sealed class ModifyEventBinder
    {
        private readonly PersistenceEvents _events;

        public ModifyEventBinder(PersistenceEvents events)
        {
            Guard.CheckNotNull(events, "events");
            _events = events;
        }

        public void SetModify()
        {
            _events.IsModified = true;
        }

        public void ClearModify()
        {
            _events.IsModified = false;
        }
    }
}
