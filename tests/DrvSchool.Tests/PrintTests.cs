using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Update_GARNOVO;
using Xunit;
using static DrvSchool.Tests.TestSupport;

namespace DrvSchool.Tests
{
    public class PrintTests
    {
        // Where the default printer, CUPS-PDF, puts its files.
        static readonly string PdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        static string[] Pdfs()
        {
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        static void AssertAt(string page, string word, double x, double y)
        {
            Match box = Regex.Match(page, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\"[^>]*>" + word + "<");
            Assert.True(box.Success, word + " is not on the page");
            Assert.InRange(double.Parse(box.Groups[1].Value, CultureInfo.InvariantCulture), x - 5, x + 5);
            Assert.InRange(double.Parse(box.Groups[2].Value, CultureInfo.InvariantCulture), y - 5, y + 6);
        }

        [Fact]
        public void PrintPutsEachValueInItsPlace()
        {
            foreach (string key in new[] { "left", "top", "width", "height" })
                common.setValue(key, "");
            string format = "{\"PrintItemList\":[{\"Name\":\"student\",\"X\":20,\"Y\":30,\"FontSize\":14},{\"Name\":\"sum\",\"X\":20,\"Y\":50,\"FontSize\":12}]}";
            string[] before = Pdfs();
            Main main = new Main(new Hashtable());
            main.Print(format, "{\"student\":\"Ivanov\",\"sum\":\"1500\"}", null);

            string pdf = null;
            for (int i = 0; i < 60 && pdf == null; i++, Thread.Sleep(500))
                pdf = Pdfs().Except(before).FirstOrDefault(file => new FileInfo(file).Length > 0);
            Assert.NotNull(pdf);
            Thread.Sleep(500);
            Process text = Process.Start(new ProcessStartInfo("pdftotext", "-bbox \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string page = text.StandardOutput.ReadToEnd();
            // Each value's top left corner, in points: 20 mm is 56.7 pt, 30 mm 85 pt, 50 mm 141.7 pt.
            AssertAt(page, "Ivanov", 56.7, 85);
            AssertAt(page, "1500", 56.7, 141.7);

            Assert.Equal("Нет данных для печати", ModalText(() => main.Print(42, "{}", null)));
        }

        [Fact]
        public void PrintSettingsAreSavedToConfigIni()
        {
            PrintConfig settings = new PrintConfig();
            Field<TextBox>(settings, "textBox1").Text = "5";
            Field<TextBox>(settings, "textBox2").Text = "6";
            Field<TextBox>(settings, "textBox3").Text = "210";
            Field<TextBox>(settings, "textBox4").Text = "99";
            Field<CheckBox>(settings, "checkBox1").Checked = true;
            Field<CheckBox>(settings, "checkBox2").Checked = true;
            Click(Field<Button>(settings, "button1"));
            Assert.Equal(DialogResult.OK, settings.DialogResult);
            Assert.Equal(new[] { "5", "6", "210", "99", "1", "1" },
                new[] { "left", "top", "width", "height", "printbg", "landscape" }.Select(common.getValue));
            Assert.Equal("210", Field<TextBox>(new PrintConfig(), "textBox3").Text);
            foreach (string key in new[] { "left", "top", "width", "height", "printbg", "landscape" })
                common.setValue(key, "");
        }
    }
}
