/*
 * A fixed-size dialog showing one message and an OK button. Callers open it with ShowDialog, so
 * their code waits until it closes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrvSchool
{
	public class Modal : Form
	{
		private IContainer components;

		private Label label1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modal(string msg)
		{
			// InitializeComponent has to run first, because it creates label1.
			InitializeComponent();
			label1.Text = msg;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Closing ends ShowDialog. The Enter key does the same through AcceptButton.
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Modal_FormClosing(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Button button1 = new Button();
			label1 = new Label();
			SuspendLayout();
			label1.Location = new System.Drawing.Point(12, 12);
			label1.Size = new System.Drawing.Size(316, 60);
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			button1.Location = new System.Drawing.Point(130, 80);
			button1.Size = new System.Drawing.Size(80, 28);
			button1.Text = "OK";
			button1.Click += button1_Click;
			AcceptButton = button1;
			ClientSize = new System.Drawing.Size(340, 120);
			Controls.Add(label1);
			Controls.Add(button1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Сообщение";
			ResumeLayout(false);
		}
	}
}
