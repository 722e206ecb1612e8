/*
 * Shows a borderless login dialog that posts the user name, a password hash and a MAC address to
 * the configured host's /login address. On a zero code in the JSON reply, each data property is
 * copied as a string into the global table, the credentials are saved through common and the
 * dialog returns OK. A nonzero code or any exception shows a Modal and keeps the dialog open.
 * Dragging the top panel moves the window, and its × label cancels.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using Update_GARNOVO;

namespace DrvSchool
{
    public class Login : Form
    {
        public DllInvoke cardBridge;
        public System.Collections.Hashtable @global;

        //for moving form
        private string val;
        private Point mouseOff;
        private bool leftFlag;

        private IContainer components;
        private TextBox textBox1;
        private TextBox textBox2;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private CheckBox checkBox1;

        public Login()
        {
            InitializeComponent();
            global = new Hashtable();
            textBox1.Text = common.getValue("user");
            textBox2.Text = common.getValue("pwd");
            // The box starts checked only when a saved password exists, because an unchecked login
            // saves an empty one.
            checkBox1.Checked = textBox2.Text != "";
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the negated press point, so adding it to the screen cursor later gives the
                // form's corner: a press at (20,10) with the cursor at (500,300) puts the form at
                // (480,290).
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            leftFlag = false;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void panel2_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "" || textBox2.Text == "")
            {
                new Modal("Введите логин и пароль").ShowDialog();
                return;
            }
            try
            {
                NameValueCollection form = new NameValueCollection();
                form["user"] = textBox1.Text;
                // Sends the lowercase hex MD5 of the UTF-8 password with the dashes removed (32
                // characters), not the typed text.
                form["pwd"] = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(textBox2.Text))).Replace("-", "").ToLower();
                // The physical address of the first interface that is not the loopback.
                form["mac"] = NetworkInterface.GetAllNetworkInterfaces().First(item => item.NetworkInterfaceType != NetworkInterfaceType.Loopback).GetPhysicalAddress().ToString();
                byte[] answer = new WebClient().UploadValues(common.getValue("host") + "/login", form);
                JObject result = JObject.Parse(Encoding.UTF8.GetString(answer));
                // A reply that is not JSON or has no code ends in the catch below.
                if ((int)result["code"] != 0)
                {
                    new Modal((string)result["msg"]).ShowDialog();
                    return;
                }
                foreach (JProperty item in result["data"])
                {
                    global[item.Name] = item.Value.ToString();
                }
                common.setValue("user", textBox1.Text);
                // The password is kept only when remember is checked, and an empty string
                // otherwise overwrites any earlier one.
                common.setValue("pwd", checkBox1.Checked ? textBox2.Text : "");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new Modal(ex.Message).ShowDialog();
            }
        }

        private void InitializeComponent()
        {
            Label signIn = new Label();
            textBox1 = new TextBox();
            textBox2 = new TextBox();
            panel1 = new Panel();
            label1 = new Label();
            panel2 = new Panel();
            checkBox1 = new CheckBox();
            SuspendLayout();
            panel1.BackColor = Color.FromArgb(45, 108, 181);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Size = new Size(360, 40);
            panel1.MouseDown += panel1_MouseDown;
            panel1.MouseMove += panel1_MouseMove;
            panel1.MouseUp += panel1_MouseUp;
            label1.Font = new Font("Microsoft Sans Serif", 14F);
            label1.ForeColor = Color.White;
            label1.Location = new Point(326, 6);
            label1.Size = new Size(28, 28);
            label1.Text = "×";
            label1.Click += label1_Click;
            textBox1.Location = new Point(60, 70);
            textBox1.Size = new Size(240, 22);
            textBox2.Location = new Point(60, 110);
            textBox2.PasswordChar = '*';
            textBox2.Size = new Size(240, 22);
            checkBox1.AutoSize = true;
            checkBox1.Location = new Point(60, 146);
            checkBox1.Text = "Запомнить пароль";
            panel2.BackColor = Color.FromArgb(45, 108, 181);
            panel2.Controls.Add(signIn);
            panel2.Location = new Point(60, 184);
            panel2.Size = new Size(240, 36);
            panel2.Click += panel2_Click;
            signIn.Dock = DockStyle.Fill;
            signIn.ForeColor = Color.White;
            signIn.Text = "Войти";
            signIn.TextAlign = ContentAlignment.MiddleCenter;
            signIn.Click += panel2_Click;
            ClientSize = new Size(360, 250);
            Controls.AddRange(new Control[] { panel1, textBox1, textBox2, checkBox1, panel2 });
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Вход";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
