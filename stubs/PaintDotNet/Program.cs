// Stand-in for paint.net itself, the host program that the pack's plugins are installed into.
// The installer reads only its file version; when run it says that it started.
using System;

namespace PaintDotNet
{
	// ============================================================
	static class Program
	{
		// ------------------------------------------------------------
		static void Main(string[] args) {
			Console.WriteLine("paint.net stand-in started with arguments: " + string.Join(" ", args));
		}
	}
}
