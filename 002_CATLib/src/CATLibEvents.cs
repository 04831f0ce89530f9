namespace CATLib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET view of the event source _DCATEvents. The runtime creates the
    /// _DCATEvents_EventProvider named here for the COM object and routes add and remove of each
    /// event to it.
    /// </summary>
    [ComEventInterface(typeof(_DCATEvents), typeof(_DCATEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DCATEvents_Event
    {
        event _DCATEvents_DataEventEventHandler DataEvent;
        event _DCATEvents_DirectIOEventEventHandler DirectIOEvent;
        event _DCATEvents_ErrorEventEventHandler ErrorEvent;
    }

    /// <summary>
    /// The coclass interface: the methods of _DCAT and the events of _DCATEvents, created as a
    /// CATClass.
    /// </summary>
    [ComImport]
    [Guid("2B8A285D-B8F4-43C7-9FEE-50C46CD61592")]
    [CoClass(typeof(CATClass))]
    public interface CAT : _DCAT, _DCATEvents_Event
    {
    }

    internal sealed partial class _DCATEvents_EventProvider
    {
        #region _DCATEvents_Event Members

        event _DCATEvents_DataEventEventHandler _DCATEvents_Event.DataEvent
        {
            add { add_DataEvent(value); }
            remove { remove_DataEvent(value); }
        }

        event _DCATEvents_DirectIOEventEventHandler _DCATEvents_Event.DirectIOEvent
        {
            add { add_DirectIOEvent(value); }
            remove { remove_DirectIOEvent(value); }
        }

        event _DCATEvents_ErrorEventEventHandler _DCATEvents_Event.ErrorEvent
        {
            add { add_ErrorEvent(value); }
            remove { remove_ErrorEvent(value); }
        }
        #endregion

        /// <summary>
        /// Reached from Dispose by reflection, or run by the collector. Under the same lock as the
        /// add_ and remove_ methods, every sink still listed is unadvised and the connection point
        /// is released. It never throws: an exception on the finalizer thread ends the process.
        /// </summary>
        ~_DCATEvents_EventProvider()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_DCATEvents_SinkHelper EventSink in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
