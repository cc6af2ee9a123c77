// Handles the events of the four components, with the stand-in event source of stubs/ in each
// component's place.
using System;
using ConceptComTimeSurvey;
using NorvoRa;
using Stubs;
using WelraVan;

internal static class Program
{
    private static void Main()
    {
        var dialog = new ComEventSource<__xnDialogs>();
        var dialogEvents = dialog.Events<__xnDialogs_Event>();
        __xnDialogs_InitDialogEventHandler onInit = hDlg => Console.WriteLine("InitDialog: hDlg " + hDlg);
        dialogEvents.InitDialog += onInit;
        dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
        {
            Console.WriteLine("WMCommand: hDlg " + hDlg + ", wParam " + wParam + ", lParam " + lParam);
            wParam = 0x111;
            lParam = 0;
        };
        dialogEvents.DialogOK += (ref bool bCancel) =>
        {
            Console.WriteLine("DialogOK: bCancel " + bCancel);
            bCancel = true;
        };
        int w = 1, l = 0x2A;
        bool cancel = false;
        dialog.Raise(s => s.InitDialog(100));
        dialog.Raise(s => s.WMCommand(100, ref w, ref l));
        dialog.Raise(s => s.DialogOK(ref cancel));
        Console.WriteLine("  written back: wParam " + w + ", lParam " + l + ", bCancel " + cancel);
        dialogEvents.InitDialog -= onInit;
        dialog.Raise(s => s.InitDialog(101));
        ((IDisposable)dialogEvents).Dispose();

        var timer = new ComEventSource<__xnTimer>();
        var timerEvents = timer.Events<__xnTimer_Event>();
        __xnTimer_OnTimerEventHandler onTimer = () => Console.WriteLine("OnTimer: tick");
        timerEvents.OnTimer += onTimer;
        timer.Raise(s => s.OnTimer());
        timerEvents.OnTimer -= onTimer;
        timer.Raise(s => s.OnTimer());
        ((IDisposable)timerEvents).Dispose();

        var quantity = new ComEventSource<__cptTimeSurveyQty>();
        var quantityEvents = quantity.Events<__cptTimeSurveyQty_Event>();
        __cptTimeSurveyQty_ChangeRilRightEventHandler onChange = () => Console.WriteLine("ChangeRilRight: recording rights changed");
        quantityEvents.add_ChangeRilRight(onChange);
        quantity.Raise(s => s.ChangeRilRight());
        quantityEvents.remove_ChangeRilRight(onChange);
        quantity.Raise(s => s.ChangeRilRight());
        ((IDisposable)quantityEvents).Dispose();

        var errors = new ComEventSource<__xnErrors>();
        var errorEvents = errors.Events<__xnErrors_Event>();
        __xnErrors_OnErrorEventHandler onError = (number, description, source, helpFile, helpContext, lastDllError) =>
            Console.WriteLine("OnError: " + number + ", " + description + ", " + source + ", " + helpFile + ", " + helpContext + ", " + lastDllError);
        errorEvents.add_OnError(onError);
        errors.Raise(s => s.OnError(13, "Type mismatch", "Orders.Load", "orders.chm", 2013, 0));
        errorEvents.remove_OnError(onError);
        errors.Raise(s => s.OnError(11, "Division by zero", "Orders.Total", "", 0, 0));
        ((IDisposable)errorEvents).Dispose();
    }
}
