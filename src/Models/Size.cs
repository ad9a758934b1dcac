namespace DorneRen.Core.Data.Models
{
	/// <summary>
	/// A width and height, such as a screen resolution.
	/// </summary>
	public class Size
	{
		public int Width { get; set; }
		public int Height { get; set; }
	}
}
