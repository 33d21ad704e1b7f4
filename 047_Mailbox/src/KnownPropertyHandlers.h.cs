#pragma warning disable 1591

/// <summary>
/// MAPI Property type handler required for copying property values back and forth.
/// </summary>
/// <remarks>
/// Property types are listed <see cref="http://msdn.microsoft.com/en-us/library/ee201413.aspx"/>.
/// </remarks>
internal abstract class PropertyTypeHandler
{
    /// <summary>
    /// Converts raw value into object of the type .NET native code could handle seamlessly.
    /// </summary>
    /// <param name="value">
    /// Property value to wrap.
    /// </param>
    /// <returns>
    /// Wrapped value.
    /// </returns>
    public abstract unsafe object Wrap(_PV* value);

    /// <summary>
    /// Copies property value (managed per Scanner API funcion -- must be destroyed with FreeProps).
    /// </summary>
    /// <remarks>
    /// Could throw.
    /// </remarks>
    /// <param name="rawValue">
    /// Value to copy.
    /// </param>
    /// <param name="value">
    /// Pointer to SPropValue structure.
    /// </param>
    /// <param name="support">
    /// Pointer to call back functions from Microsoft Exchange Server.
    /// </param>
    public abstract unsafe void Unwrap(object rawValue, _PV* value, VIRSCAN_SUPPORT_IF2* support);

    /// <summary>
    /// Destroys value allocated by Scanner Interface functions.
    /// </summary>
    /// <param name="value">
    /// Value to destroy.
    /// </param>
    /// <param name="support">
    /// Pointer to call back functions from Microsoft Exchange Server.
    /// </param>
    public virtual unsafe void Destruct(_PV* value, VIRSCAN_SUPPORT_IF2* support)
    {
    }

    /// <summary>
    /// <para>Gets MissingValue -- the value which is returned instead of property reading failure.</para>
    /// </summary>
    /// <returns>
    /// Missing value.
    /// </returns>
    public virtual object MissingValue
    {
        // By default a failed read yields null; string handlers override this with an empty
        // string.
        get 
        {
            return null;
        }
    }
};

internal class KnownPropertyHandlers
{
    private const uint PT_I2 = 2;
    private const uint PT_LONG = 3;
    private const uint PT_R4 = 4;
    private const uint PT_DOUBLE = 5;
    private const uint PT_APPTIME = 7;
    private const uint PT_BOOLEAN = 11;
    private const uint PT_I8 = 20;
    private const uint PT_STRING8 = 30;
    private const uint PT_UNICODE = 31;
    private const uint PT_SYSTIME = 64;
    private const uint PT_CLSID = 72;

    /// <summary>
    /// Fails if the static constructor registered no handlers.
    /// </summary>
    public static void EnsureInitialized()
    {
        if (PropertyTypeToHandlersMap.Count <= 0)
        {
            throw new System.InvalidOperationException("PropertyTypeToHandlersMap->Count > 0");
        }
    }

    /// <summary>
    /// Property types without a registered handler throw, so reading such a property fails instead
    /// of returning a value.
    /// </summary>
    public static PropertyTypeHandler FindTypeHandler(System.UInt32 propertyType)
    {
        PropertyTypeHandler result = null;

        if (!PropertyTypeToHandlersMap.TryGetValue(propertyType, out result))
        {
            throw new System.InvalidOperationException(
                        System.String.Format("Could not find handler for the Property Type {0}.", propertyType));
        }
        else
        {
            return result;
        }
    }

    /// <summary>
    /// Keys are MAPI property type codes, the low 16 bits of a property tag; adding a duplicate key
    /// would throw during type initialization.
    /// </summary>
    static KnownPropertyHandlers()
    {
        PropertyTypeToHandlersMap = new System.Collections.Generic.Dictionary<System.UInt32, PropertyTypeHandler>();

        PropertyTypeToHandlersMap.Add(PT_I2, new PropertyHandlers.ShortHandler());
        PropertyTypeToHandlersMap.Add(PT_LONG, new PropertyHandlers.LongHandler());
        PropertyTypeToHandlersMap.Add(PT_I8, new PropertyHandlers.PtLongLongHandler());
        PropertyTypeToHandlersMap.Add(PT_R4, new PropertyHandlers.FloatHandler());
        PropertyTypeToHandlersMap.Add(PT_DOUBLE, new PropertyHandlers.DoubleHandler());
        PropertyTypeToHandlersMap.Add(PT_BOOLEAN, new PropertyHandlers.PtBooleanHandler());
        PropertyTypeToHandlersMap.Add(PT_APPTIME, new PropertyHandlers.PtAppTimeHandler());
        PropertyTypeToHandlersMap.Add(PT_SYSTIME, new PropertyHandlers.PtSysTimeHandler());
        PropertyTypeToHandlersMap.Add(PT_STRING8, new PropertyHandlers.String8Handler());
        PropertyTypeToHandlersMap.Add(PT_UNICODE, new PropertyHandlers.UnicodeStringHandler());
        PropertyTypeToHandlersMap.Add(PT_CLSID, new PropertyHandlers.PtClsidHandler());
    }

    private static System.Collections.Generic.Dictionary<System.UInt32, PropertyTypeHandler> PropertyTypeToHandlersMap;
};

#pragma warning restore 1591
