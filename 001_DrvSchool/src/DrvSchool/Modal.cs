using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrvSchool
{
	/// <summary>
	/// Message window built around one label; the text arrives only through the constructor, so
	/// each message needs a new instance.
	/// </summary>
	public class Modal : Form
	{
		private IContainer components;

		private Label label1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Modal(string msg)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Modal_FormClosing(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
		}
	}
}
