/*
 * Converts a splitter position between pixels and a whole-number percentage of the width, rounding
 * to nearest.
 */
using System;

namespace MarkdownEdit
{
	public class UILogic
	{
		public static int CalcSplitterPercent(int width, int distance)
		{
			var dist = (double)distance;
			var wid = (double)width;

			// For example, 250 of 1000 gives 25, while a zero width makes the conversion throw
			// OverflowException.
			return Convert.ToInt32((dist / wid) * 100); 
		}

		public static int CalcSplitterDistance(int width, int percent)
		{
			var percentDouble = percent / 100.0;
			return Convert.ToInt32(width * percentDouble);
		}
	}
}
