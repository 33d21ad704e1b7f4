/*
 * Describes one action-pane entry with its name, description, icon index and command, plus an
 * observable list of child actions, all fixed at construction. The shared Empty instance is a
 * placeholder whose command does nothing. ContextActions recognises it by reference and leaves it
 * out of its list.
 */
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;
using Lanrodex.Ui.Mmc.Backup.Collections;

namespace Lanrodex.Ui.Mmc.Backup.ViewModel.ActionPane
{
    public class CompositeAction
    {
        /// <summary>
        /// Equality operators are not overloaded, so only this exact instance counts as empty. A
        /// separately built action with the same values is kept by ContextActions.
        /// </summary>
        public static readonly CompositeAction Empty = new CompositeAction("empty", "empty", -1, new CommandSkeleton(() => { }));

        public CompositeAction(string name, string description, int iconIndex, ICommand command, IObservableEnumerable<CompositeAction> children)
        {
            Guard.CheckNotNull(name, "name");
            Guard.CheckNotNull(description, "description");
            Guard.CheckNotNull(command, "command");
            Guard.CheckNotNull(children, "children");

            Name = name;
            Description = description;
            IconIndex = iconIndex;
            Command = command;
            Children = children;
        }

        /// <summary>
        /// Leaf actions get an empty read-only children collection rather than null, which
        /// satisfies the children check in the main constructor.
        /// </summary>
        public CompositeAction(string name, string description, int iconIndex, ICommand command)
            : this(name, description, iconIndex, command, new ObservableReadOnlyCollection<CompositeAction>(new CompositeAction[] { }))
        {
        }

        public string Name { get; private set; }
        public string Description { get; private set; }
        public int IconIndex { get; private set; }
        public ICommand Command { get; private set; }
        public IObservableEnumerable<CompositeAction> Children { get; private set; }

        public override string ToString()
        {
            return string.Format("CompositeAction(Name={0}, Description={1})", Name ?? "#NULL#", Description ?? "#NULL#");
        }

    }
}
