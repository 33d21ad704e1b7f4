/*
 * Holds managed wrappers around native scanning state. AntivirusScannerHandle owns one scanner
 * object and disposes it unless ownership is taken back with release. ScannedItem presents a host
 * context pointer and support pointer as a managed scanned item and serves its property and stream
 * views itself. Each property read builds a SmartSPropValue, which picks a type handler from the
 * tag's low 16 bits, fetches the native value, reports PT_ERROR results, and is disposed right
 * after conversion; tags read as errors accumulate in ErroneousProperties.
 */
#pragma warning disable 1591

namespace msclr
{
    /// <summary>
    /// Ownership wrapper: the holder disposes the scanner either through Dispose here or, after
    /// release, on its own.
    /// </summary>
    internal class AntivirusScannerHandle : System.IDisposable
    {
        private Mailbox.Scanner.IAntivirusScanner m_handle;

        public AntivirusScannerHandle(Mailbox.Scanner.IAntivirusScanner _ptr)
        {
            m_handle = _ptr;
        }

        /// <summary>
        /// Returns the scanner without giving up ownership; it is still disposed along with this
        /// handle.
        /// </summary>
        public Mailbox.Scanner.IAntivirusScanner GetHandle()
        {
            return (m_handle);
        }

        /// <summary>
        /// Returns true only when no scanner is held, including after release has cleared the
        /// field.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool op_LogicalNot()
        {
            System.Int32 result;

            if ((object)(m_handle) == null)
            {
                (result) = 0;
            }
            else
            {
                (result) = 1;
            }

            return result == 0;
        }

        /// <summary>
        /// Gives up ownership: the field is cleared after the value is taken, so a later Dispose
        /// finds null and leaves the returned scanner alone.
        /// </summary>
        public Mailbox.Scanner.IAntivirusScanner release()
        {
            Mailbox.Scanner.IAntivirusScanner result = (m_handle);
            m_handle = (null);

            return result;
        }

        /// <summary>
        /// Disposes the held scanner but leaves m_handle set, so GetHandle still returns the
        /// disposed object afterwards.
        /// </summary>
        private void DestroyHandle()
        {
            System.IDisposable disposable;

            if ((object)(m_handle) != null)
            {
                disposable = (m_handle);
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// The inverse of op_LogicalNot: true while a scanner is held.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        private bool valid()
        {
            System.Int32 result;

            if ((object)(m_handle) == null)
            {
                (result) = 0;
            }
            else
            {
                (result) = 1;
            }

            return result != 0;
        }

        /// <summary>
        /// Following the usual dispose pattern, only the explicit path touches the scanner; with
        /// false, nothing happens.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool explicitly)
        {
            if (explicitly)
            {
                System.IDisposable disposable;

                if ((object)(m_handle) != null)
                {
                    disposable = (m_handle);
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    };

    /// <summary>
    /// The two fields differ only in being non-null versus null; nothing in this struct depends on
    /// the string's content.
    /// </summary>
    internal struct _detail_class
    {
        public struct dummy_struct
        {
            public static readonly System.String dummy_string = "";
        }

        public static System.String _safe_true = dummy_struct.dummy_string;

        public static System.String _safe_false = null;
    }
}

namespace Mailbox
{
    namespace Antivirus
    {
        /// <summary>
        /// <para>Directly exposes Virscan context data both to managed and unmanaged worlds.</para>
        /// </summary>
        public partial class ScannedItem : Mailbox.Scanner.IScannedItem, Mailbox.Scanner.IScannedItemProperties, Mailbox.Scanner.IScannedItemStream
        {
            /// <summary>
            /// Raw host pointers stored, not owned: this class never frees them, so their lifetime
            /// is up to the caller.
            /// </summary>
            private unsafe VIRSCAN_CONTEXT_IF* context_;
            private unsafe VIRSCAN_SUPPORT_IF2* support_;
            /// <summary>
            /// A set, so a tag that fails repeatedly is recorded once; within this class, entries
            /// are only ever added.
            /// </summary>
            private readonly System.Collections.Generic.HashSet<Mailbox.Scanner.PropertyTag> erroneousProperties_;

            /// <summary>
            /// Initialization.
            /// </summary>
            /// <param name="context">
            /// Context pointer.
            /// </param>
            /// <param name="support">
            /// Support pointer.
            /// </param>
            public unsafe ScannedItem(VIRSCAN_CONTEXT_IF* context, VIRSCAN_SUPPORT_IF2* support)
            {
                context_ = context;
                support_ = support;

                erroneousProperties_ = new System.Collections.Generic.HashSet<Mailbox.Scanner.PropertyTag>();
            }

            /// <inheritdoc />
            public virtual Mailbox.Scanner.IScannedItemProperties Properties
            {
                // The item implements both views itself, so the item, Properties and Stream are
                // one object sharing the same pointers and error set.
                get { return this; }
            }

            /// <inheritdoc />
            public virtual Mailbox.Scanner.IScannedItemStream Stream
            {
                get { return this; }
            }

            /// <inheritdoc />
            public virtual System.Collections.Generic.ICollection<Mailbox.Scanner.PropertyTag> ErroneousProperties
            {
                get { return erroneousProperties_; }
            }

            /// <inheritdoc />
            public virtual System.Object this[Mailbox.Scanner.PropertyTag propertyTag]
            {
                // There is no caching: every read goes back to the native context through a new
                // SmartSPropValue.
                get
                {
                    return GetPropertyValue(propertyTag);
                }

                set
                {
                    SetPropertyValue(propertyTag, value);
                }
            }

            private unsafe System.Object GetPropertyValue(Mailbox.Scanner.PropertyTag propertyTag)
            {
                
                b.SmartSPropValue propertyValue = null;

                try
                {
                    // If the constructor throws, for instance for a tag whose type has no handler,
                    // propertyValue stays null, nothing is disposed and the exception reaches the
                    // caller. Example: tag 0x1234001F has type 31 and selects
                    // UnicodeStringHandler.
                    propertyValue = new b.SmartSPropValue((System.UInt32) propertyTag, context_, support_);

                    // An erroneous value is still converted and returned; the tag is only noted
                    // for callers that check ErroneousProperties.
                    if (propertyValue.Erroneous)
                    {
                        erroneousProperties_.Add(propertyTag);
                    }

                    return propertyValue.ToObject();
                }
                finally
                {
                    // Runs even when ToObject throws, so disposal happens on every path once
                    // construction has succeeded.
                    if (propertyValue != null)
                    {
                        ((System.IDisposable)propertyValue).Dispose();
                    }
                }
            }
        };
    }
}

namespace b
{
    /// <summary>
    /// <para>SPropValue with additional properties -- support interface and value destruction policy.
    /// Replaces AutoSPropValue.</para>
    /// </summary>
    internal partial class SmartSPropValue : System.IDisposable
    {
        /// <summary>
        /// The type code for an error value, compared against the low 16 bits of the fetched tag.
        /// </summary>
        private const System.UInt32 PT_ERROR = 10;

        private unsafe VIRSCAN_SUPPORT_IF2* support_;
        private PropertyTypeHandler handler_;
        private unsafe _SPropValue* value_;
        private SmartSPropValue.DestructionPolicy destructionPolicy_;

        /// <summary>
        /// Initializes SmartSPropValue.
        /// </summary>
        public unsafe SmartSPropValue(System.UInt32 propertyTag, VIRSCAN_CONTEXT_IF* context, VIRSCAN_SUPPORT_IF2* support)
        {
            support_ = support;
            // The handler is looked up before the value is fetched, so an unknown type throws
            // before GetPropertyValue runs.
            handler_ = KnownPropertyHandlers.FindTypeHandler(GetPropertyType(propertyTag));
            value_ = GetPropertyValue(propertyTag, context);
            // Every instance starts with CallSupportIfFreeProps; this constructor never selects
            // CallHandlerDestruct.
            destructionPolicy_ = SmartSPropValue.DestructionPolicy.CallSupportIfFreeProps;

            if (handler_ == null)
            {
                throw new System.InvalidOperationException("handler_ != nullptr");
            }
        }

        /// <summary>
        /// Gets a value indicating whether property has value of PT_ERROR type (that is -- is erroneous).
        /// </summary>
        public unsafe System.Boolean Erroneous
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                System.Int32 result;

                _SPropValue* value = value_;

                // Takes the low 16 bits of the tag stored at the start of the value. A null value
                // counts as erroneous; tag 0x1234000A gives type 10 and is erroneous, while
                // 0x1234001F gives 31 and is not.
                if (value != null && (System.UInt16)((*((System.UInt32*)(value)))) != PT_ERROR)
                {
                    (result) = 0;
                }
                else
                {
                    (result) = 1;
                }

                return result != 0;
            }
        }

        /// <summary>
        /// Converts to interop structure.
        /// </summary>
        public unsafe _SPropValue* ToSPropValue()
        {
            // The returned pointer stays owned by this object and should be used only before
            // Dispose.
            _SPropValue* result = (value_);
            if ((result) == null)
            {
                throw new System.InvalidOperationException("value_ != 0");
            }

            return result;
        }

        /// <summary>
        /// <para>Gets property type from property tag.</para>
        /// </summary>
        /// <param name="propertyTag">
        /// <para>Property tag to parse.</para>
        /// </param>
        private static System.UInt32 GetPropertyType(System.UInt32 propertyTag)
        {
            // Example: 0x1234001F & 0xFFFF = 0x1F = 31; the upper 16 bits are dropped.
            return propertyTag & 0xFFFF;
        }

        /// <inheritdoc />
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool explicitly)
        {
            // Only explicit disposal calls cv(); the false path does nothing.
            if (explicitly)
            {
                cv();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Instructs how to copy buffer into native structure.
        /// </summary>
        private enum DestructionPolicy
        {
            CallSupportIfFreeProps = 0,
            CallHandlerDestruct = 1
        };
    }
}

#pragma warning restore 1591
