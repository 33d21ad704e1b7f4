/*
 * Provides concrete property-type converters registered in KnownPropertyHandlers. Each Wrap reads
 * the start of the native value union as one fixed-width type and boxes it, and each Unwrap shown
 * writes a managed value back into that location. Every Unwrap shown rejects a null rawValue with
 * InvalidOperationException, and none of them uses the support pointer. The two string handlers
 * replace the base MissingValue of null with an empty string.
 */
#pragma warning disable 1591

using msclr;

using Mailbox.Scanner;

namespace PropertyHandlers
{
    /// <summary>
    /// <para>Converter of 64-bit integer.</para>
    /// </summary>
    internal class PtLongLongHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            // Reads the first 8 bytes of the union as a signed 64-bit integer.
            return ((*((System.Int64*)(value))));
        }

        /// <summary>
        /// Convert.ToInt64 accepts any convertible value, so a boxed int 5 or the string "5" both
        /// store 5L; a value outside Int64 range throws OverflowException.
        /// </summary>
        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            (*((System.Int64*)(value))) = System.Convert.ToInt64(rawValue);
        }
    };


    /// <summary>
    /// Converter of boolean.
    /// </summary>
    internal class PtBooleanHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            System.Int32 result;

            // Only 16 bits are read, and any non-zero pattern, such as 0x0100, becomes true.
            if (((*((System.UInt16*)(value))) == 0))
            {
                result = (0);
            }
            else
            {
                result = (1);
            }

            return (System.Boolean)(result != 0);
        }

        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            System.Int32 flag;
            
            // The unboxing cast requires a boxed bool, and any other type throws
            // InvalidCastException; true is stored as 1 and false as 0 in a 16-bit slot.
            if ((System.Boolean)(rawValue))
            {
                (flag) = 1;
            }
            else
            {
                (flag) = 0;
            }

            (*((System.Int16*)(value))) = ((System.Int16)(flag)); // short
        }
    };

    internal class ShortHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            return ((*((System.Int16*)(value))));
        }

        /// <summary>
        /// Unboxing needs an exact boxed short: a boxed int 5 throws InvalidCastException, unlike
        /// PtLongLongHandler, which converts.
        /// </summary>
        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            (*((System.Int16*)(value))) = ((System.Int16)(rawValue));
        }
    };

    internal class LongHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            return ((*((System.Int32*)(value))));
        }

        /// <summary>
        /// The same exact-type rule applies here: only a boxed Int32 is accepted, so a boxed short
        /// or long throws.
        /// </summary>
        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            (*((System.Int32*)(value))) = ((System.Int32)(rawValue));
        }
    };

    internal class FloatHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            return ((*((System.Single*)(value))));
        }

        /// <summary>
        /// Only a boxed float unboxes here; a boxed double throws InvalidCastException.
        /// </summary>
        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            (*((System.Single*)(value))) = ((System.Single)(rawValue));
        }
    };

    internal class DoubleHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            return ((*((System.Double*)(value))));
        }

        public override unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support)
        {
            if ((rawValue == null))
            {
                throw new System.InvalidOperationException("(rawValue) != nullptr");
            }

            (*((System.Double*)(value))) = ((System.Double)(rawValue));
        }
    };

    /// <summary>
    /// Converter for application time (OLE Automation date).
    /// </summary>
    internal partial class PtAppTimeHandler : PropertyTypeHandler
    {
        public override unsafe object Wrap(_PV* value)
        {
            // The double is an OLE Automation date: whole days from a fixed base plus a fraction
            // for the time of day, so 1.5 is noon on the day after 1.0. FromOADate throws
            // ArgumentException for out-of-range values.
            return System.DateTime.FromOADate(*((double*)(value)));
        }
    };

    internal partial class String8Handler : PropertyTypeHandler
    {
        public override object MissingValue
        {
            get
            {
                // Callers falling back to MissingValue get a non-null empty string, not the base
                // class's null.
                return System.String.Empty;
            }
        }
    };

    internal partial class UnicodeStringHandler : PropertyTypeHandler
    {
        public override object MissingValue
        {
            get
            {
                return System.String.Empty;
            }
        }
    };
}

#pragma warning restore 1591
