using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrvSchool
{
	/// <summary>
	/// ComVisible like Main, so its public members are reachable through COM; the type name is what
	/// other code constructs.
	/// </summary>
	[ComVisible(true)]
	public class fullscreen : Form
	{
		/// <summary>
		/// Kept from the constructor so later handlers, such as Button_Filedown, can reuse the
		/// address.
		/// </summary>
		private string targetUrl;

		private IContainer components;

		private WebBrowser webBrowser1;

		private PictureBox pictureBox1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public fullscreen(string url_t, string type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Filedown(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pictureBox2_Click(object sender, System.EventArgs e)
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
