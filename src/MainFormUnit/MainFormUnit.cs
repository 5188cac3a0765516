using System;
using System.Windows.Forms;

namespace MainFormUnit
{
	/// <summary>
	/// The unit's globals that MainForm shares, and the program's start.
	/// </summary>
	public class MainFormUnit
	{
		// The one model that the form edits; FileNew builds it and FormClosing clears it.
		public static SomeModel.TSomeModel objModel;

		// Raised while a model notification writes the controls, so their events do not write back.
		public static bool bStopControlEvents;

		[STAThread]
		public static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
