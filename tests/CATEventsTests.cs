using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Reflection;
using Xunit;

public class CATEventsTests
{
    // The runtime's part: the provider named by [ComEventInterface], created for the control.
    static CATLib._DCATEvents_Event Provider(CATStandIn.CATEventSource control)
    {
        // The provider type is found by reflection through the attribute, and the control is
        // passed as its only constructor argument.
        Type provider = typeof(CATLib._DCATEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        return (CATLib._DCATEvents_Event)Activator.CreateInstance(provider, control);
    }

    [Fact]
    public void EventsReachHandlersThroughProviderAndSinksWithRefValuesBack()
    {
        var control = new CATStandIn.CATEventSource();
        var events = Provider(control);
        var seen = new List<string>();
        events.DataEvent += s => seen.Add("data " + s);
        // The handler changes d and str through ref; the asserts below show that 99 and "back"
        // reach the variables the control passed in.
        events.DirectIOEvent += delegate(int n, ref int d, ref string str) { seen.Add($"io {n} {d} {str}"); d = 99; str = "back"; };
        events.ErrorEvent += delegate(int rc, int rce, int locus, ref int r) { seen.Add($"err {rc} {rce} {locus} {r}"); r = 12; };

        control.FireDataEvent(4);
        int data = 7; string text = "in";
        control.FireDirectIOEvent(3, ref data, ref text);
        int response = 0;
        control.FireErrorEvent(111, 2, 1, ref response);

        // Entries follow firing order, and "io 3 7 in" shows that the handler saw the caller's
        // values before it replaced them.
        Assert.Equal(new[] { "data 4", "io 3 7 in", "err 111 2 1 0" }, seen);
        Assert.Equal(99, data);
        Assert.Equal("back", text);
        Assert.Equal(12, response);
        // Each += advised a sink of its own, so three handlers on three events give three sinks.
        Assert.Equal(3, control.SinkCount);
    }

    [Fact]
    public void SameHandlerAddedTwiceIsCalledTwice()
    {
        var control = new CATStandIn.CATEventSource();
        var events = Provider(control);
        int calls = 0;
        CATLib._DCATEvents_DataEventEventHandler handler = s => calls++;
        events.DataEvent += handler;
        // The same delegate added twice is not merged: two sinks are advised, and the handler runs
        // once through each of them.
        events.DataEvent += handler;

        control.FireDataEvent(1);

        Assert.Equal(2, calls);
        Assert.Equal(2, control.SinkCount);
    }

    [Fact]
    public void RemovingOneHandlerStopsThatOneOnly()
    {
        var control = new CATStandIn.CATEventSource();
        var events = Provider(control);
        var seen = new List<string>();
        CATLib._DCATEvents_ErrorEventEventHandler first = delegate(int rc, int rce, int locus, ref int r) { seen.Add("first"); };
        CATLib._DCATEvents_ErrorEventEventHandler second = delegate(int rc, int rce, int locus, ref int r) { seen.Add("second"); };
        events.ErrorEvent += first;
        events.ErrorEvent += second;
        events.DataEvent += s => seen.Add("data");

        // Only the sink for first is unadvised, so second and the data handler stay, which leaves
        // two sinks.
        events.ErrorEvent -= first;
        int response = 0;
        control.FireErrorEvent(1, 0, 0, ref response);
        control.FireDataEvent(0);

        Assert.Equal(new[] { "second", "data" }, seen);
        Assert.Equal(2, control.SinkCount);
        // Its own cookie was taken back: a second Unadvise of cookie 1 finds nothing.
        Assert.Throws<ArgumentException>(() => ((IConnectionPoint)control).Unadvise(1));
    }

    [Fact]
    public void RemoveBeforeAnyAddDoesNothing()
    {
        var control = new CATStandIn.CATEventSource();
        var events = Provider(control);

        // These removals have no sink to unadvise; the test passes only if none of them throws and
        // the count stays at zero.
        events.DataEvent -= s => { };
        events.DirectIOEvent -= delegate(int n, ref int d, ref string str) { };
        events.ErrorEvent -= delegate(int rc, int rce, int locus, ref int r) { };

        Assert.Equal(0, control.SinkCount);
    }

    [Fact]
    public void AxCATRaisesEventsThroughMulticasterAndHandsValuesBack()
    {
        var control = new CATStandIn.CATEventSource();
        var ax = WinFormsThread.Call(() => new AxCATLib.AxCAT());
        var seen = new List<string>();
        ax.DataEvent += (sender, e) => seen.Add($"data {e.status} {sender == ax}");
        ax.DirectIOEvent += (sender, e) => { seen.Add($"io {e.eventNumber} {e.pData} {e.pString}"); e.pData = 5; e.pString = "first"; };
        // This handler runs after the first one on the same event args, so the expected
        // "first+last" shows both the order in which handlers run and that the final field values
        // reach the caller's ref variables.
        ax.DirectIOEvent += (sender, e) => { e.pString += "+last"; };
        ax.ErrorEvent += (sender, e) => { seen.Add($"err {e.resultCode} {e.resultCodeExtended} {e.errorLocus} {e.pErrorResponse}"); e.pErrorResponse = 11; };
        // What CreateSink does on a host with COM: the multicaster is advised on _DCATEvents.
        Guid iid = typeof(CATLib._DCATEvents).GUID;
        IConnectionPoint point;
        int cookie;
        control.FindConnectionPoint(ref iid, out point);
        // The cookie is not used again, because the multicaster stays advised for the whole test.
        point.Advise(new AxCATLib.AxCATEventMulticaster(ax), out cookie);

        control.FireDataEvent(2);
        int data = 1; string text = "x";
        control.FireDirectIOEvent(9, ref data, ref text);
        int response = 0;
        control.FireErrorEvent(114, 3, 2, ref response);

        // "data 2 True" shows that the sender handed to handlers is the wrapper itself.
        Assert.Equal(new[] { "data 2 True", "io 9 1 x", "err 114 3 2 0" }, seen);
        Assert.Equal(5, data);
        Assert.Equal("first+last", text);
        Assert.Equal(11, response);
    }
}
