/*
 * Routes a named event of any object into the one static ObjectChanged event, with that object as
 * the sender; the event must take an EventHandler. Every listener receives every routed event and
 * must filter by sender.
 */
using System;
using System.Reflection;

namespace WindowsFormsBinder
{
    static class Notifier
    {
        internal static event EventHandler ObjectChanged;

        internal static void MakeObjectNotifier(object o, string eventName)
        {
            EventInfo eventInfo = o.GetType().GetEvent(eventName);
            MethodInfo method = typeof(Notifier).GetMethod("OnObjectChanged", BindingFlags.NonPublic | BindingFlags.Static);
            Delegate eventHandlerObject = Delegate.CreateDelegate(typeof(EventHandler), method);
            eventInfo.AddEventHandler(o, eventHandlerObject);
        }

        private static void OnObjectChanged(object sender, EventArgs e)
        {
            ObjectChanged?.Invoke(sender, e);
        }
    }
}
