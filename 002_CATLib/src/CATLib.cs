namespace CATLib
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    ///The _DCATEvents_SinkHelper class implements the event sink for a class when advising a connection point. </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DCATEvents_SinkHelper : _DCATEvents
    {
        /// <summary>
        /// This holds the Advise cookie of this sink. It stays 0 until Advise returns, and it is
        /// passed back to Unadvise on removal.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each sink is created for one subscription, so at most one of these three delegates is
        /// set. The other two stay null and their events are ignored by this sink.
        /// </summary>
        public _DCATEvents_DataEventEventHandler m_DataEventDelegate;
        public _DCATEvents_DirectIOEventEventHandler m_DirectIOEventDelegate;
        public _DCATEvents_ErrorEventEventHandler m_ErrorEventDelegate;

        /// <summary>
        /// The constructor is internal, so sinks are created only by the event provider. They start
        /// with no cookie and no handlers.
        /// </summary>
        internal _DCATEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_DataEventDelegate = null;
            m_DirectIOEventDelegate = null;
            m_ErrorEventDelegate = null;
        }

        #region _DCATEvents Members

        ///<summary>
        ///Forwards the data event to the stored delegate.</summary>
        ///<param name="Status">The Status that was delegated.</param>
        public void DataEvent(int Status)
        {
            // When no data handler is attached to this sink, the event is dropped without error.
            if (m_DataEventDelegate != null)
                m_DataEventDelegate(Status);
        }

        ///<summary>
        ///Forwards the DirectIO event to the stored delegate.</summary>
        ///<param name="eventNumber">The EventNumber.</param>
        ///<param name="data">The Data.</param>
        ///<param name="dataString">The DataString.</param>
        public void DirectIOEvent(int eventNumber, ref int data, ref string dataString)
        {
            // data and dataString are passed by reference, so changes the handler makes to them
            // are handed back to the COM caller.
            if( m_DirectIOEventDelegate != null)
                m_DirectIOEventDelegate(eventNumber, ref data, ref dataString);
        }
        #endregion

        #region _DCATEvents Members

        ///<summary>
        ///Forwards the error event to the stored delegate.</summary>
        ///<param name="ResultCode">The ResultCode.</param>
        ///<param name="ResultCodeExtended">The ResultCodeExtended.</param>
        ///<param name="ErrorLocus">The ErrorLocus.</param>
        ///<param name="pErrorResponse">The pErrorResponse.</param>
        public void ErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            // pErrorResponse is passed by reference, so the handler can set the response value
            // that goes back to the COM caller.
            if (m_ErrorEventDelegate != null)
                m_ErrorEventDelegate(ResultCode, ResultCodeExtended, ErrorLocus, ref pErrorResponse);
        }
        #endregion
    }

    internal sealed partial class _DCATEvents_EventProvider : _DCATEvents_Event, IDisposable
    {
        // The connection point container for the connectable object.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // Stores the connections to the connection points.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        // Stores the delegates that will be invoked for a subscribed sink.
        private ArrayList m_aEventSinkHelpers;

        // Constructor.
        public _DCATEvents_EventProvider(object ConnectionPointContainer)
        {
            // The cast fails at construction if the object is not a connection point container. No
            // connection point is looked up until the first handler is added.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ConnectionPointContainer;
        }

        /// <summary>
        /// Init is called lazily from each add_ method, under the same lock, and only while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {

            // Find the connection point for this source interface.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;

            // This identifier selects the source interface in the connectable object. It must
            // match the event interface the COM class fires through, or FindConnectionPoint fails
            // and no sink can be advised.
            Guid EventsInterfaceID = typeof(_DCATEvents).GUID;

            // The connection point is looked up on the first subscription only. Init runs again
            // after the last sink is removed, because that removal sets m_ConnectionPoint to null.
            m_ConnectionPointContainer.FindConnectionPoint(ref EventsInterfaceID, out tmpConnectionPoint);

            m_ConnectionPoint = tmpConnectionPoint;

            // The list is created here and nowhere else. While it is null, every remove_ method
            // returns at once without doing anything.
            // Allocate an array list for the helper classes that implement
            // the sink interface and wrap the delegates.
            m_aEventSinkHelpers = new ArrayList();
        }




        #region _DCATEvents_Event Members

        public void add_DataEvent(_DCATEvents_DataEventEventHandler Handler)
        {
            // The check-then-Init step and the list update happen inside one lock. Without it, two
            // concurrent subscribers could both run Init and one of the list allocations would be
            // lost.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();

                // Instantiate the new helper class.
                _DCATEvents_SinkHelper EventSink = new _DCATEvents_SinkHelper();

                // Create a connection between the sink object and the connection point.
                int Cookie;
                // Each handler gets its own sink and its own Advise cookie, even when the same
                // delegate is added twice. Adding one handler twice therefore means it is invoked
                // twice per event, and it takes two removes to undo.
                m_ConnectionPoint.Advise(EventSink, out Cookie);
                // The cookie is the only handle Unadvise accepts, so it is stored on the sink that
                // it belongs to.
                EventSink.m_dwCookie = Cookie;

                // Store the delegate to the event interface func.
                EventSink.m_DataEventDelegate = Handler;

                // Add the sink helper to the list of event sink helpers.
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_DataEvent(_DCATEvents_DataEventEventHandler Handler)
        {
            lock (this)
            {
                // A remove before any add, or after the last sink has gone, finds a null list and
                // returns without error.
                if (m_aEventSinkHelpers == null)
                    return;

                // Search the sink helper list to find out if the handler is managed by
                // one of the helper classes.
                int aEventSinkCount = m_aEventSinkHelpers.Count;
                // The count is taken before the loop, and the loop breaks right after RemoveAt.
                // Because of that break, the shrinking list is never indexed past its end.
                for (int i = 0; i < aEventSinkCount; i++)
                {
                    _DCATEvents_SinkHelper EventSink = (_DCATEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only the first sink whose data delegate equals Handler is removed. Sinks
                    // created for other event kinds leave this delegate null and are skipped.
                    if (((EventSink.m_DataEventDelegate != null) && (EventSink.m_DataEventDelegate.Equals(Handler))))
                    {
                        // Remove the sink helper from the m_aEventSinkHelpers array list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from the source.
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If we don't have any more event interface then clean-up
                        // (this is done to force STA cookies to get cleaned-up, since Com+
                        //  occasionally bites us and doesn't clean them up right)
                        if (aEventSinkCount == 1)
                        {
                            // A count of 1 means the sink just removed was the last one. The
                            // connection point is then released and both fields are cleared, so
                            // the next add_ starts over through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        // Stopping at the first match keeps one remove paired with one add.
                        break;
                    }
                }
            }
        }

        public void add_DirectIOEvent(_DCATEvents_DirectIOEventEventHandler Handler)
        {
            lock (this)
            {
                // The DirectIO subscription follows the same lazy Init rule as add_DataEvent.
                if (m_ConnectionPoint == null)
                    Init();

                // Instantiate the new helper class.
                _DCATEvents_SinkHelper EventSink = new _DCATEvents_SinkHelper();

                // Create a connection between the sink object and the connection point.
                int Cookie;
                // A separate sink and cookie are created per handler, so duplicates are invoked
                // once per registration.
                m_ConnectionPoint.Advise(EventSink, out Cookie);
                EventSink.m_dwCookie = Cookie;

                // Store the delegate to the event interface func.
                EventSink.m_DirectIOEventDelegate = Handler;

                // Add the sink helper to the list of event sink helpers.
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_DirectIOEvent(_DCATEvents_DirectIOEventEventHandler Handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                // Search the sink helper list to find out if the handler is managed by
                // one of the helper classes.
                int aEventSinkCount = m_aEventSinkHelpers.Count;
                // The count is captured before the loop, and the break after removal keeps the
                // index in range.
                for (int i = 0; i < aEventSinkCount; i++)
                {
                    _DCATEvents_SinkHelper EventSink = (_DCATEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Only sinks that carry a DirectIO delegate can match here.
                    if (((EventSink.m_DirectIOEventDelegate != null) && (EventSink.m_DirectIOEventDelegate.Equals(Handler))))
                    {
                        // Remove the sink helper from the m_aEventSinkHelpers array list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from the source.
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If we don't have any more event interface then clean-up
                        // (this is done to force STA cookies to get cleaned-up, since Com+
                        //  occasionally bites us and doesn't clean them up right)
                        if (aEventSinkCount == 1)
                        {
                            // The last sink is gone, so the connection point is released and the
                            // fields are reset to their uninitialised state.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }

        public void add_ErrorEvent(_DCATEvents_ErrorEventEventHandler Handler)
        {
            lock (this)
            {
                // The error subscription follows the same lazy Init rule as the other add_
                // methods.
                if (m_ConnectionPoint == null)
                    Init();

                // Instantiate the new helper class.
                _DCATEvents_SinkHelper EventSink = new _DCATEvents_SinkHelper();

                // Create a connection between the sink object and the connection point.
                int Cookie;
                // The cookie from Advise is kept so that remove_ErrorEvent can Unadvise this exact
                // sink.
                m_ConnectionPoint.Advise(EventSink, out Cookie);
                EventSink.m_dwCookie = Cookie;

                // Store the delegate to the event interface func.
                EventSink.m_ErrorEventDelegate = Handler;

                // Add the sink helper to the list of event sink helpers.
                m_aEventSinkHelpers.Add(EventSink);
            }
        }

        public void remove_ErrorEvent(_DCATEvents_ErrorEventEventHandler Handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                    return;

                // Search the sink helper list to find out if the handler is managed by
                // one of the helper classes.
                int aEventSinkCount = m_aEventSinkHelpers.Count;
                // The count is captured before the loop, and the break after removal keeps the
                // index in range.
                for (int i = 0; i < aEventSinkCount; i++)
                {
                    _DCATEvents_SinkHelper EventSink = (_DCATEvents_SinkHelper)m_aEventSinkHelpers[i];
                    
                    // Only sinks that carry an error delegate can match here; the first equal one
                    // is removed.
                    if (((EventSink.m_ErrorEventDelegate != null) && (EventSink.m_ErrorEventDelegate.Equals(Handler))))
                    {
                        // Remove the sink helper from the m_aEventSinkHelpers array list.
                        m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise from the source.
                        m_ConnectionPoint.Unadvise(EventSink.m_dwCookie);

                        // If we don't have any more event interface then clean-up
                        // (this is done to force STA cookies to get cleaned-up, since Com+
                        //  occasionally bites us and doesn't clean them up right)
                        if (aEventSinkCount == 1)
                        {
                            // The last sink is gone, so the connection point is released and the
                            // fields are reset to their uninitialised state.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }

                        break;
                    }
                }
            }
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Finalize is protected and C# cannot call it by name, so it is reached through
            // reflection. SuppressFinalize comes after it so the collector does not run the same
            // cleanup a second time.
            GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    /// <summary>
    /// The DispId on each member here must equal the one on the same member of _DCAT. Calls are
    /// dispatched by that id, so changing either side alone routes a call to the wrong method.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.Guid("23DF002F-B58B-4CF8-8CC2-1B1E479928DD")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("CATLib._DCATEvents\0\0")]

    public class CATClass : CATLib._DCAT, CATLib.CAT, CATLib._DCATEvents_Event
    {
        /// <summary>
        /// PreserveSig keeps the COM result as the returned int instead of turning failures into
        /// exceptions. Callers must check for a nonzero value themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(60)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In] string DeviceName);
        [System.Runtime.InteropServices.DispId(61)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Close();
        /// <summary>
        /// The timeout is passed to the device unchanged. This code applies no limits to it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ClaimDevice([In] int lTimeout);
        [System.Runtime.InteropServices.DispId(63)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ReleaseDevice();
        [System.Runtime.InteropServices.DispId(64)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CheckHealth([In] int Level);
        [System.Runtime.InteropServices.DispId(65)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ClearOutput();
        [System.Runtime.InteropServices.DispId(66)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CompareFirmwareVersion([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In] string FirmWareFileName, [In][Out] ref int result);
        /// <summary>
        /// pData and pString are both in and out, so the device can replace the caller's values
        /// when the call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int DirectIO([In] int Command, [In][Out] ref int pData, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string pString);
        [System.Runtime.InteropServices.DispId(68)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ResetStatistics([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In] string StatisticsBuffer);
        /// <summary>
        /// The statistics buffer is in and out. The caller passes a string in, and the reference
        /// holds the device's string after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(69)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int RetrieveStatistics([In][Out][MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);
        [System.Runtime.InteropServices.DispId(70)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int UpdateFirmware([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In] string FirmWareFileName);
        [System.Runtime.InteropServices.DispId(71)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int UpdateStatistics([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In] string StatisticsBuffer);
        [System.Runtime.InteropServices.DispId(72)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AccessDailyLog([In] int SequenceNumber, [In] int lType, [In] int lTimeout);
        /// <summary>
        /// Currency marshalling turns a decimal into a 64-bit integer scaled by 10,000, so only
        /// four decimal places travel. For example, 12.34 crosses as 123400. A value outside the
        /// currency range fails while marshalling and never reaches the terminal.
        /// </summary>
        [System.Runtime.InteropServices.DispId(73)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizeCompletion([In] int SequenceNumber, [In, MarshalAs(UnmanagedType.Currency)] decimal Amount, [In, MarshalAs(UnmanagedType.Currency)] decimal TaxOthers, [In] int Timeout);
        /// <summary>
        /// These parameters carry no In attribute here, unlike the matching ones on _DCAT. They
        /// marshal in the same direction all the same, because they are not passed by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(74)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizePreSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency)] decimal Amount, [MarshalAs(UnmanagedType.Currency)] decimal TaxOthers, int Timeout);
        [System.Runtime.InteropServices.DispId(75)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizeRefund(int SequenceNumber, [MarshalAs(UnmanagedType.Currency)] decimal Amount, [MarshalAs(UnmanagedType.Currency)] decimal TaxOthers, int Timeout);
        [System.Runtime.InteropServices.DispId(76)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizeSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency)] decimal Amount, [MarshalAs(UnmanagedType.Currency)] decimal TaxOthers, int Timeout);
        /// <summary>
        /// Amount and TaxOthers follow the same four-decimal currency rule as AuthorizeCompletion.
        /// </summary>
        [System.Runtime.InteropServices.DispId(77)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizeVoid(int SequenceNumber, [MarshalAs(UnmanagedType.Currency)] decimal Amount, [MarshalAs(UnmanagedType.Currency)] decimal TaxOthers, int Timeout);
        [System.Runtime.InteropServices.DispId(78)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int AuthorizeVoidPreSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency)] decimal Amount, [MarshalAs(UnmanagedType.Currency)] decimal TacOthers, int Timeout);
        /// <summary>
        /// CashDeposit takes a single currency amount and has no tax argument.
        /// </summary>
        [System.Runtime.InteropServices.DispId(79)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CashDeposit([In] int SequenceNumber, [In, MarshalAs(UnmanagedType.Currency)] decimal Amount, [In] int Timeout);
        [System.Runtime.InteropServices.DispId(80)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int CheckCard(int SequenceNumber, int Timeout);
        [System.Runtime.InteropServices.DispId(81)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int LockTerminal();
        [System.Runtime.InteropServices.DispId(82)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int UnlockTerminal();
        [System.Runtime.InteropServices.DispId(83)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SOData([In] int Status);
        /// <summary>
        /// SODirectIO returns void, so its outcome reaches the caller only through the by-reference
        /// pData and pString.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SODirectIO([In] int EventNumber, [In][Out] ref int pData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr), In][Out] ref string pString);
        /// <summary>
        /// pErrorResponse is in and out, matching the ErrorEvent sink, so a response value can be
        /// passed through.
        /// </summary>
        [System.Runtime.InteropServices.DispId(85)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In][Out] ref int pErrorResponse);
        /// <summary>
        /// Freeze is an int rather than a bool because the dispatch interface declares it that way.
        /// Its accepted values are set by the device, not by this wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispId(86)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int COFreezeEvents([In] int Freeze);
        /// <summary>
        /// The events of the source interface _DCATEvents. Like the methods above, they are
        /// implemented by the runtime, which hands them to _DCATEvents_EventProvider.
        /// </summary>
        public virtual extern event CATLib._DCATEvents_DataEventEventHandler DataEvent;
        public virtual extern event CATLib._DCATEvents_DirectIOEventEventHandler DirectIOEvent;
        public virtual extern event CATLib._DCATEvents_ErrorEventEventHandler ErrorEvent;
    }


    ///<summary>
    ///Event handler delegate for _DCATEvents_DataEventEvent.</summary>
    ///<param name="Status">The input Status.</param>
    [ComVisible(false)]
    public delegate void _DCATEvents_DataEventEventHandler(int Status);

    ///<summary>
    ///Event handler delegate for _DCATEvents_DirectIOEventEvent.</summary>
    ///<param name="eventNumber">The EventNumber.</param>
    ///<param name="data">The Data.</param>
    ///<param name="dataString">The DataString.</param>
    [ComVisible(false)]
    public delegate void _DCATEvents_DirectIOEventEventHandler(int eventNumber, ref int data, ref string dataString);

    ///<summary>Event handler delegate for _DCATEvents_ErrorEventEvent.</summary>
    ///<param name="ResultCode">The ResultCode.</param>
    ///<param name="ResultCodeExtended">The ResultCodeExtended.</param>
    ///<param name="ErrorLocus">The ErrorLocus.</param>
    ///<param name="pErrorResponse">The pErrorResponse.</param>
    [ComVisible(false)]
    public delegate void _DCATEvents_ErrorEventEventHandler(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);



    /// <summary>
    /// Defines the interface for customer use with the Application Programming Interface (API).
    /// </summary>
    [ComImport]
    [Guid("2B8A285D-B8F4-43C7-9FEE-50C46CD61592")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface _DCAT
    {

        ///<summary>Instructs the device to use the driver.</summary>
        ///<returns>Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="DeviceName">The name of the device.</param>
        [DispId(60)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Open([MarshalAs(UnmanagedType.BStr), In] string DeviceName);

        ///<summary>Instructs the device to stop using the driver.</summary>
        ///<returns>Returns zero if successful, otherwise it returns one of the error codes.</returns>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Close();

        ///<summary>Reserves the control of the device for this class and prohibits others from controlling the device for the time specified in the Timeout.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="lTimeout">The Timeout.</param>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ClaimDevice([In] int lTimeout);

        ///<summary>Releases exclusive control of the device.</summary>
        ///<returns>Returns zero if successful, otherwise it returns one of the error codes.</returns>
        [DispId(63)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ReleaseDevice();

        ///<summary>Checks the health level if it is higher than or equal to the Level specified.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="Level">The health check level.</param>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CheckHealth([In] int Level);

        ///<summary>Clears the Output information.</summary>
        ///<returns>Returns zero if successful, otherwise it returns one of the error codes.</returns>
        [DispId(65)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ClearOutput();

        ///<summary>Compares the firmware version running in the device with the firmware specified.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="FirmWareFileName">FirmWareFileName.</param>
        ///<param name="result">The result.</param>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CompareFirmwareVersion([MarshalAs(UnmanagedType.BStr), In] string FirmWareFileName, [In, Out] ref int result);

        ///<summary>Performs the DirectIO.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="Command">The Command.</param>
        ///<param name="pData">The pData.</param>
        ///<param name="pString">The pString.</param>
        [DispId(67)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        ///<summary>Resets the statistics.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="StatisticsBuffer">The StatisticsBuffer.</param>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ResetStatistics([MarshalAs(UnmanagedType.BStr), In] string StatisticsBuffer);

        ///<summary>Retrieves the statistics from the device.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="pStatisticsBuffer">The pStatisticsBuffer.</param>
        [DispId(69)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);

        ///<summary>Updates the firmware.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="FirmWareFileName">FirmWareFileName.</param>
        [DispId(70)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int UpdateFirmware([MarshalAs(UnmanagedType.BStr), In] string FirmWareFileName);

        ///<summary>Updates the statistics.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="StatisticsBuffer">StatisticsBuffer.</param>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int UpdateStatistics([MarshalAs(UnmanagedType.BStr), In] string StatisticsBuffer);

        ///<summary>Accesses the daily log.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="lType">The LType.</param>
        ///<param name="lTimeout">The LTimeout.</param>
        [DispId(72)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AccessDailyLog([In] int SequenceNumber, [In] int lType, [In] int lTimeout);

        ///<summary>Authorizes an account completion.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TaxOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(73)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizeCompletion([In] int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TaxOthers, [In] int Timeout);

        ///<summary>Authorizes an account presales.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TaxOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(74)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizePreSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TaxOthers, int Timeout);

        ///<summary>Authorizes a refund.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TaxOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizeRefund(int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TaxOthers, int Timeout);

        ///<summary>Authorizes a sales transaction.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TaxOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(76)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizeSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TaxOthers, int Timeout);

        ///<summary>Authorizes a void transaction.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TaxOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(77)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizeVoid(int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TaxOthers, int Timeout);

        ///<summary>Authorizes a voiding of a presales.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="TacOthers">The TaxOthers.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(78)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AuthorizeVoidPreSales(int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [MarshalAs(UnmanagedType.Currency), In] decimal TacOthers, int Timeout);

        ///<summary>Performs a cash deposit.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber.</param>
        ///<param name="Amount">The Amount.</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CashDeposit([In] int SequenceNumber, [MarshalAs(UnmanagedType.Currency), In] decimal Amount, [In] int Timeout);

        ///<summary>Checks a card.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="SequenceNumber">The SequenceNumber</param>
        ///<param name="Timeout">The Timeout.</param>
        [DispId(80)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CheckCard(int SequenceNumber, int Timeout);

        ///<summary>Locks the terminal.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        [DispId(81)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LockTerminal();

        ///<summary>Unlocks the terminal.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        [DispId(82)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int UnlockTerminal();

        ///<summary>Executes the SOData function.</summary>
        ///<returns>Does not return any value.</returns>
        ///<param name="Status">The Status.</param>
        [DispId(83)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SOData([In] int Status);

        ///<summary>Executes the SODirectIO function.</summary>
        ///<returns>Does not return any value.</returns>
        ///<param name="EventNumber">The EventNumber.</param>
        ///<param name="pData">The pData.</param>
        ///<param name="pString">The pString.</param>
        [DispId(84)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        ///<summary>Executes an error Interface.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="ResultCode">The ResultCode.</param>
        ///<param name="ResultCodeExtended">The ResultCodeExtended.</param>
        ///<param name="ErrorLocus">The ErrorLocus.</param>
        ///<param name="pErrorResponse">The pErrorResponse.</param>
        [DispId(85)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);

        ///<summary>Freezes all events from being delegated.</summary>
        ///<returns>
        ///Returns zero if successful, otherwise it returns one of the error codes.</returns>
        ///<param name="Freeze">The Freeze.</param>
        [DispId(86)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int COFreezeEvents([In] int Freeze);

    }

}
