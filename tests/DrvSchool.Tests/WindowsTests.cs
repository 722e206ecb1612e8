using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Update_GARNOVO;
using Xunit;
using Zalsanor;
using static DrvSchool.Tests.TestSupport;

namespace DrvSchool.Tests
{
    public class WindowsTests
    {
        [Fact]
        public void CookieSetForAHostComesBackOnlyForIt()
        {
            Assert.True(common.InternetSetCookie("http://school.test/login", "sid", "abc; path=/"));
            Assert.True(common.InternetSetCookie("http://school.test/", "lang", "ru"));
            Assert.Equal("sid=abc; lang=ru", FullWebBrowserCookie.GetCookieInternal(new Uri("http://school.test:8080/page"), false));
            Assert.Null(FullWebBrowserCookie.GetCookieInternal(new Uri("http://other.test/"), false));
        }

        [Fact]
        public void FullScreenDownloadsTheFileWithTheCookies()
        {
            string desktop = Path.Combine(Path.GetTempPath(), "desktop-" + Guid.NewGuid());
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            using (StandInServer server = new StandInServer())
            {
                common.InternetSetCookie(server.Url + "/", "session", "42");
                Main main = new Main(new Hashtable());
                main.GotoFullWin(server.Url + "/index.html", "Документ");
                fullscreen window = Application.OpenForms.OfType<fullscreen>().Single();
                Assert.Equal("Документ", window.Text);
                Button download = window.Controls.OfType<Button>().Single();

                string saved = Path.Combine(desktop, "index.html");
                Assert.Equal("Файл сохранён: " + saved, ModalText(download.PerformClick));
                Assert.Equal(File.ReadAllText(Path.Combine(Root, "stubs", "www", "index.html")), File.ReadAllText(saved));
                Assert.Contains("GET /index.html Cookie: session=42", server.Log);
                window.Close();
            }
            Directory.Delete(desktop, true);
        }

        [Fact]
        public void NewPageOpensTheUrlInItsOwnWindow()
        {
            Main main = new Main(new Hashtable());
            main.NewPage("http://127.0.0.1:1/files/report.pdf");
            PDFForm page = Application.OpenForms.OfType<PDFForm>().Single();
            Assert.Equal("http://127.0.0.1:1/files/report.pdf", page.Text);
            page.Close();
        }
    }
}
