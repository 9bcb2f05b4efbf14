// Stand-in for LidorSystems.IntegralUI's event argument types (ObjectEventArgs, ObjectCancelEventArgs
// and their handlers) raised by the IntegralUI list controls.
using System;
using System.ComponentModel;

namespace LidorSystems.IntegralUI
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);
    public delegate void ObjectCancelEventHandler(object sender, ObjectCancelEventArgs e);

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object obj) { Object = obj; }
        public object Object { get; private set; }
    }

    public class ObjectCancelEventArgs : CancelEventArgs
    {
        public ObjectCancelEventArgs(object obj) { Object = obj; }
        public object Object { get; private set; }
    }
}
