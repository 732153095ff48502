/*
 * Tests the viewer control through its IUdPdfCtl interface by comparing a log of its events with
 * the expected sequence. xUnit builds a new instance for each test, so each test gets its own
 * viewer, its own event log and its own control. Documents are built in memory with PdfPig, and
 * one test serves a document from a local HTTP listener that requires Basic authentication.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AxUdPdfLib;
using UdPdfLib;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

public class AxUdPdfTests : IDisposable
{
    private readonly AxUdPdf viewer = new AxUdPdf();
    private readonly List<string> events = new List<string>();
    private readonly IUdPdfCtl control;

    public AxUdPdfTests()
    {
        // The control must exist before GetOcx below is called, so that the cast has an object to
        // work on.
        viewer.CreateControl();
        viewer.OnReady += (s, e) => events.Add("ready");
        viewer.OnError += (s, e) => events.Add("error " + e.errorCode);
        viewer.OnDownload += (s, e) => events.Add($"download {e.downSize}/{e.totalSize}");
        viewer.OnPageChanged += (s, e) => events.Add($"page {e.currentPage}/{e.totalPage}");
        viewer.OnZoom += (s, e) => events.Add("zoom " + e.zoom);
        control = (IUdPdfCtl)viewer.GetOcx();
    }

    public void Dispose() => viewer.Dispose();

    /// <summary>
    /// Each argument becomes one Letter page (612 by 792 points) with that text near its top left;
    /// the zoom test relies on this page size.
    /// </summary>
    private static byte[] Pdf(params string[] lines)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (var line in lines)
        {
            builder.AddPage(PageSize.Letter).AddText(line, 12, new PdfPoint(72, 720), font);
        }
        return builder.Build();
    }

    [Fact]
    public void LoadFromFileFiresReadyThenTheFirstPage()
    {
        var path = Path.GetTempFileName();
        File.WriteAllBytes(path, Pdf("one", "two", "three"));
        control.LoadFromFile(path);
        // Ready must come before the first page event, and the reported file size must equal the
        // size of the file on disk.
        Assert.Equal(new[] { "ready", "page 1/3" }, events);
        Assert.Equal(new FileInfo(path).Length, control.GetFileSize());
    }

    [Fact]
    public void FailuresFireOnErrorWithTheCodeGetErrorCodeReturns()
    {
        var codes = new List<int>();
        foreach (Action fail in new Action[] {
            () => control.LoadFromFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf")),
            () => control.LoadFromData(new byte[] { 1, 2, 3 }),
            () => control.EncryptExecute("command") })
        {
            events.Clear();
            fail();
            var code = control.GetErrorCode();
            Assert.NotEqual(0, code);
            Assert.Equal(new[] { "error " + code }, events);
            codes.Add(code);
        }
        // Only the file-read and bad-document failures are compared: each must give its own code.
        Assert.NotEqual(codes[0], codes[1]);
    }

    [Fact]
    public void PagingAndFindingMoveWithinTheDocument()
    {
        control.LoadFromData(Pdf("Red", "green", "red"));
        events.Clear();
        control.GoToLastPage();
        control.GoToPrevPage();
        control.GoToNextPage();
        control.GoToPageNo(4);
        control.DoFind("RED");
        control.FindNext("red");
        control.FindPrev("red");
        control.FindPrev("red");
        // Trace: last page 3, previous 2, next 3; page 4 is out of range and adds nothing; a
        // case-insensitive search from page 1 stops at "Red" on page 1; FindNext from 2 stops at
        // page 3; FindPrev from 2 goes back to 1; the second FindPrev starts at 0 and adds
        // nothing.
        Assert.Equal(new[] { "page 3/3", "page 2/3", "page 3/3", "page 1/3", "page 3/3", "page 1/3" }, events);
    }

    [Fact]
    public void ZoomFiresOnZoomAndFitsTheRotatedPage()
    {
        control.LoadFromData(Pdf("one"));
        events.Clear();
        control.zoom(2);
        control.ZoomIn();
        control.ZoomActual();
        control.ZoomFitWidth();
        control.RotateRight();
        control.ZoomFitWidth();
        // 2, then 2 × 1.25 = 2.5, then 1, then 800/612 for the width of a Letter page; RotateRight
        // fires nothing, and after a quarter turn the fitted width is the 792-point height, giving
        // 800/792.
        var expected = new[] { 2f, 2.5f, 1f, (float)(800.0 / 612), (float)(800.0 / 792) };
        Assert.Equal(expected.Select(zoom => "zoom " + zoom), events);
        Assert.Equal(expected.Last(), control.GetZoom());
    }

    [Fact]
    public void LoadFromWebDownloadsWithTheServerUser()
    {
        var pdf = Pdf("one");
        // Binding port 0 obtains a free port, and stopping the TCP listener frees that port for
        // HttpListener to use.
        var port = new TcpListener(IPAddress.Loopback, 0);
        port.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/doc.pdf";
        port.Stop();
        var listener = new HttpListener { AuthenticationSchemes = AuthenticationSchemes.Basic };
        listener.Prefixes.Add(url.Replace("doc.pdf", ""));
        listener.Start();
        // A single context is served: HttpListener itself answers a request without Basic
        // credentials with a 401 challenge, so the anonymous first load fails without reaching
        // this code.
        Task.Run(() =>
        {
            var context = listener.GetContext();
            var user = (HttpListenerBasicIdentity)context.User.Identity;
            context.Response.StatusCode = user.Name == "reader" && user.Password == "secret" ? 200 : 403;
            context.Response.ContentLength64 = pdf.Length;
            context.Response.OutputStream.Write(pdf, 0, pdf.Length);
            context.Response.Close();
        });
        try
        {
            control.LoadFromWeb(url);
            Assert.Equal(new[] { "error " + control.GetErrorCode() }, events);
            events.Clear();
            control.SetServerUser("reader", "secret");
            control.LoadFromWeb(url);
            // The download chunk sizes vary, so only the last three events are fixed: the final
            // download reports the whole document size, followed by ready and the single page.
            Assert.All(events.Take(events.Count - 2), e => Assert.StartsWith("download ", e));
            Assert.Equal(new[] { $"download {pdf.Length}/{pdf.Length}", "ready", "page 1/1" }, events.Skip(events.Count - 3));
        }
        finally
        {
            listener.Close();
        }
    }

    [Fact]
    public void DisposeDetachesTheSink()
    {
        // Once the viewer is disposed its sink is detached, so loading through the still-held
        // control must log nothing.
        viewer.Dispose();
        control.LoadFromData(Pdf("one"));
        Assert.Empty(events);
    }
}
