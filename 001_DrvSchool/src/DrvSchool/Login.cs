using System;
using System.Collections;
using System.Collections.Specialized;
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
        /// <summary>
        /// The @ prefix lets the contextual keyword global serve as a field name.
        /// </summary>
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
            checkBox1.Checked = textBox2.Text != "";
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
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
                form["pwd"] = Md5(textBox2.Text);
                form["mac"] = MacAddress();
                byte[] answer = new WebClient().UploadValues(common.getValue("host") + "/login", form);
                JObject result = JObject.Parse(Encoding.UTF8.GetString(answer));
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
                common.setValue("pwd", checkBox1.Checked ? textBox2.Text : "");
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                new Modal(ex.Message).ShowDialog();
            }
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
            }
        }

        // The physical address of the first network interface that is not the loopback.
        private static string MacAddress()
        {
            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    return item.GetPhysicalAddress().ToString();
                }
            }
            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            Label title = new System.Windows.Forms.Label();
            Label login = new System.Windows.Forms.Label();
            Label account = new System.Windows.Forms.Label();
            Label password = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(45, 108, 181);
            this.panel1.Controls.Add(title);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 40);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // title
            // 
            title.AutoSize = true;
            title.ForeColor = System.Drawing.Color.White;
            title.Location = new System.Drawing.Point(12, 12);
            title.Text = "Вход в систему";
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(326, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 28);
            this.label1.Text = "×";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // account
            // 
            account.AutoSize = true;
            account.Location = new System.Drawing.Point(30, 73);
            account.Text = "Логин";
            // 
            // password
            // 
            password.AutoSize = true;
            password.Location = new System.Drawing.Point(30, 113);
            password.Text = "Пароль";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(100, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(220, 22);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(100, 110);
            this.textBox2.Name = "textBox2";
            this.textBox2.PasswordChar = '*';
            this.textBox2.Size = new System.Drawing.Size(220, 22);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(100, 146);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Запомнить пароль";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(45, 108, 181);
            this.panel2.Controls.Add(login);
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Location = new System.Drawing.Point(60, 184);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 36);
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // login
            // 
            login.Dock = System.Windows.Forms.DockStyle.Fill;
            login.ForeColor = System.Drawing.Color.White;
            login.Text = "Войти";
            login.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            login.Click += new System.EventHandler(this.panel2_Click);
            // 
            // Login
            // 
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.Controls.Add(this.panel1);
            this.Controls.Add(account);
            this.Controls.Add(password);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Вход";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
