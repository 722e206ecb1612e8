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
            this.button1 = new Button();
            this.label1 = new Label();
            this.button2 = new Button();
            this.textBox1 = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.textBox2 = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.textBox3 = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.textBox4 = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.label11 = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.label1.Location = new Point(30, 20);
            this.label1.Text = "Настройка печати";
            this.label2.Location = new Point(30, 63);
            this.label2.Text = "Отступ слева";
            this.textBox1.Location = new Point(170, 60);
            this.textBox1.Size = new Size(180, 22);
            this.label3.Location = new Point(360, 63);
            this.label3.Text = "мм";
            this.label4.Location = new Point(30, 103);
            this.label4.Text = "Отступ сверху";
            this.textBox2.Location = new Point(170, 100);
            this.textBox2.Size = new Size(180, 22);
            this.label5.Location = new Point(360, 103);
            this.label5.Text = "мм";
            this.label6.Location = new Point(30, 143);
            this.label6.Text = "Ширина бумаги";
            this.textBox3.Location = new Point(170, 140);
            this.textBox3.Size = new Size(180, 22);
            this.label7.Location = new Point(360, 143);
            this.label7.Text = "мм";
            this.label8.Location = new Point(30, 183);
            this.label8.Text = "Высота бумаги";
            this.textBox4.Location = new Point(170, 180);
            this.textBox4.Size = new Size(180, 22);
            this.label9.Location = new Point(360, 183);
            this.label9.Text = "мм";
            this.label10.Location = new Point(30, 223);
            this.label10.Text = "Фон";
            this.checkBox1.Location = new Point(170, 220);
            this.checkBox1.Text = "Печатать фон";
            this.label11.Location = new Point(30, 263);
            this.label11.Text = "Ориентация";
            this.checkBox2.Location = new Point(170, 260);
            this.checkBox2.Text = "Альбомная";
            this.button1.Location = new Point(120, 320);
            this.button1.Text = "Сохранить";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(230, 320);
            this.button2.Text = "Отмена";
            // 
            // dcBindConfig
            // 
            this.AcceptButton = this.button1;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(444, 378);
            this.Controls.AddRange(new Control[] { this.button1, this.label1, this.button2, this.textBox1, this.label2, this.label3, this.textBox2, this.label4, this.label5, this.textBox3, this.label6, this.label7, this.textBox4, this.label8, this.label9, this.label10, this.checkBox1, this.checkBox2, this.label11 });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "dcBindConfig";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Настройка печати";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
