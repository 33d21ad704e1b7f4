/*
 * Presents the native session as IKasSession through a SessionAdapter. It also owns the allocator,
 * the black and white lists, two blocklists and four address lists. NativeObjectPointer and
 * GetTracer forward to the session adapter, so both throw ObjectDisposedException once it is
 * disposed. Dispose frees the four address lists first, then the two blocklists, the black and
 * white lists, the session adapter, and finally the allocator.
 */
using System;
using Exchange.Scanning.Antispam.Interfaces;

// Class adapts KasSession native class
// to IKasSession managed interface

internal class KasSessionManagedAdapter : IKasSession
{
    private readonly AllocatorHandle m_allocator;
    private readonly SessionAdapter m_adapterBase;
    private readonly BlackWhiteListsHandle m_blackWhiteLists;
    private readonly BlocklistHandle m_dnsBlacklist;
    private readonly BlocklistHandle m_spamUrlRealtimeBlocklist;
    private readonly ListHandle m_emailBlackList;
    private readonly ListHandle m_emailWhiteList;
    private readonly ListHandle m_ipBlacklist;
    private readonly ListHandle m_ipWhitelist;

    #region IKasSession Members

    /// <summary>
    /// Empty, so calling it has no effect.
    /// </summary>
    public void Initialize()
    {
    }

    #endregion

    #region ISKUnknown Members

    public virtual IntPtr NativeObjectPointer
    {
        get { return m_adapterBase.NativeObjectPointer; }
    }

    #endregion

    #region IPelnelixBase Members

    public unsafe global::Native.ITracer* GetTracer()
    {
        return ((
            EnterprisePelnelixInterop.SessionAdapterBase)
                        this.m_adapterBase).GetTracer();
    }

    #endregion

    #region Dispose

    /// <summary>
    /// Each handle is disposed inside the finally of the one before it, so one failing Dispose does
    /// not stop the rest from being freed. With disposing set to false, nothing is released.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            try
            {
                m_ipWhitelist.Dispose();
            }
            finally
            {
                try
                {
                    m_ipBlacklist.Dispose();
                }
                finally
                {
                    try
                    {
                        m_emailWhiteList.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_emailBlackList.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_spamUrlRealtimeBlocklist.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_dnsBlacklist.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_blackWhiteLists.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            // The session adapter goes after every list handle and
                                            // before the allocator, which is disposed last of all.
                                            m_adapterBase.Dispose();
                                        }
                                        finally
                                        {
                                            m_allocator.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion
}
