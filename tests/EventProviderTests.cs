using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;
using ConceptComTimeSurvey;
using NorvoRa;
using Stubs;
using WelraVan;
using Xunit;

// Each provider is made as the runtime makes it, from its event interface's ComEventInterface
// attribute, over the stand-in event source, and is disposed after its test: under Mono, a provider
// left to its finalizer may call into a connection point that Mono has already finalized.
public class EventProviderTests : IDisposable
{
    private readonly List<IDisposable> providers = new List<IDisposable>();

    public void Dispose()
    {
        this.providers.ForEach(provider => provider.Dispose());
    }

    private TEvent Events<TSource, TEvent>(ComEventSource<TSource> source) where TSource : class where TEvent : class
    {
        var events = source.Events<TEvent>();
        this.providers.Add((IDisposable)events);
        return events;
    }

    [Fact]
    public void DialogHandlersGetTheRaisedCallsAndWhatTheyWriteGoesBack()
    {
        var source = new ComEventSource<__xnDialogs>();
        var events = this.Events<__xnDialogs, __xnDialogs_Event>(source);
        var received = new List<string>();
        events.InitDialog += hDlg => received.Add("InitDialog " + hDlg);
        events.FileChange += hDlg => received.Add("FileChange " + hDlg);
        events.FolderChange += hDlg => received.Add("FolderChange " + hDlg);
        events.TypeChange += hDlg => received.Add("TypeChange " + hDlg);
        events.DialogClose += () => received.Add("DialogClose");
        events.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
        {
            received.Add("WMCommand " + hDlg + " " + wParam + " " + lParam);
            wParam = 10;
            lParam = 20;
        };
        events.DialogOK += (ref bool bCancel) => bCancel = true;

        int w = 1, l = 2;
        bool cancel = false;
        source.Raise(s => s.InitDialog(11));
        source.Raise(s => s.FileChange(12));
        source.Raise(s => s.FolderChange(13));
        source.Raise(s => s.TypeChange(14));
        source.Raise(s => s.WMCommand(15, ref w, ref l));
        source.Raise(s => s.DialogOK(ref cancel));
        source.Raise(s => s.DialogClose());

        Assert.Equal(new[] { "InitDialog 11", "FileChange 12", "FolderChange 13", "TypeChange 14", "WMCommand 15 1 2", "DialogClose" }, received);
        Assert.Equal(10, w);
        Assert.Equal(20, l);
        Assert.True(cancel);
    }

    [Fact]
    public void RemovingStopsOnlyThatHandlerAndTheLastRemovalReleasesThePoint()
    {
        var source = new ComEventSource<__xnDialogs>();
        var events = this.Events<__xnDialogs, __xnDialogs_Event>(source);
        int first = 0, second = 0;
        __xnDialogs_FolderChangeEventHandler one = hDlg => first++, two = hDlg => second++;
        events.FolderChange -= one;
        events.FolderChange += one;
        events.FolderChange += two;

        events.FolderChange -= one;
        source.Raise(s => s.FolderChange(1));
        Assert.Equal(0, first);
        Assert.Equal(1, second);

        events.FolderChange -= two;
        Assert.Equal(0, source.Sinks);
        Assert.Equal(0, source.References);

        events.FolderChange += two;
        events.FolderChange -= one;
        source.Raise(s => s.FolderChange(1));
        Assert.Equal(2, second);
        Assert.Equal(1, source.Sinks);
        Assert.NotEqual(0, source.References);
    }

    [Fact]
    public void TimerTicksReachTheHandlerUntilItIsRemoved()
    {
        var source = new ComEventSource<__xnTimer>();
        var events = this.Events<__xnTimer, __xnTimer_Event>(source);
        int ticks = 0;
        __xnTimer_OnTimerEventHandler handler = () => ticks++;
        events.OnTimer += handler;

        source.Raise(s => s.OnTimer());
        source.Raise(s => s.OnTimer());
        events.OnTimer -= handler;
        source.Raise(s => s.OnTimer());

        Assert.Equal(2, ticks);
        Assert.Equal(0, source.References);
    }

    [Fact]
    public void RecordingRightsChangesReachTheHandlerUntilItIsRemoved()
    {
        var source = new ComEventSource<__cptTimeSurveyQty>();
        var events = this.Events<__cptTimeSurveyQty, __cptTimeSurveyQty_Event>(source);
        int changes = 0;
        __cptTimeSurveyQty_ChangeRilRightEventHandler handler = () => changes++;
        events.add_ChangeRilRight(handler);

        source.Raise(s => s.ChangeRilRight());
        events.remove_ChangeRilRight(handler);
        source.Raise(s => s.ChangeRilRight());

        Assert.Equal(1, changes);
        Assert.Equal(0, source.References);
    }

    [Fact]
    public void ErrorReportsArriveWithTheirSixArgumentsOncePerAdd()
    {
        var source = new ComEventSource<__xnErrors>();
        var events = this.Events<__xnErrors, __xnErrors_Event>(source);
        var received = new List<string>();
        __xnErrors_OnErrorEventHandler handler = (number, description, errSource, helpFile, helpContext, lastDllError) =>
            received.Add(number + "|" + description + "|" + errSource + "|" + helpFile + "|" + helpContext + "|" + lastDllError);
        events.add_OnError(handler);
        events.add_OnError(handler);

        source.Raise(s => s.OnError(5, "Invalid call", "Module1", "help.chm", 42, 87));
        events.remove_OnError(handler);
        source.Raise(s => s.OnError(6, "Overflow", "Module2", "", 0, 0));

        Assert.Equal(new[] { "5|Invalid call|Module1|help.chm|42|87", "5|Invalid call|Module1|help.chm|42|87", "6|Overflow|Module2||0|0" }, received);
        Assert.Equal(1, source.Sinks);
        events.remove_OnError(handler);
        Assert.Equal(0, source.References);
    }

    [Fact]
    public void DisposeUnadvisesEverySinkAtOnceAndALaterAddConnectsAgain()
    {
        AssertDisposeTearsDown<__xnDialogs, __xnDialogs_Event>(
            (events, handler) => { events.InitDialog += hDlg => handler(); events.DialogClose += () => handler(); },
            s => { s.InitDialog(1); s.DialogClose(); });
        AssertDisposeTearsDown<__xnTimer, __xnTimer_Event>(
            (events, handler) => { events.OnTimer += () => handler(); events.OnTimer += () => handler(); },
            s => s.OnTimer());
        AssertDisposeTearsDown<__cptTimeSurveyQty, __cptTimeSurveyQty_Event>(
            (events, handler) => { events.add_ChangeRilRight(() => handler()); events.add_ChangeRilRight(() => handler()); },
            s => s.ChangeRilRight());
        AssertDisposeTearsDown<__xnErrors, __xnErrors_Event>(
            (events, handler) => { events.add_OnError((n, d, s, f, c, l) => handler()); events.add_OnError((n, d, s, f, c, l) => handler()); },
            s => s.OnError(1, "", "", "", 0, 0));
    }

    [Fact]
    public void AProviderLeftToTheCollectorUnadvisesItsSinks()
    {
        AssertCollectorTearsDown<__xnDialogs, __xnDialogs_Event>(events => events.DialogClose += () => { });
        AssertCollectorTearsDown<__xnTimer, __xnTimer_Event>(events => events.OnTimer += () => { });
        AssertCollectorTearsDown<__cptTimeSurveyQty, __cptTimeSurveyQty_Event>(events => events.add_ChangeRilRight(() => { }));
        AssertCollectorTearsDown<__xnErrors, __xnErrors_Event>(events => events.add_OnError((n, d, s, f, c, l) => { }));
    }

    [Fact]
    public void AnAddOnASourceWithoutTheInterfaceFailsAndAdvisesNothing()
    {
        var source = new ComEventSource<__xnTimer>();
        var events = this.Events<__xnTimer, __xnErrors_Event>(source);

        var error = Assert.Throws<COMException>(() => events.add_OnError((n, d, s, f, c, l) => { }));

        Assert.Equal(unchecked((int)0x80040200), error.ErrorCode);
        Assert.Equal(0, source.Sinks);
        Assert.Equal(0, source.References);
    }

    // The provider is made and dropped on a thread of its own, so no stack still holds it, while the
    // test keeps the connection point alive for the provider's finalizer to call.
    private static void AssertCollectorTearsDown<TSource, TEvent>(Action<TEvent> add)
        where TSource : class where TEvent : class
    {
        var source = new ComEventSource<TSource>();
        var iid = typeof(TSource).GUID;
        IConnectionPoint point;
        source.FindConnectionPoint(ref iid, out point);
        var thread = new Thread(() => add(source.Events<TEvent>()));
        thread.Start();
        thread.Join();
        Assert.Equal(1, source.Sinks);

        GC.Collect();
        GC.WaitForPendingFinalizers();
        Assert.Equal(0, source.Sinks);
        GC.KeepAlive(point);
    }

    // addTwo adds two handlers that each call its second argument once per raise.
    private void AssertDisposeTearsDown<TSource, TEvent>(Action<TEvent, Action> addTwo, Action<TSource> raise)
        where TSource : class where TEvent : class
    {
        var source = new ComEventSource<TSource>();
        var events = this.Events<TSource, TEvent>(source);
        int calls = 0;
        addTwo(events, () => calls++);
        Assert.Equal(2, source.Sinks);

        ((IDisposable)events).Dispose();
        source.Raise(raise);
        Assert.Equal(0, calls);
        Assert.Equal(0, source.Sinks);
        Assert.Equal(0, source.References);

        addTwo(events, () => calls++);
        source.Raise(raise);
        Assert.Equal(2, calls);
    }
}
