// Stand-in for the CAT control (a device driver that Mono cannot host: it has no COM).
// It is only the control's event source: a managed connection point container with one
// connection point for _DCATEvents. Advise hands out cookies, Unadvise takes them back, and the
// Fire methods call DataEvent, DirectIOEvent and ErrorEvent on every advised sink in the order
// they were advised, handing each one what the previous sink left in the ref parameters.
namespace CATStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices.ComTypes;

    public class CATEventSource : IConnectionPointContainer, IConnectionPoint
    {
        private readonly SortedDictionary<int, CATLib._DCATEvents> sinks = new SortedDictionary<int, CATLib._DCATEvents>();
        private int lastCookie;

        /// <summary>The number of sinks advised now.</summary>
        public int SinkCount
        {
            get { lock (sinks) { return sinks.Count; } }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(CATLib._DCATEvents).GUID)
                throw new ArgumentException("no connection point for " + riid);
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(CATLib._DCATEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            CATLib._DCATEvents sink = (CATLib._DCATEvents)pUnkSink;
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, sink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                    throw new ArgumentException("no connection for cookie " + dwCookie);
            }
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        private CATLib._DCATEvents[] Advised()
        {
            lock (sinks)
            {
                return new List<CATLib._DCATEvents>(sinks.Values).ToArray();
            }
        }

        public void FireDataEvent(int Status)
        {
            foreach (CATLib._DCATEvents sink in Advised())
                sink.DataEvent(Status);
        }

        public void FireDirectIOEvent(int EventNumber, ref int pData, ref string pString)
        {
            foreach (CATLib._DCATEvents sink in Advised())
                sink.DirectIOEvent(EventNumber, ref pData, ref pString);
        }

        public void FireErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            foreach (CATLib._DCATEvents sink in Advised())
                sink.ErrorEvent(ResultCode, ResultCodeExtended, ErrorLocus, ref pErrorResponse);
        }
    }
}
