/*
 * Hosts a web application in an embedded browser and exposes this form to the page's script, so
 * the page can print, read an ID card, open extra windows and read or write settings. The
 * Hashtable handed over at startup gives the start page under "url" and the user name shown in the
 * header. Its keys DA, BA, Enter and Recharging decide which menu items appear and where each one
 * navigates. A card read stores its fields as JSON, shows the name and ID code in the header, and
 * passes the JSON back to the page's func_idcard function. Printing turns a JSON layout and JSON
 * values into one page, with offsets, paper size and flags read from common's settings.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Text;
using DrvSchool.Code;
using DrvSchool.Properties;
using IdCardReader;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Update_GARNOVO;

namespace DrvSchool
{
	[ComVisible(true)]
	public class Main : Form
	{
		private Form122 subForm;

		private Hashtable globalTable;

		private Hashtable configTable;

		private System.Threading.Timer taskTimer;

		private string pageUrl;

		private System.Windows.Forms.Timer uiTimer;

		/// <summary>
		/// Compact JSON of the last card read. Static, so every instance shares it; ReadIdCard sets
		/// it before FillData and func_idcard use it.
		/// </summary>
		private static string cardJson;

		/// <summary>
		/// Base64 of the card photo's bytes, set by ReadImageCard and copied into the JSON's
		/// "photo" field.
		/// </summary>
		private static string photoBase64;

		private static string thirdValue;

		private int firstCount;

		private int secondCount;

		private int thirdCount;

		private IContainer components;

		private Panel panel1;

		private Panel panel2;

		private ToolStripMenuItem DA;

		private ToolStripMenuItem BA;

		private ToolStripMenuItem ID;

		private ToolStripMenuItem Enter;

		private ToolStripMenuItem Recharging;

		private ToolStripMenuItem PrintItem;

		private PictureBox pictureBox1;

		private Label label1;

		private Label label2;

		private Label label3;

		private WebBrowser webBrowser1;

		private Label label4;

		private PictureBox close_main;

		private PictureBox min_main;

		private Label main_title;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Main(Hashtable global_)
		{
			InitializeComponent();
			// The table must hold a string under "url"; the cast below fails on any other type.
			globalTable = global_;
			pageUrl = (string)globalTable["url"];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Main_Load(object sender, EventArgs e)
		{
			// This form serves as window.external for the page's script, which is why the class is
			// ComVisible. It is set before the first navigation.
			webBrowser1.ObjectForScripting = this;
			label2.Text = (string)globalTable["name"];
			// Menu items are shown or hidden before the page loads.
			UpdateNavigation();
			webBrowser1.Navigate(pageUrl);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void task_func_run(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Runs for each completed document, so each newly loaded window also gets the handler
			// that hides script errors.
			webBrowser1.Document.Window.Error += webBrowser1_ScriptError;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FillData()
		{
			// Parses cardJson again rather than keeping the JObject, so FillData shows whatever
			// ReadIdCard stored last.
			JObject card = JObject.Parse(cardJson);
			label3.Text = (string)card["name"];
			label4.Text = (string)card["idcode"];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void func_idcard(string s)
		{
			// With no document loaded, the JSON is dropped; otherwise the page's global
			// func_idcard receives it as one string argument.
			if (webBrowser1.Document != null)
			{
				webBrowser1.Document.InvokeScript("func_idcard", new object[] { s });
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadIdCard()
		{
			// If opening the reader returns anything other than 1, the method shows a message and
			// stops, leaving earlier card data as it was.
			if (IdCardNative.CVR_InitComm(1001) != 1)
			{
				new Modal("Считыватель карт не подключён").ShowDialog();
				return;
			}
			if (IdCardNative.CVR_Authenticate() != 1)
			{
				// The connection is closed before the message, so the next attempt starts from a
				// closed port.
				IdCardNative.CVR_CloseComm();
				new Modal("Положите карту на считыватель").ShowDialog();
				return;
			}
			// Reads the card into the reader once; each field getter below then copies one field
			// out through ReadCardField.
			IdCardNative.CVR_Read_Content(4);
			JObject card = new JObject();
			card["name"] = ReadCardField(IdCardNative.GetPeopleName);
			card["sex"] = ReadCardField(IdCardNative.GetPeopleSex);
			card["nation"] = ReadCardField(IdCardNative.GetPeopleNation);
			card["birthday"] = ReadCardField(IdCardNative.GetPeopleBirthday);
			card["address"] = ReadCardField(IdCardNative.GetPeopleAddress);
			card["idcode"] = ReadCardField(IdCardNative.GetPeopleIDCode);
			card["department"] = ReadCardField(IdCardNative.GetDepartment);
			card["startdate"] = ReadCardField(IdCardNative.GetStartDate);
			card["enddate"] = ReadCardField(IdCardNative.GetEndDate);
			// The photo is read while the connection is still open and goes into the same JSON as
			// the text fields.
			ReadImageCard();
			card["photo"] = photoBase64;
			IdCardNative.CVR_CloseComm();
			// Formatting.None gives single-line JSON for the header and the page script.
			cardJson = card.ToString(Formatting.None);
			// The header is updated first, then the page gets the JSON.
			FillData();
			func_idcard(cardJson);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadImageCard()
		{
			// Readers write the photo of the card just read to zp.bmp in the current folder.
			if (File.Exists("zp.bmp"))
			{
				// The file's bytes are sent unchanged as BMP. The fallback below is the bundled
				// placeholder re-encoded as PNG, so the page may get either format.
				photoBase64 = Convert.ToBase64String(File.ReadAllBytes("zp.bmp"));
				return;
			}
			using (MemoryStream stream = new MemoryStream())
			{
				Resources.GetPhotoImage().Save(stream, ImageFormat.Png);
				photoBase64 = Convert.ToBase64String(stream.ToArray());
			}
		}

		/// <summary>
		/// Matches the native getters passed in: the first byte of the buffer and the length, both
		/// by reference.
		/// </summary>
		private delegate int CardFieldReader(ref byte data, ref int length);

		// One field of the card just read, GB2312 bytes as the reader gives them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadCardField(CardFieldReader read)
		{
			// length goes in as the buffer's capacity (256), and afterwards it is taken as the
			// number of bytes to decode. For example, if a getter leaves 6, then 6 bytes decode as
			// GB2312, typically 3 Chinese characters, and Trim strips surrounding blanks.
			byte[] buffer = new byte[256];
			int length = buffer.Length;
			read(ref buffer[0], ref length);
			return Encoding.GetEncoding("GB2312").GetString(buffer, 0, length).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckSubLicense()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_blank_Clock(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Main_Shown(object sender, EventArgs e)
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string isWinForm()
		{
			// Page script that calls this gets the string "1".
			return "1";
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Print(object printFormat, object printData, object background)
		{
			// A null document means the "no data" message was already shown, so nothing is sent to
			// the printer.
			PrintDocument document = CreatePrintDocument(printFormat, printData, background, false);
			if (document != null)
			{
				document.Print();
			}
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrintPre(object printFormat, object printData, object background)
		{
			// preview is true here, so a background image is drawn whenever one is given, whatever
			// the "printbg" setting says.
			PrintDocument document = CreatePrintDocument(printFormat, printData, background, true);
			if (document != null)
			{
				PrintPreviewDialog dialog = new PrintPreviewDialog();
				dialog.Document = document;
				dialog.ShowDialog();
			}
		}

		// Print and PrintPre's page: each item draws data[Name] at X + left, Y + top (mm). The
		// background (path or URL) covers the page in the preview, in print only with printbg "1".
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PrintDocument CreatePrintDocument(object printFormat, object printData, object background, bool preview)
		{
			string format = printFormat as string;
			string data = printData as string;
			// The arguments arrive from script as object; anything other than a string counts as
			// missing.
			if (format == null || data == null)
			{
				new Modal("Нет данных для печати").ShowDialog();
				return null;
			}
			// The layout JSON supplies PrintItemList; each item's Name is also the key looked up
			// in the values JSON.
			PrintPage page = JsonConvert.DeserializeObject<PrintPage>(format);
			JObject values = JObject.Parse(data);
			// Missing or unparseable settings count as 0, so the offsets default to none.
			float left = ConfigNumber("left");
			float top = ConfigNumber("top");
			float width = ConfigNumber("width");
			float height = ConfigNumber("height");
			string image = background as string;
			bool drawBackground = !string.IsNullOrEmpty(image) && (preview || common.getValue("printbg") == "1");
			PrintDocument document = new PrintDocument();
			// The printer's default paper is kept unless both sizes are positive. For example,
			// width 210 mm gives 210 / 0.254 = 826.77, truncated to 826 hundredths of an inch.
			if (width > 0 && height > 0)
			{
				// PaperSize is in hundredths of an inch.
				document.DefaultPageSettings.PaperSize = new PaperSize("Custom", (int)(width / 0.254f), (int)(height / 0.254f));
			}
			// Only the exact string "1" selects landscape.
			document.DefaultPageSettings.Landscape = common.getValue("landscape") == "1";
			// Runs when Print or the preview renders the page. HasMorePages is never set, so each
			// document is one page.
			document.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				if (drawBackground)
				{
					// The image is fetched each time a page is drawn and stretched over the whole
					// page bounds.
					e.Graphics.DrawImage(Image.FromStream(new MemoryStream(new WebClient().DownloadData(image))), e.PageBounds);
				}
				// Points: Mono's printer output places text in points whatever the page unit.
				e.Graphics.PageUnit = GraphicsUnit.Point;
				// Each value is drawn in black, in the form's font family at the item's size in
				// points.
				foreach (Code.PrintItem item in page.PrintItemList)
				{
					using (Font font = new Font(Font.FontFamily, item.FontSize))
					{
						// Millimetres to points: for example, X = 20 and left = 5 give 25 × 72 /
						// 25.4 ≈ 70.87 pt.
						e.Graphics.DrawString((string)values[item.Name], font, Brushes.Black, (item.X + left) * 72 / 25.4f, (item.Y + top) * 72 / 25.4f);
					}
				}
			};
			return document;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static float ConfigNumber(string key)
		{
			float value;
			// The result of TryParse is ignored, so a failed parse returns 0.
			float.TryParse(common.getValue(key), out value);
			return value;
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NewPage(string url)
		{
			// Show, not ShowDialog, so the page's script continues while the window is open.
			new PDFForm(url, Path.GetExtension(url)).Show();
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setConf(string name, string v)
		{
			// The same store that CreatePrintDocument reads, so the page can set left, top, width,
			// height, printbg and landscape.
			common.setValue(name, v);
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getConf(string name)
		{
			return common.getValue(name);
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadIDCard_New()
		{
			ReadIdCard();
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseMain()
		{
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateNavigation()
		{
			// A present key shows the item, and a missing key hides it and removes it from the
			// menu layout. ID and PrintItem are not touched here and stay visible.
			DA.Available = globalTable["DA"] != null;
			BA.Available = globalTable["BA"] != null;
			Enter.Available = globalTable["Enter"] != null;
			Recharging.Available = globalTable["Recharging"] != null;
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GotoFullWin(string url, string type)
		{
			// A separate non-modal window, like NewPage.
			new fullscreen(url, type).Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DA_Click(object sender, EventArgs e)
		{
			// This key is present here, because otherwise UpdateNavigation hides the item.
			webBrowser1.Navigate((string)globalTable["DA"]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BA_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate((string)globalTable["BA"]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ID_Click(object sender, EventArgs e)
		{
			ReadIdCard();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Enter_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate((string)globalTable["Enter"]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Recharging_Click(object sender, EventArgs e)
		{
			webBrowser1.Navigate((string)globalTable["Recharging"]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Print_Click(object sender, EventArgs e)
		{
			// Modal, so the main window waits until print settings are closed.
			new PrintConfig().ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void close_main_Click(object sender, EventArgs e)
		{
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void min_main_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				CreateParams createParams = base.CreateParams;
				// WS_MINIMIZEBOX: the borderless window still minimizes from the taskbar.
				createParams.Style |= 0x20000;
				return createParams;
			}
		}

		/// <summary>
		/// Setting Handled to true stops the browser from showing its script error dialog. The cast
		/// works because this handler is only attached to Window.Error, whose arguments are
		/// HtmlElementErrorEventArgs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void webBrowser1_ScriptError(object sender, EventArgs e)
		{
			((HtmlElementErrorEventArgs)e).Handled = true;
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

		/// <summary>
		/// The header panel is 64 pixels high and holds the logo, title, menu, user labels, card
		/// labels and the minimize and close boxes. panel2 (Fill) is added before panel1 (Top), so
		/// the header keeps its height and the browser takes the rest of the window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			MenuStrip menuStrip1 = new MenuStrip();
			panel1 = new Panel();
			pictureBox1 = new PictureBox();
			main_title = new Label();
			DA = new ToolStripMenuItem();
			BA = new ToolStripMenuItem();
			ID = new ToolStripMenuItem();
			Enter = new ToolStripMenuItem();
			Recharging = new ToolStripMenuItem();
			PrintItem = new ToolStripMenuItem();
			label1 = new Label();
			label2 = new Label();
			label3 = new Label();
			label4 = new Label();
			min_main = new PictureBox();
			close_main = new PictureBox();
			panel2 = new Panel();
			webBrowser1 = new WebBrowser();
			SuspendLayout();
			panel1.BackColor = Color.FromArgb(45, 108, 181);
			panel1.BackgroundImage = Resources.MainImage;
			panel1.Controls.AddRange(new Control[] { pictureBox1, main_title, menuStrip1, label1, label2, label3, label4, min_main, close_main });
			panel1.Dock = DockStyle.Top;
			panel1.ForeColor = Color.White;
			panel1.Size = new Size(1200, 64);
			pictureBox1.Image = Resources.GetLogoImage();
			pictureBox1.Location = new Point(8, 8);
			pictureBox1.Size = new Size(48, 48);
			main_title.AutoSize = true;
			main_title.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
			main_title.Location = new Point(64, 6);
			main_title.Text = "Драйвер автошколы";
			menuStrip1.Dock = DockStyle.None;
			menuStrip1.Items.AddRange(new ToolStripItem[] { DA, BA, ID, Enter, Recharging, PrintItem });
			menuStrip1.Location = new Point(60, 34);
			DA.Name = "DA";
			DA.Text = "Архив";
			DA.Click += DA_Click;
			BA.Name = "BA";
			BA.Text = "Регистрация";
			BA.Click += BA_Click;
			ID.Name = "ID";
			ID.Text = "Считать карту";
			ID.Click += ID_Click;
			Enter.Name = "Enter";
			Enter.Text = "Ввод";
			Enter.Click += Enter_Click;
			Recharging.Name = "Recharging";
			Recharging.Text = "Пополнение";
			Recharging.Click += Recharging_Click;
			PrintItem.Name = "PrintItem";
			PrintItem.Text = "Настройка печати";
			PrintItem.Click += Print_Click;
			label1.AutoSize = true;
			label1.Location = new Point(760, 12);
			label1.Text = "Пользователь:";
			label2.AutoSize = true;
			label2.Location = new Point(860, 12);
			label3.AutoSize = true;
			label3.Location = new Point(760, 38);
			label4.AutoSize = true;
			label4.Location = new Point(860, 38);
			min_main.BackColor = Color.LightSlateGray;
			min_main.Location = new Point(1136, 8);
			min_main.Size = new Size(24, 24);
			min_main.Click += min_main_Click;
			close_main.BackColor = Color.IndianRed;
			close_main.Location = new Point(1168, 8);
			close_main.Size = new Size(24, 24);
			close_main.Click += close_main_Click;
			panel2.Controls.Add(webBrowser1);
			panel2.Dock = DockStyle.Fill;
			webBrowser1.Dock = DockStyle.Fill;
			webBrowser1.DocumentCompleted += WebBrowser_DocumentCompleted;
			ClientSize = new Size(1200, 760);
			Controls.Add(panel2);
			Controls.Add(panel1);
			FormBorderStyle = FormBorderStyle.None;
			MainMenuStrip = menuStrip1;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Драйвер автошколы";
			Load += Main_Load;
			ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Main()
		{
			// Empty until the first card read.
			cardJson = "";
			photoBase64 = "";
			thirdValue = "";
		}
	}
}
