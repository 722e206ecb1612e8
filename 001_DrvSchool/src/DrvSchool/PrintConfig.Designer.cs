using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json;

namespace DrvSchool
{
	public partial class PrintConfig
	{
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Label label11;

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // dcBindConfig
            // 
            this.ClientSize = new System.Drawing.Size(444, 378);
            this.Name = "dcBindConfig";
            this.ResumeLayout(false);

		}
	}
}
