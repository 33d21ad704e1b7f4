// Stand-in for the MMC 3.0 SDK: the base of a snap-in, with its tree root, its images, its console
// and the callbacks the console makes on loading, saving and closing.
using System.Diagnostics;

namespace Microsoft.ManagementConsole
{
    public abstract class SnapIn
    {
        private readonly SnapInImageList _smallImages = new SnapInImageList();
        private readonly SnapInImageList _largeImages = new SnapInImageList();
        private readonly Advanced.Console _console = new Advanced.Console();
        private ScopeNode _rootNode;

        protected SnapIn()
        {
        }

        public ScopeNode RootNode
        {
            get { return _rootNode; }
            set
            {
                if (_rootNode != null)
                    _rootNode.RootOf = null;
                _rootNode = value;
                if (_rootNode != null)
                    _rootNode.RootOf = this;
            }
        }

        public bool IsModified { get; set; }

        public Advanced.Console Console
        {
            get { return _console; }
        }

        public SnapInImageList SmallImages
        {
            get { return _smallImages; }
        }

        public SnapInImageList LargeImages
        {
            get { return _largeImages; }
        }

        /// <summary>
        /// This host has no help viewer: the topic asked for is written to the trace.
        /// </summary>
        public void ShowHelpTopic(string helpTopic)
        {
            Trace.WriteLine("Help topic requested: " + helpTopic);
        }

        protected virtual void OnInitialize()
        {
        }

        /// <summary>
        /// True lets the snap-in be added to the console.
        /// </summary>
        protected virtual bool OnShowInitializationWizard()
        {
            return true;
        }

        protected virtual void OnLoadCustomData(AsyncStatus status, byte[] persistenceData)
        {
        }

        protected virtual byte[] OnSaveCustomData(SyncStatus status)
        {
            return null;
        }

        protected virtual void OnShutdown(AsyncStatus status)
        {
        }
    }
}
