/*
 * Static relay that forwards each scope node selection request to every current subscriber of
 * ScopeNodeSelectionRequested.
 */
using System;
using Enterprise.Common;
using Microsoft.ManagementConsole;

namespace Enterprise.Ui.Mmc
{
    internal static class GlobalScopeNodeSelectionManager
    {
        public static event Action<ScopeNode> ScopeNodeSelectionRequested = Actions.DoNothing;

        public static void SelectScopeNode(ScopeNode scopeNode)
        {
            ScopeNodeSelectionRequested(scopeNode);
        }
    }
}
