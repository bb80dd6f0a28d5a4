/*
 * Starts the WinForms message loop with a Persons form as its window.
 */
using System;
using System.Windows.Forms;

namespace winformpratice1
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new Persons());
		}
	}
}
