using System;

namespace Enterprise.Ui.Mmc.Presentation.Commands
{
    /// <summary>
    /// A command whose action takes the command parameter as a T.
    /// </summary>
    public class CommandSkeleton<T> : CommandSkeleton
    {
        public CommandSkeleton(Action<T> execute)
            : base(parameter => execute((T)parameter))
        {
        }
    }
}
