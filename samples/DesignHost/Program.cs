// Design-host example: runs one designer job of a part, named on the command line:
//   mono DesignHost.exe <Part> [arguments of that part's job]
// where class DesignHost.<Part>Jobs has `public static int Run(string[] args)`.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace DesignHost
{
	public static class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Type jobs = args.Length == 0 ? null : Type.GetType("DesignHost." + args[0] + "Jobs");
			if (jobs == null)
			{
				Console.Error.WriteLine("usage: DesignHost.exe <Part> [args]; parts: " + string.Join(", ",
					typeof(Program).Assembly.GetTypes().Where(t => t.Name.EndsWith("Jobs")).Select(t => t.Name.Substring(0, t.Name.Length - 4))));
				return 2;
			}
			Application.EnableVisualStyles();
			MethodInfo run = jobs.GetMethod("Run", BindingFlags.Public | BindingFlags.Static);
			return (int)run.Invoke(null, new object[] { args.Skip(1).ToArray() });
		}
	}
}
