using System;
using System.Collections;
using System.ComponentModel;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using SystemX.Core.Automation.WebBrowser;
using SystemX.Core.Automation.WebBrowser.Web;
using SystemX.Core.Automation.WinForm;
using SystemX.Core.Printer;

namespace DrvSchool
{
	/// <summary>
	/// ComVisible makes the public members below reachable through COM; a browser script host can
	/// only bind to members of a ComVisible class.
	/// </summary>
	[ComVisible(true)]
	public class Main : Form
	{
		private Form122 subForm;

		private Hashtable globalTable;

		private Hashtable configTable;

		/// <summary>
		/// Thread-pool timer: its callbacks run off the UI thread, so any access to controls or the
		/// WebBrowser from them must be marshalled with Invoke.
		/// </summary>
		private System.Threading.Timer taskTimer;

		private string pageUrl;

		/// <summary>
		/// Ticks on the UI thread through the message loop, so its handler may touch controls
		/// directly but blocks the window while it runs.
		/// </summary>
		private System.Windows.Forms.Timer uiTimer;

		/// <summary>
		/// Static, so these values are shared by every Main instance and outlive any one window.
		/// </summary>
		private static string firstValue;

		private static string secondValue;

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

		/// <summary>
		/// global_ is the table filled by the Login dialog; Startup only builds this form after the
		/// login returned OK.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Main(Hashtable global_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Main_Load(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void task_func_run(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FillData()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void func_idcard(string s)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadIdCard()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadImageCard()
		{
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

		/// <summary>
		/// COM callers bind to these members by name and parameter list, so renaming one or
		/// changing its parameters breaks late-bound callers.
		/// </summary>
		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string isWinForm()
		{
			return null;
		}

		/// <summary>
		/// Parameters are object so a COM caller may pass any VARIANT; each needs a type check
		/// before use.
		/// </summary>
		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Print(object printFormat, object printData, object background)
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrintPre(object printFormat, object printData, object background)
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NewPage(string url)
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setConf(string name, string v)
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getConf(string name)
		{
			return null;
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReadIDCard_New()
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CloseMain()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateNavigation()
		{
		}

		[ComVisible(true)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void GotoFullWin(string url, string type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DA_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BA_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ID_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Enter_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Recharging_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Print_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void close_main_Click(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void min_main_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Read when the window handle is created; a different return value takes effect only after
		/// the handle is recreated.
		/// </summary>
		protected override CreateParams CreateParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void webBrowser1_ScriptError(object sender, EventArgs e)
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Main()
		{
			// Start as empty strings rather than null, so they can be compared or concatenated
			// before anything assigns them.
			firstValue = "";
			secondValue = "";
			thirdValue = "";
		}
	}
}
