/*
 * Builds a window in which a toolbar of buttons and a find box drive the viewer's IUdPdfCtl
 * interface, while the viewer's five events are logged to the console. Page and zoom events also
 * update locals shared by the handlers and refresh the window title.
 */
using System;
using System.Windows.Forms;
using AxUdPdfLib;
using UdPdfLib;

// Shows the PDF named on the command line in an AxUdPdf, with buttons to page and zoom and a find box.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Width = 800, Height = 600 };
        var viewer = new AxUdPdf { Dock = DockStyle.Fill };
        var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        // The control is fetched through GetOcx on every use rather than once, so each handler
        // gets whatever the viewer holds at the moment it runs.
        IUdPdfCtl Control() => (IUdPdfCtl)viewer.GetOcx();
        // Captured by the event handlers below; the title stays empty until the first page or zoom
        // event.
        int page = 0, pages = 0;
        float zoom = 1;
        void ShowState() => form.Text = $"page {page} of {pages}, zoom {zoom}";
        var buttons = new (string, Action)[]
        {
            ("Previous page", () => Control().GoToPrevPage()),
            ("Next page", () => Control().GoToNextPage()),
            ("Zoom in", () => Control().ZoomIn()),
            ("Zoom out", () => Control().ZoomOut()),
        };
        foreach (var (text, action) in buttons)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) => action();
            bar.Controls.Add(button);
        }
        var find = new TextBox { Width = 150 };
        find.KeyDown += (s, e) =>
        {
            // Only Enter starts a search; FindNext begins at the page after the current one.
            if (e.KeyCode == Keys.Enter)
            {
                Control().FindNext(find.Text);
            }
        };
        bar.Controls.Add(find);
        viewer.OnReady += (s, e) => Console.WriteLine("OnReady");
        viewer.OnError += (s, e) => Console.WriteLine($"OnError {e.errorCode}");
        viewer.OnDownload += (s, e) => Console.WriteLine($"OnDownload {e.downSize} of {e.totalSize}");
        viewer.OnPageChanged += (s, e) =>
        {
            (page, pages) = (e.currentPage, e.totalPage);
            Console.WriteLine($"OnPageChanged page {page} of {pages}");
            ShowState();
        };
        viewer.OnZoom += (s, e) =>
        {
            zoom = e.zoom;
            Console.WriteLine($"OnZoom {zoom}");
            ShowState();
        };
        // Loading waits until the viewer's handle exists, which happens inside Application.Run
        // once the form is shown.
        viewer.HandleCreated += (s, e) => Control().LoadFromFile(args[0]);
        // WinForms docks controls from the last added to the first, so the bar, added after the
        // viewer, takes the top strip and the viewer fills what is left.
        form.Controls.Add(viewer);
        form.Controls.Add(bar);
        Application.Run(form);
    }
}
