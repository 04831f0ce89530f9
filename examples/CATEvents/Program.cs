// Example: the CAT control's events reach .NET handlers, first through CATLib's event provider
// and sink helpers, then through AxCATLib's multicaster and AxCAT. The control is the event
// source stand-in of stubs/CAT; this program does the COM host's part.
// usage: CATEvents <status> <eventNumber> <pData> <pString> <resultCode> <pErrorResponse>
using System;
using System.Reflection;
using System.Runtime.InteropServices;

class Program {
    static int Main(string[] args) {
        if (args.Length != 6) {
            Console.Error.WriteLine("usage: CATEvents <status> <eventNumber> <pData> <pString> <resultCode> <pErrorResponse>");
            return 2;
        }
        int status = int.Parse(args[0]), eventNumber = int.Parse(args[1]), data = int.Parse(args[2]);
        int resultCode = int.Parse(args[4]), response = int.Parse(args[5]);
        CATStandIn.CATEventSource control = new CATStandIn.CATEventSource();

        // CATLib: the runtime creates the provider named by [ComEventInterface] for the control.
        ComEventInterfaceAttribute source = typeof(CATLib._DCATEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        CATLib._DCATEvents_Event events = (CATLib._DCATEvents_Event)Activator.CreateInstance(source.EventProvider, control);
        events.DataEvent += s => Console.WriteLine("CATLib DataEvent: Status={0}", s);
        events.DirectIOEvent += delegate(int n, ref int d, ref string str) {
            Console.WriteLine("CATLib DirectIOEvent: EventNumber={0} pData={1} pString={2}", n, d, str);
            d = d * 2;
            str = str + "-ok";
        };
        events.ErrorEvent += delegate(int rc, int rce, int locus, ref int r) {
            Console.WriteLine("CATLib ErrorEvent: ResultCode={0} ResultCodeExtended={1} ErrorLocus={2} pErrorResponse={3}", rc, rce, locus, r);
            r = 11;
        };
        Fire(control, status, eventNumber, data, args[3], resultCode, response);

        // AxCATLib: the multicaster of an AxCAT is advised on the control, as CreateSink does.
        control = new CATStandIn.CATEventSource();
        AxCATLib.AxCAT ax = new AxCATLib.AxCAT();
        ax.DataEvent += (sender, e) => Console.WriteLine("AxCAT DataEvent: status={0}", e.status);
        ax.DirectIOEvent += (sender, e) => {
            Console.WriteLine("AxCAT DirectIOEvent: eventNumber={0} pData={1} pString={2}", e.eventNumber, e.pData, e.pString);
            e.pData = e.pData + 1;
            e.pString = e.pString.ToUpperInvariant();
        };
        ax.ErrorEvent += (sender, e) => {
            Console.WriteLine("AxCAT ErrorEvent: resultCode={0} errorLocus={1} pErrorResponse={2}", e.resultCode, e.errorLocus, e.pErrorResponse);
            e.pErrorResponse = 12;
        };
        Guid iid = typeof(CATLib._DCATEvents).GUID;
        System.Runtime.InteropServices.ComTypes.IConnectionPoint point;
        int cookie;
        control.FindConnectionPoint(ref iid, out point);
        point.Advise(new AxCATLib.AxCATEventMulticaster(ax), out cookie);
        Fire(control, status, eventNumber, data, args[3], resultCode, response);
        point.Unadvise(cookie);
        return 0;
    }

    static void Fire(CATStandIn.CATEventSource control, int status, int eventNumber, int data, string str, int resultCode, int response) {
        control.FireDataEvent(status);
        control.FireDirectIOEvent(eventNumber, ref data, ref str);
        Console.WriteLine("  back to the control: pData={0} pString={1}", data, str);
        control.FireErrorEvent(resultCode, 0, 1, ref response);
        Console.WriteLine("  back to the control: pErrorResponse={0}", response);
    }
}
