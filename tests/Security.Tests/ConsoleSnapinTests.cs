using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Common;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Patterns;
using Enterprise.Common.Services;
using Enterprise.Common.Threading;
using Enterprise.Ui.Mmc;
using Enterprise.Ui.Mmc.ConnectionManagement;
using Enterprise.Ui.Mmc.InputServices;
using Enterprise.Ui.Mmc.Presentation.ViewModel;
using Microsoft.ManagementConsole;
using Spring.Context;
using Ui.Mmc;
using Ui.Mmc.ConnectionManagement;
using Xunit;
using Action = System.Action;

namespace Security.Tests
{
    /// <summary>
    /// The admin console snap-in as MMC loads it: the console creates AdminConsoleSnapin (its icons come
    /// from StripContainer.xml), the snap-in's initialization builds "ProductContainer.xml, Ui.Mmc" under
    /// the startup context with the snap-in and its shutdown lock injected and takes "rootNode" as the
    /// root of the console tree. The step after that, merging the Ui.Common WPF styles into the running
    /// WPF application, needs WPF, which this host does not have; the tree is walked without it.
    /// </summary>
    public class ConsoleSnapinTests : IDisposable
    {
        private const string ServerName = "127.0.0.1";

        private readonly AdminConsoleSnapin _snapIn;
        private readonly IApplicationContext _startupContext;
        private readonly IApplicationContext _productContext;

        public ConsoleSnapinTests()
        {
            // The console calls the snap-in on its own thread, which has a synchronization context.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            _snapIn = new AdminConsoleSnapin();
            _startupContext = ProductStartupEnvironment.CreateStartupEnvironmentApplicationContext();
            _productContext = new ParametrizedContextFactory().CreateApplicationContext(_startupContext, "ProductContainer.xml, Ui.Mmc",
                new Dictionary<string, object> { { "snapin", _snapIn }, { "productServicesGuard", new SynchronizingGuard() } });
            _snapIn.RootNode = _productContext.GetObject<ScopeNode>("rootNode");
        }

        public void Dispose()
        {
            _productContext.Dispose();
            _startupContext.Dispose();
        }

        [Fact]
        public void ConsoleTreeHoldsTheProductNodesUnderEachConnectedServer()
        {
            // What the root pane does for each saved server.
            _productContext.GetObject<ServerConnectionManager>("serverConnectionManager").AddConnection(ServerName);

            var serverNode = _snapIn.RootNode.Children.Cast<ScopeNode>().Single();
            Assert.Equal(ServerName, serverNode.DisplayName);
            Assert.Equal(new[] { "Dashboard", "Protection", "Backup", "Reports", "Updates", "Licensing", "Notifications", "Settings" },
                serverNode.Children.Cast<ScopeNode>().Select(node => node.DisplayName));
            Assert.All(serverNode.Children.Cast<ScopeNode>(), node => Assert.Empty(node.Children));
        }

        [Fact]
        public void UnreachableServerIsAddedOnlyWhenTheUserConfirms()
        {
            // The service's COM class cannot be activated here (no DCOM), as on a server whose service
            // does not answer.
            var confirmations = new ConfirmationRecorder();
            var tester = new ConnectionTester(_productContext.GetObject<IRemoteServiceProviderFactory>("remoteProviderFactory"), confirmations,
                new WaitingProgressTrackerFacility(), new ThreadPooledJobExecuter(),
                _productContext.GetObject<IHandler<Exception, ErrorViewModel>>("errorFilter"), _productContext.GetObject<Enterprise.Common.Localizing.IResourceProvider>("resourceProvider"));

            Assert.False(tester.TestConnection(ServerName));
            Assert.Contains(ServerName, confirmations.Questions.Single());

            confirmations.Confirm = true;
            Assert.True(tester.TestConnection(ServerName));
        }

        private sealed class ConfirmationRecorder : IConfirmationRequester
        {
            public readonly List<string> Questions = new List<string>();

            public bool Confirm { get; set; }

            public void RequestConfirmation(string question, Action confirmationGrantedContinuation, ConfirmationDefaultMessageBoxButton defaultButton)
            {
                Questions.Add(question);
                if (Confirm)
                {
                    confirmationGrantedContinuation();
                }
            }
        }

        /// <summary>
        /// The console's wait dialog without the dialog: running the tracker waits for its completion.
        /// </summary>
        private sealed class WaitingProgressTrackerFacility : IStoppableProgressTrackerFacility
        {
            public IStoppableProgressTracker CreateProgressTracker(string operationTitle, bool canCancel)
            {
                return new Tracker();
            }

            public void RunProgressTracker(IStoppableProgressTracker progressTracker)
            {
                ((Tracker)progressTracker).Completed.Wait(TimeSpan.FromMinutes(1));
            }

            private sealed class Tracker : IStoppableProgressTracker
            {
                public readonly ManualResetEventSlim Completed = new ManualResetEventSlim();

                public event Action StopRequested = delegate { };

                public bool ShouldStop { get { return false; } }

                public string CurrentStage { get; set; }

                public int TotalWork { get; set; }

                public int WorkProcessed { get; set; }

                public void ReportCompletion()
                {
                    Completed.Set();
                }

                public void Dispose()
                {
                }
            }
        }
    }
}
