/*
 * Holds one printed page as its list of print items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Newtonsoft.Json;

namespace DrvSchool.Code
{
	public class PrintPage
	{
		public IList<PrintItem> PrintItemList { get; set; }
	}
}
