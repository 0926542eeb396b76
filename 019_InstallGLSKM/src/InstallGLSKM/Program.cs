using System;
using System.Windows.Forms;

namespace InstallGLSKM
{
	/// <summary>
	/// Start: the first argument is Form1's Action (0 = uninstall, 1 = Revit 2014-2015, 2 = Revit 2016-2019).
	/// </summary>
	internal sealed class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			Form1 form = new Form1();
			if (args.Length > 0)
				form.Action = int.Parse(args[0]);
			Application.Run(form);
		}
	}
}
