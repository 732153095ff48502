/*
 * Wraps y in an argument object for the handler delegate; the field is public and not readonly.
 */
using System.Windows.Forms;
using UdPdfLib;
namespace AxUdPdfLib {
	public class _IUdPdfEvents_OnVScrolledEvent {
		public int y;
		public _IUdPdfEvents_OnVScrolledEvent (int y) { this.y = y; }
	}
	public delegate void _IUdPdfEvents_OnVScrolledEventHandler (object sender,_IUdPdfEvents_OnVScrolledEvent e);
}
