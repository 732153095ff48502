// Stand-in for the native viewer control, which is not rebuilt here. It reads a document's page
// texts and sizes with PdfPig, keeps the page, zoom and rotation state, and fires the control's
// events to the sinks advised through IConnectionPoint. It draws, prints and shows nothing.
namespace UdPdfLib
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using UglyToad.PdfPig;

    [Guid("8C3D3705-1100-4D52-9D04-7E9A435CE220")]
    public class UdPdfControl : IUdPdfCtl, IConnectionPoint
    {
        public const int ErrorFileRead = 1, ErrorBadDocument = 2, ErrorDownload = 3, ErrorEncryptedCommand = 4;

        private const float ViewWidth = 800, ViewHeight = 600;

        private readonly Dictionary<int, _IUdPdfEvents> sinks = new Dictionary<int, _IUdPdfEvents>();

        private readonly Dictionary<int, string> waterTexts = new Dictionary<int, string>();

        private List<(double Width, double Height, string Text)> pages = new List<(double, double, string)>();

        private int lastCookie, lastWaterIndex, currentPage, quarterTurns, errorCode, fileSize;

        private float zoomValue = 1;

        private NetworkCredential serverUser;

        public void LoadFromFile(string fileName, string password)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                Fail(ErrorFileRead);
                return;
            }
            Load(data, password);
        }

        public void LoadFromData(object pData, string password) => Load(pData as byte[], password);

        public void LoadFromWeb(string url, string password, string method)
        {
            var data = new MemoryStream();
            try
            {
                var request = WebRequest.Create(url);
                request.Method = string.IsNullOrEmpty(method) ? "GET" : method;
                request.Credentials = serverUser;
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    var buffer = new byte[8192];
                    for (int read; (read = stream.Read(buffer, 0, buffer.Length)) > 0;)
                    {
                        data.Write(buffer, 0, read);
                        Fire(sink => sink.OnDownload((int)response.ContentLength, (int)data.Length));
                    }
                }
            }
            catch (Exception)
            {
                Fail(ErrorDownload);
                return;
            }
            Load(data.ToArray(), password);
        }

        public void SetServerUser(string username, string password) => serverUser = new NetworkCredential(username, password);

        public int GetErrorCode() => errorCode;

        public int GetFileSize() => fileSize;

        public void Close()
        {
            pages.Clear();
            currentPage = 0;
        }

        public void GoToPageNo(int no) => ShowPage(no);

        public void GoToNextPage() => ShowPage(currentPage + 1);

        public void GoToPrevPage() => ShowPage(currentPage - 1);

        public void GoToFirstPage() => ShowPage(1);

        public void GoToLastPage() => ShowPage(pages.Count);

        public void DoFind(string findText) => Find(findText, 1, 1);

        public void FindNext(string findText) => Find(findText, currentPage + 1, 1);

        public void FindPrev(string findText) => Find(findText, currentPage - 1, -1);

        public void zoom(float zoom) => SetZoom(zoom);

        public void ZoomIn() => SetZoom(zoomValue * 1.25f);

        public void ZoomOut() => SetZoom(zoomValue / 1.25f);

        public void ZoomActual() => SetZoom(1);

        public void ZoomFitWidth() => FitZoom(false);

        public void ZoomFitPage() => FitZoom(true);

        public float GetZoom() => zoomValue;

        public void RotateLeft() => quarterTurns--;

        public void RotateRight() => quarterTurns++;

        public int AddWaterText(string text, int x, int y, int transparent, int rotate, int repeatX, int repeatY)
        {
            waterTexts.Add(++lastWaterIndex, text);
            return lastWaterIndex;
        }

        public int RemoveWaterMark(int index) => waterTexts.Remove(index) ? 0 : -1;

        public string GetVersion() => GetType().Assembly.GetName().Version.ToString();

        // The control's encrypted commands are not decoded here: every one is refused.
        public void EncryptExecute(string encCmd) => Fail(ErrorEncryptedCommand);

        // The native page prompt, full screen, printing and the watermark font draw, print and show nothing here.
        public void GoToPage() { }
        public void ToggleFullScreen() { }
        public void Print() { }

        public void SetWaterFont(string fontName, int fontSize, int fontColor, bool bold, bool italic, bool underline, bool strikeOut) { }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (_IUdPdfEvents)pUnkSink);
        }

        /// <summary>
        /// A cookie that was never advised is silently ignored here, whereas a COM connection point
        /// returns CONNECT_E_NOCONNECTION for it.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        /// <summary>
        /// These three throw NotSupportedException in this stub, whereas a COM connection point
        /// returns the outgoing interface's IID, its container and an enumerator of the advised
        /// connections.
        /// </summary>
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();

        private void Load(byte[] data, string password)
        {
            try
            {
                using (var document = PdfDocument.Open(data, new ParsingOptions { Password = password }))
                {
                    pages = document.GetPages().Select(page => (page.Width, page.Height, page.Text)).ToList();
                }
            }
            catch (Exception)
            {
                Fail(ErrorBadDocument);
                return;
            }
            errorCode = 0;
            fileSize = data.Length;
            Fire(sink => sink.OnReady());
            ShowPage(1);
        }

        private void Find(string text, int from, int step)
        {
            for (int no = from; no >= 1 && no <= pages.Count; no += step)
            {
                if (pages[no - 1].Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    ShowPage(no);
                    return;
                }
            }
        }

        private void FitZoom(bool wholePage)
        {
            if (currentPage == 0)
            {
                return;
            }
            var (width, height, _) = pages[currentPage - 1];
            if (quarterTurns % 2 != 0)
            {
                (width, height) = (height, width);
            }
            SetZoom((float)(wholePage ? Math.Min(ViewWidth / width, ViewHeight / height) : ViewWidth / width));
        }

        private void Fail(int code)
        {
            errorCode = code;
            Fire(sink => sink.OnError(code));
        }

        private void ShowPage(int no)
        {
            if (no >= 1 && no <= pages.Count)
            {
                currentPage = no;
                Fire(sink => sink.OnPageChanged(no, pages.Count));
            }
        }

        private void SetZoom(float zoom)
        {
            zoomValue = zoom;
            Fire(sink => sink.OnZoom(zoom));
        }

        private void Fire(Action<_IUdPdfEvents> raise)
        {
            foreach (var sink in sinks.Values.ToList())
            {
                raise(sink);
            }
        }
    }
}
