/*
 * Wraps x in an argument object that the scroll handler delegate receives alongside the sender.
 */
using System.Windows.Forms;
using UdPdfLib;
namespace AxUdPdfLib {
	public class _IUdPdfEvents_OnHScrolledEvent {
		public int x;
		public _IUdPdfEvents_OnHScrolledEvent (int x) { this.x = x; }
	}
	public delegate void _IUdPdfEvents_OnHScrolledEventHandler (object sender,_IUdPdfEvents_OnHScrolledEvent e);
}
