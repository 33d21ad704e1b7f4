using System.Collections.Generic;
using Enterprise.Common;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.HelpPresenting;
using Microsoft.ManagementConsole;

namespace Ui.Mmc
{
    /// <summary>
    /// A node of the console tree as the product container describes it: its name and child nodes
    /// are set there, and its result pane comes from CreateInnerControl, which the container
    /// replaces (replaced-method) with a factory building the pane's own context.
    /// </summary>
    public abstract class HelperScopeNode : ProductScopeNode
    {
        protected HelperScopeNode(IGeneralErrorPresenter errorPresenter, IGuard productConsoleShutdownLock, IHelpTopicResolver helpTopicResolver)
            : base(errorPresenter, productConsoleShutdownLock, helpTopicResolver)
        {
        }

        protected HelperScopeNode(IGeneralErrorPresenter errorPresenter, IGuard productConsoleShutdownLock, IHelpTopicResolver helpTopicResolver, bool hideExpandIcon)
            : base(errorPresenter, productConsoleShutdownLock, helpTopicResolver, hideExpandIcon)
        {
        }

        /// <summary>
        /// The child nodes, added under this node in the given order.
        /// </summary>
        public IEnumerable<ScopeNode> ChildNodes
        {
            set
            {
                foreach (var childNode in Guard.GetNotNull(value, "value"))
                {
                    Children.Add(childNode);
                }
            }
        }
    }
}
