using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrvSchool
{
	/// <summary>
	/// Separate window with its own browser; url and filetype are given once, at construction.
	/// </summary>
	public class PDFForm : Form
	{
		private IContainer components;

		private WebBrowser webBrowser1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PDFForm(string url, string filetype)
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
