namespace SybeNix.Main.HtmlConverter
{
	/// <summary>
	/// Converter with menu.
	/// </summary>
	public sealed class MultipleHtmlToPdfConverter
	{

	}
}
