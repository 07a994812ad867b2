using System;

using SollaTra.Systems.PublicManager;

namespace LibraryExamples
{
	/// <summary>
	/// 017: colour conversions of ValneviaConvert, RGB -> XYZ -> Lab and back, for a few colours.
	/// </summary>
	static class ValneviaColours
	{
		public static void Run()
		{
			int[][] colours = { new int[] { 255, 255, 255 }, new int[] { 200, 30, 40 }, new int[] { 30, 90, 160 }, new int[] { 0, 0, 0 } };
			foreach(int[] c in colours)
			{
				double x, y, z, l, a, b, x2, y2, z2, r, g, bl;
				ValneviaConvert.RGB2XYZ(c[0], c[1], c[2], out x, out y, out z);
				ValneviaConvert.XYZ2Lab(x, y, z, out l, out a, out b);
				ValneviaConvert.Lab2XYZ(l, a, b, out x2, out y2, out z2);
				ValneviaConvert.XYZ2RGB(x2, y2, z2, out r, out g, out bl);
				Console.WriteLine("RGB {0,3} {1,3} {2,3} -> XYZ {3,6:F2} {4,6:F2} {5,6:F2} -> Lab {6,6:F2} {7,6:F2} {8,6:F2} -> XYZ {9,6:F2} {10,6:F2} {11,6:F2} -> RGB {12,5:F1} {13,5:F1} {14,5:F1}",
					c[0], c[1], c[2], x, y, z, l, a, b, x2, y2, z2, r, g, bl);
			}
		}
	}
}
