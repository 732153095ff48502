/*
 * Packs the page value into an argument object that find-event handlers receive along with the
 * sender.
 */
using System.Windows.Forms;
using UdPdfLib;
namespace AxUdPdfLib {
	public class _IUdPdfEvents_OnFindEvent {
		public int page;
		public _IUdPdfEvents_OnFindEvent (int page) { this.page = page; }
	}
	public delegate void _IUdPdfEvents_OnFindEventHandler (object sender,_IUdPdfEvents_OnFindEvent e);
}
