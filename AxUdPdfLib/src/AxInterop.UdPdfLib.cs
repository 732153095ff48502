#pragma warning disable 1591

namespace AxUdPdfLib
{
    /// <summary>
    /// Hosts the viewer control on a form; callers drive it through (UdPdfLib.IUdPdfCtl)GetOcx().
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{8c3d3705-1100-4d52-9d04-7e9a435ce220}")]
    public class AxUdPdf : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Holds the sink created in CreateSink, whose parent link points back to this control.
        /// </summary>
        private AxUdPdfEventMulticaster eventMulticaster;

        /// <summary>
        /// Connection to the viewer's event source; DetachSink disconnects through it, so
        /// CreateSink must have set it first.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor gets the same class id as the Clsid attribute, without braces, so
        /// that AxHost can create the viewer's COM object.
        /// </summary>
        public AxUdPdf() :
            base("8c3d3705-1100-4d52-9d04-7e9a435ce220")
        {
        }

        /// <summary>
        /// OnReady uses a plain EventHandler because the COM callback carries no arguments; the
        /// other four events use the delegates declared below, which pass a typed argument object.
        /// </summary>
        public event System.EventHandler OnReady;

        public event _IUdPdfEvents_OnErrorEventHandler OnError;

        public event _IUdPdfEvents_OnDownloadEventHandler OnDownload;

        public event _IUdPdfEvents_OnPageChangedEventHandler OnPageChanged;

        public event _IUdPdfEvents_OnZoomEventHandler OnZoom;

        protected override void CreateSink()
        {
            this.eventMulticaster = new AxUdPdfEventMulticaster(this);
            // The typeof argument selects which source interface to subscribe to, and the sink
            // must implement that interface, as the multicaster does.
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(UdPdfLib._IUdPdfEvents));
        }

        protected override void DetachSink()
        {
            // Once disconnected, the viewer no longer calls into the sink, so none of the public
            // events fire.
            this.cookie.Disconnect();
        }

        internal void RaiseOnOnReady(object sender, System.EventArgs e)
        {
            // With no subscribers the event field is null and the callback is dropped silently;
            // the same check guards each Raise method below.
            if (this.OnReady != null)
            {
                this.OnReady(sender, e);
            }
        }

        internal void RaiseOnOnError(object sender, _IUdPdfEvents_OnErrorEvent e)
        {
            if (this.OnError != null)
            {
                this.OnError(sender, e);
            }
        }

        internal void RaiseOnOnDownload(object sender, _IUdPdfEvents_OnDownloadEvent e)
        {
            if (this.OnDownload != null)
            {
                this.OnDownload(sender, e);
            }
        }

        internal void RaiseOnOnPageChanged(object sender, _IUdPdfEvents_OnPageChangedEvent e)
        {
            if (this.OnPageChanged != null)
            {
                this.OnPageChanged(sender, e);
            }
        }

        internal void RaiseOnOnZoom(object sender, _IUdPdfEvents_OnZoomEvent e)
        {
            if (this.OnZoom != null)
            {
                this.OnZoom(sender, e);
            }
        }
    }

    /// <summary>
    /// The COM viewer calls these members through the _IUdPdfEvents source interface.
    /// ClassInterfaceType.None keeps COM from generating a separate class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxUdPdfEventMulticaster : UdPdfLib._IUdPdfEvents
    {
        /// <summary>
        /// This sink forwards every callback to this control. A null parent would make each
        /// callback throw.
        /// </summary>
        private AxUdPdf parent;

        public AxUdPdfEventMulticaster(AxUdPdf parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// OnReady carries no data, so empty EventArgs are passed on.
        /// </summary>
        public virtual void OnReady()
        {
            System.EventArgs e = new System.EventArgs();
            // The host control, not the COM object, is passed as sender, so handlers see the same
            // AxUdPdf they subscribed on.
            parent.RaiseOnOnReady(parent, e);
        }

        public virtual void OnError(int errorCode)
        {
            _IUdPdfEvents_OnErrorEvent e = new _IUdPdfEvents_OnErrorEvent(errorCode);
            parent.RaiseOnOnError(parent, e);
        }

        /// <summary>
        /// Both sizes are forwarded unchecked. A progress calculation must guard against a
        /// totalSize of zero.
        /// </summary>
        public virtual void OnDownload(int totalSize, int downSize)
        {
            // For totalSize 2000 and downSize 500, a handler reads e.totalSize 2000 and e.downSize
            // 500, giving 25 percent done.
            _IUdPdfEvents_OnDownloadEvent e = new _IUdPdfEvents_OnDownloadEvent(totalSize, downSize);
            parent.RaiseOnOnDownload(parent, e);
        }

        /// <summary>
        /// Page numbers are handed on exactly as the viewer reports them.
        /// </summary>
        public virtual void OnPageChanged(int currentPage, int totalPage)
        {
            _IUdPdfEvents_OnPageChangedEvent e = new _IUdPdfEvents_OnPageChangedEvent(currentPage, totalPage);
            parent.RaiseOnOnPageChanged(parent, e);
        }

        public virtual void OnZoom(float zoom)
        {
            // The float is copied into the event object unchanged.
            _IUdPdfEvents_OnZoomEvent e = new _IUdPdfEvents_OnZoomEvent(zoom);
            parent.RaiseOnOnZoom(parent, e);
        }
    }

    public delegate void _IUdPdfEvents_OnDownloadEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnDownloadEvent e);
    public delegate void _IUdPdfEvents_OnErrorEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnErrorEvent e);
    public delegate void _IUdPdfEvents_OnPageChangedEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnPageChangedEvent e);
    public delegate void _IUdPdfEvents_OnZoomEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnZoomEvent e);

    /// <summary>
    /// The argument classes expose public fields, so handlers can read and even overwrite values
    /// such as e.errorCode, but the sink never reads the object back, so nothing returns to the
    /// viewer.
    /// </summary>
    public class _IUdPdfEvents_OnErrorEvent
    {
        public int errorCode;

        public _IUdPdfEvents_OnErrorEvent(int errorCode)
        {
            this.errorCode = errorCode;
        }
    }

    public class _IUdPdfEvents_OnDownloadEvent
    {
        public int totalSize;

        public int downSize;

        public _IUdPdfEvents_OnDownloadEvent(int totalSize, int downSize)
        {
            this.totalSize = totalSize;
            this.downSize = downSize;
        }
    }

    public class _IUdPdfEvents_OnPageChangedEvent
    {
        public int currentPage;

        public int totalPage;

        public _IUdPdfEvents_OnPageChangedEvent(int currentPage, int totalPage)
        {
            this.currentPage = currentPage;
            this.totalPage = totalPage;
        }
    }

    public class _IUdPdfEvents_OnZoomEvent
    {
        public float zoom;

        public _IUdPdfEvents_OnZoomEvent(float zoom)
        {
            this.zoom = zoom;
        }
    }
}
#pragma warning restore 1591
