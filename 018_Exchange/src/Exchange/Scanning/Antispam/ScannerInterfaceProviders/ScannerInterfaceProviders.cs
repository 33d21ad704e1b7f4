using System;
using Enterprise.Common;
using Scanning.Antispam;

namespace Exchange.Scanning.Antispam.ScannerInterfaceProviders
{
    /// <summary>
    /// Base object provider.
    /// </summary>
    /// <typeparam name="TAntispamScannerInterface">An Antispam scanner interface the source implementation must inherit.</typeparam>
    public abstract class KasScannerInterfaceProviderBase<TAntispamScannerInterface> : IObjectProvider<TAntispamScannerInterface>
    {
        /// <summary>
        /// The scanner provider is shared by every derived provider, so all interfaces resolve to
        /// the same scanner instance.
        /// </summary>
        private readonly IObjectProvider<AntispamScanner> _objectProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="KasScannerInterfaceProviderBase{TAntispamScannerInterface}" /> class.
        /// </summary>
        /// <param name="objectProvider">The object provider.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="objectProvider" /> is <see langword="null" />.</exception>
        protected KasScannerInterfaceProviderBase(IObjectProvider<AntispamScanner> objectProvider)
        {
            AdvancedGuard.CheckValuesNotNull(objectProvider);
            _objectProvider = objectProvider;
        }

        /// <summary>
        /// Gets a instance of Antispam scanner object.
        /// </summary>
        /// <returns>Antispam scanner object</returns>
        protected AntispamScanner GetObjectCore()
        {
            // Each call goes back to the underlying provider, so the interface always follows
            // whatever scanner it returns at that moment.
            return _objectProvider.GetObject();
        }

        /// <summary>
        /// Derived providers narrow the scanner to a single interface; AntispamScanner implements
        /// each one used below.
        /// </summary>
        public abstract TAntispamScannerInterface GetObject();
    }

    /// <summary>
    /// Object provider that provides an instances of <see cref="IAntispamScannerManager" /> type.
    /// </summary>
    public class KasAntispamScannerManagerProvider : KasScannerInterfaceProviderBase<IAntispamScannerManager>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KasAntispamScannerManagerProvider" /> class.
        /// </summary>
        /// <param name="objectProvider">The object provider.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="objectProvider" /> is <see langword="null" />.</exception>
        public KasAntispamScannerManagerProvider(IObjectProvider<AntispamScanner> objectProvider) : base(objectProvider)
        {
        }

        /// <summary>
        /// Provides an instance of <see cref="IAntispamScannerManager" />
        /// </summary>
        /// <returns>
        /// An instance of <see cref="IAntispamScannerManager" />.
        /// </returns>
        public override IAntispamScannerManager GetObject()
        {
            // Hands out the scanner only as its database reload contract.
            return base.GetObjectCore();
        }
    }

    /// <summary>
    /// Object provider that provides an instances of <see cref="IAntispamBinariesVersionProvider" /> type.
    /// </summary>
    public class KasBinariesVersionProvider : KasScannerInterfaceProviderBase<IAntispamBinariesVersionProvider>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KasBinariesVersionProvider" /> class.
        /// </summary>
        /// <param name="objectProvider">The object provider.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="objectProvider" /> is <see langword="null" />.</exception>
        public KasBinariesVersionProvider(IObjectProvider<AntispamScanner> objectProvider) : base(objectProvider)
        {
        }

        /// <summary>
        /// Provides an instance of <see cref="IAntispamBinariesVersionProvider" />
        /// </summary>
        /// <returns>
        /// An instance of <see cref="IAntispamBinariesVersionProvider" />.
        /// </returns>
        public override IAntispamBinariesVersionProvider GetObject()
        {
            // Hands out the scanner only as its engine version contract.
            return base.GetObjectCore();
        }
    }

    /// <summary>
    /// Object provider that provides an instances of <see cref="IAntispamScanner" /> type.
    /// </summary>
    public class KasScannerProvider : KasScannerInterfaceProviderBase<IAntispamScanner>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KasScannerProvider" /> class.
        /// </summary>
        /// <param name="objectProvider">The object provider.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="objectProvider" /> is <see langword="null" />.</exception>
        public KasScannerProvider(IObjectProvider<AntispamScanner> objectProvider) : base(objectProvider)
        {
        }

        /// <summary>
        /// Provides an instance of <see cref="IAntispamScanner" />
        /// </summary>
        /// <returns>
        /// An instance of <see cref="IAntispamScanner" />.
        /// </returns>
        public override IAntispamScanner GetObject()
        {
            // Hands out the scanner only as its message scanning contract.
            return base.GetObjectCore();
        }
    }

    /// <summary>
    /// Object provider that provides an instances of <see cref="IKasSessionPoolResetter" /> type.
    /// </summary>
    public class KasSessionPoolResetterProvider : KasScannerInterfaceProviderBase<IKasSessionPoolResetter>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KasSessionPoolResetterProvider" /> class.
        /// </summary>
        /// <param name="objectProvider">The object provider.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="objectProvider" /> is <see langword="null" />.</exception>
        public KasSessionPoolResetterProvider(IObjectProvider<AntispamScanner> objectProvider) : base(objectProvider)
        {
        }

        /// <summary>
        /// Provides an instance of <see cref="IKasSessionPoolResetter" />
        /// </summary>
        /// <returns>
        /// An instance of <see cref="IKasSessionPoolResetter" />.
        /// </returns>
        public override IKasSessionPoolResetter GetObject()
        {
            // Hands out the scanner only as its session pool reset contract.
            return base.GetObjectCore();
        }
    }
}
