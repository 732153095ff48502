/*
 * Declares the COM interop types for a viewer component, so .NET code can create it, drive it and
 * receive its events. The component loads a document from a file, a URL or in-memory data, and can
 * zoom, rotate, page through, search, print and watermark it. UdPdf is the type callers create;
 * the runtime turns that into an instance of UdPdfClass. Calls go out through the IUdPdfCtl
 * methods. Notifications come back through the _IUdPdfEvents dispatch interface and surface as the
 * .NET events declared in _IUdPdfEvents_Event. Each method and event is matched by its DispId, so
 * those numbers must stay identical in every declaration that repeats them.
 */
namespace UdPdfLib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With CoClass on a ComImport interface, C# compiles new UdPdf() into creating a UdPdfClass.
    /// Because UdPdf inherits both the method interface and the event interface, one reference
    /// gives callers both calls and event subscriptions.
    /// </summary>
    [ComImport()]
    [Guid("8C3D3704-1100-4D52-9D04-7E9A435CE220")]
    [CoClass(typeof(UdPdfClass))]
    public interface UdPdf : IUdPdfCtl, _IUdPdfEvents_Event {
    }
    
    /// <summary>
    /// Dual interface of the viewer. The Guid is not in these files: it is inferred as the one
    /// before the coclass's.
    /// </summary>
    [ComImport()]
    [Guid("8C3D3704-1100-4D52-9D04-7E9A435CE220")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IUdPdfCtl {

        /// <summary>
        /// Takes the zoom as a float, the same type GetZoom returns and OnZoom reports.
        /// </summary>
        [DispId(257)]
        void zoom([In] float zoom);

        [DispId(258)]
        void ZoomIn();

        [DispId(259)]
        void ZoomOut();

        [DispId(260)]
        void ZoomFitWidth();

        [DispId(261)]
        void ZoomFitPage();

        [DispId(262)]
        void ZoomActual();

        [DispId(263)]
        void RotateLeft();

        [DispId(264)]
        void RotateRight();

        /// <summary>
        /// Each BStr parameter makes the marshaler copy the .NET string into a BSTR for the
        /// duration of the call; a null string goes across as a null BSTR.
        /// </summary>
        [DispId(265)]
        void DoFind([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(266)]
        void FindNext([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(267)]
        void FindPrev([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(268)]
        void GoToPage();

        [DispId(269)]
        void GoToPageNo([In] int no);

        [DispId(270)]
        void GoToNextPage();

        [DispId(271)]
        void GoToPrevPage();

        [DispId(272)]
        void GoToFirstPage();

        [DispId(273)]
        void GoToLastPage();

        [DispId(274)]
        void ToggleFullScreen();

        [DispId(275)]
        void Print();

        /// <summary>
        /// C# callers may leave out the [Optional] arguments, which are then passed as the type's
        /// default. For example, LoadFromWeb(url) sends null for both password and method.
        /// </summary>
        [DispId(276)]
        void LoadFromWeb([In, MarshalAs(UnmanagedType.BStr)] string url, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password, [In, Optional, MarshalAs(UnmanagedType.BStr)] string method);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. A byte[] passed
        /// here, for instance, travels as a SAFEARRAY of unsigned bytes inside that VARIANT.
        /// </summary>
        [DispId(277)]
        void LoadFromData([In, MarshalAs(UnmanagedType.Struct)] object pData, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(278)]
        void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(279)]
        void SetServerUser([In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(280)]
        int GetErrorCode();

        [DispId(281)]
        int GetFileSize();

        [DispId(288)]
        float GetZoom();

        [DispId(289)]
        void EncryptExecute([In, MarshalAs(UnmanagedType.BStr)] string encCmd);

        [DispId(290)]
        void Close();

        [DispId(291)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVersion();

        /// <summary>
        /// Omitted optional arguments default to 0 and false. For example, SetWaterFont(name, 24)
        /// sends fontColor 0 with bold, italic, underline and strikeOut all false.
        /// </summary>
        [DispId(298)]
        void SetWaterFont([In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int fontSize, [In, Optional] int fontColor, [In, Optional] bool bold, [In, Optional] bool italic, [In, Optional] bool underline, [In, Optional] bool strikeOut);

        [DispId(299)]
        int AddWaterText([In, MarshalAs(UnmanagedType.BStr)] string text, [In] int x, [In] int y, [In, Optional] int transparent, [In, Optional] int rotate, [In, Optional] int repeatX, [In, Optional] int repeatY);

        [DispId(300)]
        int RemoveWaterMark([In] int index);
    }
    
    /// <summary>
    /// The Guid is the class identifier used to create the component, and FCanCreate marks it as
    /// creatable. ClassInterfaceType.None stops the runtime from generating a class interface, so
    /// callers reach the component through IUdPdfCtl. ComSourceInterfaces names _IUdPdfEvents as
    /// the interface the component raises events on.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8C3D3705-1100-4D52-9D04-7E9A435CE220")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_IUdPdfEvents))]
    public class UdPdfClass : IUdPdfCtl, UdPdf, _IUdPdfEvents_Event {
        /// <summary>
        /// extern with InternalCall means no C# body exists. The runtime forwards each call to the
        /// COM object's matching method, so signatures and DispIds here must mirror IUdPdfCtl
        /// exactly, or calls fail or reach the wrong member.
        /// </summary>
        [DispId(257)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void zoom([In] float zoom);

        [DispId(258)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomIn();

        [DispId(259)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomOut();

        [DispId(260)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomFitWidth();

        [DispId(261)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomFitPage();

        [DispId(262)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomActual();

        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RotateLeft();

        [DispId(264)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RotateRight();

        [DispId(265)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoFind([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(266)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindNext([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(267)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FindPrev([In, MarshalAs(UnmanagedType.BStr)] string findText);

        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToPage();

        [DispId(269)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToPageNo([In] int no);

        [DispId(270)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToNextPage();

        [DispId(271)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToPrevPage();

        [DispId(272)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToFirstPage();

        [DispId(273)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GoToLastPage();

        [DispId(274)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ToggleFullScreen();

        [DispId(275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Print();

        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromWeb([In, MarshalAs(UnmanagedType.BStr)] string url, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password, [In, Optional, MarshalAs(UnmanagedType.BStr)] string method);

        [DispId(277)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromData([In, MarshalAs(UnmanagedType.Struct)] object pData, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In, Optional, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetServerUser([In, MarshalAs(UnmanagedType.BStr)] string username, [In, MarshalAs(UnmanagedType.BStr)] string password);

        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetErrorCode();

        [DispId(281)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetFileSize();

        [DispId(288)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern float GetZoom();

        [DispId(289)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EncryptExecute([In, MarshalAs(UnmanagedType.BStr)] string encCmd);

        [DispId(290)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();

        [DispId(291)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVersion();

        [DispId(298)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWaterFont([In, MarshalAs(UnmanagedType.BStr)] string fontName, [In] int fontSize, [In, Optional] int fontColor, [In, Optional] bool bold, [In, Optional] bool italic, [In, Optional] bool underline, [In, Optional] bool strikeOut);

        [DispId(299)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int AddWaterText([In, MarshalAs(UnmanagedType.BStr)] string text, [In] int x, [In] int y, [In, Optional] int transparent, [In, Optional] int rotate, [In, Optional] int repeatX, [In, Optional] int repeatY);

        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RemoveWaterMark([In] int index);

        /// <summary>
        /// These extern events have no C# add or remove bodies; the runtime supplies subscription
        /// for them. Their delegate types must match the _IUdPdfEvents methods of the same names.
        /// </summary>
        public virtual extern event _IUdPdfEvents_OnReadyEventHandler OnReady;

        public virtual extern event _IUdPdfEvents_OnErrorEventHandler OnError;

        public virtual extern event _IUdPdfEvents_OnDownloadEventHandler OnDownload;

        public virtual extern event _IUdPdfEvents_OnPageChangedEventHandler OnPageChanged;

        public virtual extern event _IUdPdfEvents_OnZoomEventHandler OnZoom;
    }
    
    /// <summary>
    /// InterfaceIsIDispatch means the component raises each event through IDispatch::Invoke with
    /// the DispId. Therefore 513 to 517 select the handler, and neither the method names nor their
    /// order here affect which one runs.
    /// </summary>
    [ComImport()]
    [Guid("8C3D3706-1100-4D52-9D04-7E9A435CE220")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IUdPdfEvents {
        
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared, so no HRESULT is translated into an
        /// exception on these callbacks.
        /// </summary>
        [DispId(513)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnReady();
        
        [DispId(514)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnError([In] int errorCode);
        
        /// <summary>
        /// A handler that computes progress as downSize * 100 / totalSize gets 25 for 250 of 1000,
        /// and must check totalSize for zero before dividing.
        /// </summary>
        [DispId(515)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnDownload([In] int totalSize, [In] int downSize);
        
        /// <summary>
        /// Both page values arrive as plain ints. This declaration fixes no numbering base for
        /// them, so a handler should not assume one.
        /// </summary>
        [DispId(516)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnPageChanged([In] int currentPage, [In] int totalPage);
        
        [DispId(517)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnZoom([In] float zoom);
    }
    
    /// <summary>
    /// The events of _IUdPdfEvents as .NET events, typed by the delegates below.
    /// </summary>
    [ComVisible(false)]
    public interface _IUdPdfEvents_Event {
        /// <summary>
        /// Each event pairs with the _IUdPdfEvents method of the same name, and its delegate
        /// carries that method's parameter list.
        /// </summary>
        event _IUdPdfEvents_OnReadyEventHandler OnReady;

        event _IUdPdfEvents_OnErrorEventHandler OnError;

        event _IUdPdfEvents_OnDownloadEventHandler OnDownload;

        event _IUdPdfEvents_OnPageChangedEventHandler OnPageChanged;

        event _IUdPdfEvents_OnZoomEventHandler OnZoom;
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM. They exist only so .NET handlers have a
    /// typed signature matching each event method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IUdPdfEvents_OnReadyEventHandler();
    
    [ComVisible(false)]
    public delegate void _IUdPdfEvents_OnErrorEventHandler([In] int errorCode);
    
    [ComVisible(false)]
    public delegate void _IUdPdfEvents_OnDownloadEventHandler([In] int totalSize, [In] int downSize);
    
    [ComVisible(false)]
    public delegate void _IUdPdfEvents_OnPageChangedEventHandler([In] int currentPage, [In] int totalPage);
    
    /// <summary>
    /// Carries the same float as GetZoom, so a handler can use the value directly instead of
    /// calling GetZoom again.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IUdPdfEvents_OnZoomEventHandler([In] float zoom);
}
