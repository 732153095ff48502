/*
 * Declares seven delegate types that serve as handler signatures and are kept out of COM type
 * exposure by ComVisible(false). Four take no arguments, and three take a single int.
 */
namespace UdPdfLib
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnBeforePrintEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnClosedEventHandler();

    /// <summary>
    /// The In attribute marks the int as marshaled only into the handler, so changes the handler
    /// makes never flow back to the caller.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnFindEventHandler([System.Runtime.InteropServices.In] int page);

    /// <summary>
    /// The scroll handlers carry one coordinate each: x here, and y in the vertical one.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnHScrolledEventHandler([System.Runtime.InteropServices.In] int x);

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnPrintAbortedEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnPrintEventHandler();

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IUdPdfEvents_OnVScrolledEventHandler([System.Runtime.InteropServices.In] int y);
}
