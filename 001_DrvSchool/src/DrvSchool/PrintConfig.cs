/*
 * Edits print settings (left and top margins and paper width and height in millimetres, plus
 * background and landscape flags) and loads and saves them through common under the keys left,
 * top, width, height, printbg and landscape. Text fields are stored exactly as typed, and the
 * flags are stored as "1" or "0".
 */
using System.Windows.Forms;
using Newtonsoft.Json;
using Update_GARNOVO;

namespace DrvSchool

{
    public partial class PrintConfig : Form
    {
        public PrintConfig()
        {
            InitializeComponent();
            textBox1.Text = common.getValue("left");
            textBox2.Text = common.getValue("top");
            textBox3.Text = common.getValue("width");
            textBox4.Text = common.getValue("height");
            // Any stored value other than "1" leaves the box unchecked.
            checkBox1.Checked = common.getValue("printbg") == "1";
            checkBox2.Checked = common.getValue("landscape") == "1";
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            common.setValue("left", textBox1.Text);
            common.setValue("top", textBox2.Text);
            common.setValue("width", textBox3.Text);
            common.setValue("height", textBox4.Text);
            common.setValue("printbg", checkBox1.Checked ? "1" : "0");
            common.setValue("landscape", checkBox2.Checked ? "1" : "0");
            DialogResult = DialogResult.OK;
        }
    }
}
