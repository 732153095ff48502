// Stand-in for the ActiveX side of System.Windows.Forms.AxHost, which Mono does not implement.
// There is no COM here: the control is the class of this assembly whose Guid is the CLSID, and
// sinks are advised through the IConnectionPoint that it implements.
namespace System.Windows.Forms
{
    using System.Linq;
    using System.Runtime.InteropServices.ComTypes;

    public abstract class AxHost : Control
    {
        private readonly Guid clsid;

        private object ocx;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        public object GetOcx()
        {
            return ocx;
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void CreateHandle()
        {
            if (ocx == null)
            {
                Type control = GetType().Assembly.GetTypes().First(t => !t.IsImport && t.GUID == clsid);
                ocx = Activator.CreateInstance(control);
                CreateSink();
            }
            base.CreateHandle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ocx != null)
            {
                DetachSink();
                ocx = null;
            }
            base.Dispose(disposing);
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
            }
        }

        public class ConnectionPointCookie
        {
            private readonly IConnectionPoint connectionPoint;

            private readonly int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                connectionPoint = (IConnectionPoint)source;
                connectionPoint.Advise(sink, out cookie);
            }

            public void Disconnect()
            {
                connectionPoint.Unadvise(cookie);
            }
        }
    }
}
