using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class PrintAndImageTests
{
    private const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>True when the picture right of x holds more than one colour (every fourth pixel looked at).</summary>
    internal static bool HasDrawing(Bitmap picture, int left)
    {
        Color first = picture.GetPixel(left, 0);
        for (int y = 0; y < picture.Height; y += 4)
            for (int x = left; x < picture.Width; x += 4)
                if (picture.GetPixel(x, y) != first) return true;
        return false;
    }

    private static MainForm ShownModel()
    {
        MainForm form = MeshTests.NewModel(out _, out _);
        // The screen is copied, so the window is kept on it (forms shown by earlier tests move later ones down).
        form.Location = Point.Empty;
        form.Refresh();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void ExportImageWritesThePictureOfTheWindowInTheChosenFilesType()
    {
        MainForm form = ShownModel();
        // Saves under the given filter (or the one the dialog preselects) and returns the file's bytes.
        Func<int?, string, byte[]> export = (filter, extension) =>
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
            Timer save = new Timer { Interval = 200 };
            save.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "DialogForm").ToList().ForEach(f =>
            {
                save.Stop();
                object dialog = f.GetType().GetField("owner", Flags).GetValue(f);
                Func<string, Control> part = name => (Control)typeof(FileDialog).GetField(name, Flags).GetValue(dialog);
                if (filter != null) ((ComboBox)part("fileTypeComboBox")).SelectedIndex = filter.Value - 1;
                part("fileNameComboBox").Text = file;
                ((Button)part("openSaveButton")).PerformClick();
            });
            save.Start();
            ((ToolStripItem)typeof(MainForm).GetField("ExportImageItem", Flags).GetValue(form)).PerformClick();
            try
            {
                using (Bitmap picture = new Bitmap(file))
                    Assert.True(HasDrawing(picture, 0));
                return File.ReadAllBytes(file);
            }
            finally
            {
                File.Delete(file);
            }
        };
        try
        {
            // The preselected PNG, and the fourth filter, JPEG.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, export(null, ".png").Take(4));
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, export(4, ".jpg").Take(3));
        }
        finally
        {
            MainWindow.Close(form);
        }
    }

    [Fact]
    public void PrintWritesThePictureOfTheWindowOnAPageOfTheDefaultQueue()
    {
        MainForm form = ShownModel();
        // The printer stand-in (cups-pdf) writes each printed page as a PDF file in ~/PDF of the user's home in /etc/passwd.
        string home = File.ReadLines("/etc/passwd").Select(line => line.Split(':')).First(user => user[0] == Environment.UserName)[5];
        string folder = Path.Combine(home, "PDF");
        Directory.CreateDirectory(folder);
        string[] before = Directory.GetFiles(folder, "*.pdf");
        ((ToolStripItem)typeof(MainForm).GetField("PrintItem", Flags).GetValue(form)).PerformClick();
        MainWindow.Close(form);
        // The page is read once the queue has written it whole (up to its end-of-file mark).
        string pdf = null;
        for (Stopwatch watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < 60; System.Threading.Thread.Sleep(500))
            if ((pdf = Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault()) != null && File.ReadAllText(pdf).TrimEnd().EndsWith("%%EOF")) break;
        Assert.NotNull(pdf);
        string page = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        try
        {
            Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 30 -singlefile \"" + pdf + "\" \"" + page + "\"") { UseShellExecute = false }).WaitForExit(30000);
            // The picture fills the width of the page: its right half is drawn on too.
            using (Bitmap picture = new Bitmap(page + ".png"))
                Assert.True(HasDrawing(picture, picture.Width / 2));
        }
        finally
        {
            File.Delete(pdf);
            File.Delete(page + ".png");
        }
    }
}
