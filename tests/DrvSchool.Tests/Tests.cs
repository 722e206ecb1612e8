/*
 * End-to-end tests of the sign-in, main, print-settings and full-screen windows, plus the ini
 * reader. They set text and checks on designer fields and press buttons with TestSupport's
 * helpers. Network tests run against a StandInServer; the ID card test feeds the reader a file
 * through TERMB_CARD. The print test prints to the default printer and reads the PDF back with
 * pdftotext. Tests run one at a time, as their shared config.ini, environment and open forms
 * require.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Update_GARNOVO;
using Xunit;
using Zalsanor;
using static DrvSchool.Tests.TestSupport;

namespace DrvSchool.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void PageSetsAndReadsASettingInConfigIni()
        {
            Main main = new Main(new Hashtable());
            main.setConf("printbg", "1");
            Assert.Equal("1", main.getConf("printbg"));
            Assert.Equal("1.0.0", common.getValue_version("version"));
        }

        [Fact]
        public void IniReadsOnlyItsSectionAndWritesKeepingOtherLines()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "rules.ini");
            File.WriteAllText(path, "; note\n[other]\nkey=other\n[conf]\nkey = 1\nkeep=2\n\n[last]\nx=3\n");
            ini file = new ini("rules.ini");
            Assert.Equal("1", file.IniReadValue("conf", "key"));
            // keep exists only in [conf], so it is not found in [other].
            Assert.Equal("", file.IniReadValue("other", "keep"));
            // The replaced line is written as key=value, so "key = 1" loses its spaces.
            file.IniWriteValue("conf", "key", "5");
            file.IniWriteValue("conf", "added", "6");
            // With no [new] section, its header and entry are appended at the end of the file.
            file.IniWriteValue("new", "key", "7");
            Assert.Equal("; note\n[other]\nkey=other\n[conf]\nkey=5\nkeep=2\nadded=6\n\n[last]\nx=3\n[new]\nkey=7\n", File.ReadAllText(path));
            File.Delete(path);
            Assert.Equal("", file.IniReadValue("conf", "key"));
            // With the file gone, the write creates it holding just the section and the key.
            file.IniWriteValue("conf", "key", "8");
            Assert.Equal("[conf]\nkey=8\n", File.ReadAllText(path));
            File.Delete(path);
        }
    }

    public class SignInTests
    {
        // Fills the form, asks to remember the password and clicks the sign-in button.
        static Login SignIn(string user, string pwd)
        {
            Login login = new Login();
            Field<TextBox>(login, "textBox1").Text = user;
            Field<TextBox>(login, "textBox2").Text = pwd;
            Field<CheckBox>(login, "checkBox1").Checked = true;
            // panel2 serves as the sign-in button.
            Click(Field<Panel>(login, "panel2"));
            return login;
        }

        [Fact]
        public void SignInOpensMainWithTheAccountsNameAndMenu()
        {
            using (StandInServer server = new StandInServer())
            {
                Login login = SignIn("teacher", "secret");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(server.Url + "/index.html", login.global["url"]);
                // Because checkBox1 was ticked, a fresh Login shows the saved password.
                Assert.Equal("secret", Field<TextBox>(new Login(), "textBox2").Text);
                Main main = new Main(login.global);
                main.Show();
                Assert.Equal("Петров Пётр", Field<Label>(main, "label2").Text);
                Assert.Equal(new[] { true, false, true, false }, new[] { "DA", "BA", "Enter", "Recharging" }.Select(item => Field<ToolStripMenuItem>(main, item).Available));
                main.Close();
            }
        }

        [Fact]
        public void RefusedSignInSaysWhyAndStays()
        {
            using (StandInServer server = new StandInServer())
            {
                Assert.Equal("Введите логин и пароль", ModalText(() => SignIn("teacher", "")));
                // The empty-password check runs before any request reaches the server.
                Assert.DoesNotContain("POST", server.Log);
                Login login = null;
                Assert.Equal("Неверный логин или пароль", ModalText(() => login = SignIn("teacher", "wrong")));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            // Once the server process is killed, a correct sign-in still ends in a Modal; its text
            // is not pinned.
            Assert.NotNull(ModalText(() => SignIn("teacher", "secret")));
        }
    }

    public class IdCardTests
    {
        static JObject Card()
        {
            // Main keeps the data for the page in the private static cardJson, as a JSON string.
            return JObject.Parse((string)typeof(Main).GetField("cardJson", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }

        [Fact]
        public void CardOnTheReaderFillsTheWindowAndThePageData()
        {
            string card = Path.GetTempFileName(), photo = Path.GetTempFileName();
            File.WriteAllText(photo, "BM");
            File.WriteAllBytes(card, Encoding.GetEncoding("GB2312").GetBytes("name=张三\nidcode=110101199001011234\naddress=北京市\nphoto=" + photo));
            // TERMB_CARD makes the reader take the card from this file.
            Environment.SetEnvironmentVariable("TERMB_CARD", card);
            Main main = new Main(new Hashtable());
            main.ReadIDCard_New();
            Assert.Equal("张三", Field<Label>(main, "label3").Text);
            Assert.Equal("110101199001011234", Field<Label>(main, "label4").Text);
            Assert.Equal("北京市", (string)Card()["address"]);
            // The photo file holds the two bytes "BM", which are "Qk0=" in base64.
            Assert.Equal("Qk0=", (string)Card()["photo"]);
            // Without the reader's photo the page gets the placeholder, as PNG.
            File.Delete("zp.bmp");
            File.WriteAllText(card, "name=Li");
            main.ReadIDCard_New();
            // iVBORw0KGgo is how the base64 of a PNG signature begins.
            Assert.StartsWith("iVBORw0KGgo", (string)Card()["photo"]);
            // Cleared so that later tests find no card on the reader.
            Environment.SetEnvironmentVariable("TERMB_CARD", null);
        }

        [Fact]
        public void NoCardSaysSo()
        {
            Main main = new Main(new Hashtable());
            // Relies on TERMB_CARD being unset; the name label stays empty.
            Assert.Equal("Положите карту на считыватель", ModalText(main.ReadIDCard_New));
            Assert.Equal("", Field<Label>(main, "label3").Text);
        }
    }

    public class PrintTests
    {
        static readonly string[] Keys = { "left", "top", "width", "height", "printbg", "landscape" };

        [Fact]
        public void PrintPutsEachValueInItsPlace()
        {
            // Blank margins, size and flags keep stored offsets from moving the printed text.
            foreach (string key in Keys)
                common.setValue(key, "");
            // CUPS-PDF, the default printer, writes to ~/PDF.
            string folder = Environment.GetEnvironmentVariable("HOME") + "/PDF", pdf = null;
            // Files already in the folder are remembered so that only the new PDF is picked.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Main main = new Main(new Hashtable());
            main.Print("{\"PrintItemList\":[{\"Name\":\"student\",\"X\":20,\"Y\":30,\"FontSize\":14},{\"Name\":\"sum\",\"X\":20,\"Y\":50,\"FontSize\":12}]}", "{\"student\":\"Ivanov\",\"sum\":1500}", null);
            // Polls for a new non-empty file, at most 60 × 500 ms = 30 s.
            for (int i = 0; i < 60 && pdf == null; i++, Thread.Sleep(500))
                pdf = Directory.Exists(folder) ? Directory.GetFiles(folder).Except(before).FirstOrDefault(file => new FileInfo(file).Length > 0) : null;
            // Gives the printer time to finish the file once it has grown beyond zero bytes.
            Thread.Sleep(500);
            // -bbox lists each word with its box in points, 72 to the inch, so 1 mm = 72 / 25.4 ≈
            // 2.835 pt.
            string page = Process.Start(new ProcessStartInfo("pdftotext", "-bbox " + pdf + " -") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();
            // Top left corners in points near 20 mm = 56.7 pt across, 30 mm = 85 pt and 50 mm = 141.7 pt down.
            Assert.Matches("xMin=\"5[4-9][.0-9]*\" yMin=\"(8[5-9]|9[01])[.0-9]*\"[^>]*>Ivanov<", page);
            Assert.Matches("xMin=\"5[4-9][.0-9]*\" yMin=\"14[2-8][.0-9]*\"[^>]*>1500<", page);
            // A template that is not a string gives the no-data message instead of a printout.
            Assert.Equal("Нет данных для печати", ModalText(() => main.Print(42, "{}", null)));
        }

        [Fact]
        public void PrintSettingsAreSavedToConfigIni()
        {
            PrintConfig settings = new PrintConfig();
            for (int i = 1; i <= 4; i++)
                Field<TextBox>(settings, "textBox" + i).Text = i + "0";
            Field<CheckBox>(settings, "checkBox1").Checked = true;
            Field<CheckBox>(settings, "checkBox2").Checked = true;
            Click(Field<Button>(settings, "button1"));
            Assert.Equal(DialogResult.OK, settings.DialogResult);
            Assert.Equal(new[] { "10", "20", "30", "40", "1", "1" }, Keys.Select(common.getValue));
            // A new PrintConfig loads its boxes from config.ini, so the saved width comes back.
            Assert.Equal("30", Field<TextBox>(new PrintConfig(), "textBox3").Text);
        }
    }

    public class WindowsTests
    {
        [Fact]
        public void FullScreenDownloadsTheFileWithTheCookies()
        {
            string desktop = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Points the desktop at a fresh temp folder, so the saved file's path is known and
            // starts out absent.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            using (StandInServer server = new StandInServer())
            {
                common.InternetSetCookie(server.Url, "session", "42; path=/");
                new Main(new Hashtable()).GotoFullWin(server.Url + "/index.html", "Документ");
                fullscreen window = Application.OpenForms.OfType<fullscreen>().Single();
                Assert.Equal("Документ", window.Text);
                string saved = Path.Combine(desktop, "index.html");
                // The window's only button saves the page to the desktop and reports the path in a
                // Modal.
                Assert.Equal("Файл сохранён: " + saved, ModalText(window.Controls.OfType<Button>().Single().PerformClick));
                Assert.Equal(File.ReadAllText(Stubs + "/www/index.html"), File.ReadAllText(saved));
                Assert.Contains("GET /index.html Cookie: session=42", server.Log);
                // No cookie is returned for a host other than the one it was set for.
                Assert.Null(FullWebBrowserCookie.GetCookieInternal(new Uri("http://other.test/"), false));
                window.Close();
            }
        }

        [Fact]
        public void NewPageOpensTheUrlInItsOwnWindow()
        {
            // Only the new window's title is checked; it is the URL it was given.
            new Main(new Hashtable()).NewPage("http://127.0.0.1:1/report.pdf");
            PDFForm page = Application.OpenForms.OfType<PDFForm>().Single();
            Assert.Equal("http://127.0.0.1:1/report.pdf", page.Text);
            page.Close();
        }
    }
}
