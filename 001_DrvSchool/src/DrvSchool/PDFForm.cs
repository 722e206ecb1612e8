/*
 * A resizable window that shows one URL in an embedded browser, with the URL as its title.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrvSchool
{
	public class PDFForm : Form
	{
		private IContainer components;

		private WebBrowser webBrowser1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PDFForm(string url, string filetype)
		{
			// The browser is created in InitializeComponent, which is why navigation comes after
			// it.
			InitializeComponent();
			Text = url;
			webBrowser1.Navigate(url);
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
			webBrowser1 = new WebBrowser();
			SuspendLayout();
			webBrowser1.Dock = DockStyle.Fill;
			ClientSize = new System.Drawing.Size(900, 700);
			Controls.Add(webBrowser1);
			ResumeLayout(false);
		}
	}
}
