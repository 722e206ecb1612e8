/*
 * A borderless, maximized window that shows one URL in an embedded browser. Its download button
 * saves the resource at that same URL to the user's desktop, sending the embedded browser's
 * cookies for it. The red box in the top-right corner closes the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Zalsanor;

namespace DrvSchool
{
	[ComVisible(true)]
	public class fullscreen : Form
	{
		private string targetUrl;

		private IContainer components;

		private WebBrowser webBrowser1;

		private PictureBox pictureBox1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public fullscreen(string url_t, string type)
		{
			InitializeComponent();
			Text = type;
			targetUrl = url_t;
			webBrowser1.Navigate(targetUrl);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Filedown(object sender, System.EventArgs e)
		{
			Uri uri = new Uri(targetUrl);
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			// Does nothing if the folder already exists.
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, Path.GetFileName(uri.LocalPath));
			WebClient client = new WebClient();
			// The page's session lives in the browser's cookies; the download sends them along.
			string cookie = FullWebBrowserCookie.GetCookieInternal(uri, false);
			// A null result means no cookie for this URI, so the request goes out without a Cookie
			// header.
			if (cookie != null)
			{
				client.Headers[HttpRequestHeader.Cookie] = cookie;
			}
			// The download is synchronous, so the window blocks until it finishes. If it fails,
			// the exception propagates and the confirmation below is not shown.
			client.DownloadFile(uri, file);
			new Modal("Файл сохранён: " + file).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button1_Click(object sender, System.EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			Close();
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
			Button download = new Button();
			webBrowser1 = new WebBrowser();
			pictureBox1 = new PictureBox();
			SuspendLayout();
			download.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			download.Location = new System.Drawing.Point(680, 8);
			download.Size = new System.Drawing.Size(80, 28);
			download.Text = "Скачать";
			download.Click += Button_Filedown;
			pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			pictureBox1.BackColor = System.Drawing.Color.IndianRed;
			pictureBox1.Location = new System.Drawing.Point(768, 8);
			pictureBox1.Size = new System.Drawing.Size(24, 24);
			pictureBox1.Click += pictureBox2_Click;
			webBrowser1.Dock = DockStyle.Fill;
			ClientSize = new System.Drawing.Size(800, 600);
			Controls.Add(download);
			Controls.Add(pictureBox1);
			Controls.Add(webBrowser1);
			FormBorderStyle = FormBorderStyle.None;
			WindowState = FormWindowState.Maximized;
			ResumeLayout(false);
		}
	}
}
