// CommandLineParser/Parser.cs

using System.Collections;

namespace SevenZip.CommandLineParser
{
	public class SwitchResult
	{
		public bool ThereIs;
		public bool WithMinus;
		/// <summary>
		/// Starts as an empty list, so strings that follow a switch can be added without a null
		/// check.
		/// </summary>
		public ArrayList PostStrings = new ArrayList();
		public int PostCharIndex;
		public SwitchResult()
		{
			ThereIs = false;
		}
	}

}
