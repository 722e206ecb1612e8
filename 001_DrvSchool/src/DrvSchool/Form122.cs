/*
 * Declares a COM-visible form with two separate hashtables (htglobal and @global), a host string,
 * a password string, a worker thread field, and panels, labels and three WebBrowser controls.
 * ComVisible(true) lets COM clients reach its public members.
 */
using Newtonsoft.Json;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrvSchool
{
    [ComVisible(true)]
    public class Form122 : System.Windows.Forms.Form
    {
        public Hashtable htglobal;
        public Hashtable @global;
        private string host122;
        private string pwd;
        private System.Threading.Thread workerThread;
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private WebBrowser webBrowser1;
        private Panel panel4;
        private WebBrowser webBrowser2;
        private Label label1;
        private Label label2;
        private Label label3;
        private WebBrowser webBrowser3;
        private Label label4;
    }
}
