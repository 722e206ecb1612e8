using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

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
    }
}
