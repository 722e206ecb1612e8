using System.Windows.Forms;
using Update_GARNOVO;
using Xunit;
using static DrvSchool.Tests.TestSupport;

namespace DrvSchool.Tests
{
    public class SignInTests
    {
        static Login Fill(string user, string pwd, bool remember = false)
        {
            Login login = new Login();
            Field<TextBox>(login, "textBox1").Text = user;
            Field<TextBox>(login, "textBox2").Text = pwd;
            Field<CheckBox>(login, "checkBox1").Checked = remember;
            return login;
        }

        [Fact]
        public void SignInOpensMainWithTheAccountsNameAndMenu()
        {
            using (StandInServer server = new StandInServer())
            {
                Login login = Fill("teacher", "secret");
                Click(Field<Panel>(login, "panel2"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal(server.Url + "/index.html", login.global["url"]);
                Assert.Equal("teacher", common.getValue("user"));
                Assert.Equal("", common.getValue("pwd"));

                Main main = new Main(login.global);
                main.Show();
                Assert.Equal("Петров Пётр", Field<Label>(main, "label2").Text);
                Assert.True(Field<ToolStripMenuItem>(main, "DA").Available);
                Assert.True(Field<ToolStripMenuItem>(main, "Enter").Available);
                Assert.False(Field<ToolStripMenuItem>(main, "BA").Available);
                Assert.False(Field<ToolStripMenuItem>(main, "Recharging").Available);
                main.Close();
            }
        }

        [Fact]
        public void RefusedSignInShowsWhyAndStays()
        {
            using (StandInServer server = new StandInServer())
            {
                Login login = Fill("teacher", "");
                Assert.Equal("Введите логин и пароль", ModalText(() => Click(Field<Panel>(login, "panel2"))));
                Assert.DoesNotContain("POST", server.Log);

                login = Fill("teacher", "wrong");
                Assert.Equal("Неверный логин или пароль", ModalText(() => Click(Field<Panel>(login, "panel2"))));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
            }
            Login offline = Fill("teacher", "secret");
            Assert.NotNull(ModalText(() => Click(Field<Panel>(offline, "panel2"))));
            Assert.NotEqual(DialogResult.OK, offline.DialogResult);
        }

        [Fact]
        public void RememberedPasswordFillsTheForm()
        {
            using (new StandInServer())
            {
                Login login = Fill("admin", "123456", true);
                Click(Field<Panel>(login, "panel2"));
            }
            Login next = new Login();
            Assert.Equal("admin", Field<TextBox>(next, "textBox1").Text);
            Assert.Equal("123456", Field<TextBox>(next, "textBox2").Text);
            Assert.True(Field<CheckBox>(next, "checkBox1").Checked);
        }
    }
}
