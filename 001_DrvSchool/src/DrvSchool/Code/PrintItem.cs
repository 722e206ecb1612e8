namespace DrvSchool.Code
{
	/// <summary>
	/// One field of a PrintPage: the print data's value under Name, drawn at X, Y (mm).
	/// </summary>
	public class PrintItem
	{
		public string Name { get; set; }

		public float X { get; set; }

		public float Y { get; set; }

		public float FontSize { get; set; }
	}
}
