using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using Pelrimex.Common;

namespace Pelrimex.Common.Design
{
	public class UACButton
	{
		[DllImport("user32.dll")]
		static extern IntPtr SendMessage(
			HandleRef hWnd,  // handle to destination window
			uint Msg, // message
			IntPtr wParam,  // first message parameter
			IntPtr lParam   // second message parameter
			);

		private const uint BCM_SETSHIELD = 0x1600 + 12;

		public static void MarkButton(Button button) 
		{
			if (button == null) {
				return;
			}
			// The shield only shows on a system-drawn button, so this style must stay System.
			button.FlatStyle = FlatStyle.System;
			// A nonzero lParam turns the shield on.
			SendMessage(
				new HandleRef(button, button.Handle),
				BCM_SETSHIELD,
				new IntPtr(0),
				new IntPtr(1));
		}
		
		public static void RunAs(string app, string pwd, string args)
		{
			ProcessStartInfo psi = new ProcessStartInfo();

			// The "runas" verb only takes effect through the shell, so this must stay true.
			psi.UseShellExecute = true;
			
			//Set pwd as the working directory
			psi.WorkingDirectory = pwd;
			
			//Set app to provided app
			psi.FileName = app;
			
			//Set provided arguments for the app
			psi.Arguments = args;
			
			//This allows starting new process as an elevated one. 
			psi.Verb = "runas";
			try
			{
				// Blocks the calling thread until the elevated program exits.
				using (Process process = Process.Start(psi))
					//Wait for the process to exit
					process.WaitForExit();
			}
			//This will be thrown if the users chooses not help app as admin
			catch (System.ComponentModel.Win32Exception ex)
			{
				Pelrimex.Common.Log.Write(Pelrimex.Common.LogType.FILE, Pelrimex.Common.LogLevel.WARN, ex);    
			}
		}
		
		public static bool IsAdmin 
		{
			get 
			{
				WindowsPrincipal wp = new WindowsPrincipal(WindowsIdentity.GetCurrent());
				return wp.IsInRole(WindowsBuiltInRole.Administrator);
			}
		}
	}
}
