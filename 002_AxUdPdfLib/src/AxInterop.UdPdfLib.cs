#pragma warning disable 1591

namespace AxUdPdfLib
{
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
            _IUdPdfEvents_OnZoomEvent e = new _IUdPdfEvents_OnZoomEvent(zoom);
            parent.RaiseOnOnZoom(parent, e);
        }
    }

    public delegate void _IUdPdfEvents_OnDownloadEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnDownloadEvent e);
    public delegate void _IUdPdfEvents_OnErrorEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnErrorEvent e);
    public delegate void _IUdPdfEvents_OnPageChangedEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnPageChangedEvent e);
    public delegate void _IUdPdfEvents_OnZoomEventHandler(object sender, AxUdPdfLib._IUdPdfEvents_OnZoomEvent e);
}
#pragma warning restore 1591
