/*
 * Starts the editor's main window inside a guarded entry point and handles memory clean-up around
 * it. Main registers an unhandled-exception handler, reserves a 1 MiB buffer and runs the window.
 * On any exception it drops that buffer, forces collection and reports a fatal error through
 * Form1. The finally block then compacts the process heap and disposes the window if one was
 * created. HeapCompact(bool) reads memory status before and after compacting only when
 * WindowsMainVersion reports Windows 2000 or later. WindowsMainVersion classifies the running OS
 * once, in its static constructor, and its query methods only compare that cached value.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;


namespace ESTWSpurplanEditor
{
    [SuppressUnmanagedCodeSecurity, PrintingPermission(SecurityAction.Demand, Unrestricted=true)]
    static class Program
    {
		#region Variablen-Definition
		/// <summary>
		/// Set in Main just before Application.Run; it stays null if the Form1 constructor throws,
		/// which is why the finally block checks it before disposing.
		/// </summary>
		public static Form1 m_mainForm;
		#endregion

		#region Windows-API-Kernel
		/// <summary>
		/// Win32 heap call; the wrapper below passes the handle from GetProcessHeap and flags 0.
		/// </summary>
		[DllImport("kernel32.dll")]
		public static extern uint HeapCompact(IntPtr hHeap, int dwFlags);
		[DllImport("kernel32.dll")]
		public static extern int GlobalMemoryStatusEx(ref MemoryStatusEx lpBuffer);
		[DllImport("kernel32.dll")]
		public static extern IntPtr GetProcessHeap();
		#endregion

		#region Structure-Declaration
		/// <summary>
		/// Field order and types follow the Win32 MEMORYSTATUSEX layout, and dwLength must hold the
		/// struct size before GlobalMemoryStatusEx is called.
		/// </summary>
		public struct MemoryStatusEx
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}
		#endregion

		#region main
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread,System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, ControlDomainPolicy=true)]private static void Main()
		{
			// Registered before anything else runs, so exceptions that escape the try below or
			// occur on other threads still reach MgdUePolicy.
			AppDomain.CurrentDomain.UnhandledException +=new UnhandledExceptionEventHandler(MgdUePolicy);
			Thread.CurrentThread.Name = "Application Thread";
			// Reserve block held for the whole run; the catch handlers drop the reference so its
			// 1,048,576 bytes can be reclaimed before the fatal error is reported.
			byte[] bytes = new byte[1048576];
		    Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(true);
			try
			{
				m_mainForm = new Form1();
				m_mainForm.Text = "[Modellbahn-eSTW SpurplanEditor]";
				m_mainForm.Icon = Graphics.ESTW;
				Application.Run(m_mainForm);
			}
			catch (OutOfMemoryException exception)
			{
				bytes = null;
				// Collect, wait for finalizers, then collect again, so objects released by
				// finalizers are reclaimed in the second pass.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				Form1.RaiseFatalError("OUT OF MEMORY", exception.ToString());
			}
			catch (Exception exception)
			{
				bytes = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				Form1.RaiseFatalError("UNEXPECTED END", exception.ToString());
			}
			finally
			{
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
				// Reached after a normal exit and after either handler; true asks for the memory
				// status queries where the OS supports them.
				HeapCompact(true);
				if (m_mainForm != null) m_mainForm.Dispose();
                
			}
		}
		#endregion

		public static void HeapCompact(bool showDialog)
		{
			// On an unrecognised OS, including any major version of 6 or higher,
			// IsWindows2000_or_Later is false and the else branch compacts without querying
			// status.
			if (showDialog && WindowsMainVersion.IsWindows2000_or_Later())
			{
				MemoryStatusEx memStatus = new MemoryStatusEx();
				memStatus.dwLength = (uint)Marshal.SizeOf(memStatus);
				// A nonzero return means the status call succeeded; if it fails, this branch skips
				// the compaction altogether.
				if (GlobalMemoryStatusEx(ref memStatus) > 0)
				{
					ulong before_avVirtual = memStatus.ullAvailVirtual;
					ulong before_avPhysical = memStatus.ullAvailPhys;

					string beforeVirtual = "Available virtual memory before HeapCompact: "
						+ before_avVirtual.ToString(CultureInfo.CurrentUICulture)
						+ " bytes\n";
					string beforePhysical = "Available physical memory before HeapCompact: "
						+ before_avPhysical.ToString(CultureInfo.CurrentUICulture)
						+ " bytes\n";

					HeapCompact(GetProcessHeap(), 0x00);
					string afterVirtual= string.Empty;
					string afterPhysical=string.Empty;
					if (GlobalMemoryStatusEx(ref memStatus) > 0)
					{
						afterVirtual = "Available virtual memory after HeapCompact: "
							+ memStatus.ullAvailVirtual.ToString(CultureInfo.CurrentUICulture)
							+ " bytes\n";
						afterPhysical = "Available physical memory after HeapCompact: "
							+ memStatus.ullAvailPhys.ToString(CultureInfo.CurrentUICulture)
							+ " bytes\n";
					}

					// The values are cast to long so that a drop in free memory gives a negative
					// result, e.g. 500,000 bytes before and 450,000 after yields -50,000.
					long difference_virtual = (long)memStatus.ullAvailVirtual - (long)before_avVirtual;
                    string differenceVirtual = "Difference Virtual: "
                        + difference_virtual.ToString(CultureInfo.CurrentUICulture)
                        + "\n\n";

					long difference_physical = (long)memStatus.ullAvailPhys - (long)before_avPhysical;
					string differencePhysical = "Difference Physical: "
						+ difference_physical.ToString(CultureInfo.CurrentUICulture);
				}
			}
			else
			{
				HeapCompact(GetProcessHeap(), 0x00);
			}
		}


		#region Debug-unspecific exception handlers
		static void MgdUePolicy(object sender, UnhandledExceptionEventArgs e)
		{
			string userMessage;
			// An object thrown by non-CLS code need not derive from Exception, so the cast can
			// yield null, and the message is then built from the object's type and ToString.
			Exception ex = e.ExceptionObject as Exception;
			if (ex != null)
			{
				userMessage = ex.ToString();
			}
			else
			{
				userMessage = string.Format(CultureInfo.CurrentUICulture, "Non-CLS-Compliant exception: Type={0}, String={1}", e.ExceptionObject.GetType(), e.ExceptionObject);
			}
			
			// Both branches launch the debugger, whether or not the runtime is terminating the
			// process.
			if (!e.IsTerminating)
			{
				Debugger.Launch();
			}
			else
			{
				Debugger.Launch();
			}
        }
		#endregion
	}
	#region Windows Version Selection
	public class WindowsMainVersion
	{
		private enum WindowsMainVersionEnum
		{
			WindowsUnknown, WindowsNt35, Windows95, Windows98, WindowsMe, WindowsNt4, Windows2000, WindowsXp, WindowsServer2003
		}

		private static readonly WindowsMainVersionEnum ms_versionEnum;
		/// <summary>
		/// Runs once before the first use of the class and maps the OSVersion major and minor
		/// numbers; e.g. 5.1 gives WindowsXp, while 4.0 splits into NT 4 or Windows 95 by Platform.
		/// </summary>
		static WindowsMainVersion()
		{
			ms_versionEnum = WindowsMainVersionEnum.WindowsUnknown;
			switch (Environment.OSVersion.Version.Major)
			{
				case 3:
					ms_versionEnum = WindowsMainVersionEnum.WindowsNt35;
					break;
				case 4:
					if (Environment.OSVersion.Version.Minor == 0)
					{
						if (Environment.OSVersion.Platform == PlatformID.Win32NT)
						{
							ms_versionEnum = WindowsMainVersionEnum.WindowsNt4;
						}
						else
						{
							ms_versionEnum = WindowsMainVersionEnum.Windows95;
						}
					}
					else if (Environment.OSVersion.Version.Minor == 10)
					{
						ms_versionEnum = WindowsMainVersionEnum.Windows98;
					}
					else if (Environment.OSVersion.Version.Minor == 90)
					{
						ms_versionEnum = WindowsMainVersionEnum.WindowsMe;
					}
					else
					{
						ms_versionEnum = WindowsMainVersionEnum.WindowsUnknown;
					}
					break;
				case 5:
					if (Environment.OSVersion.Version.Minor == 0)
					{
						ms_versionEnum = WindowsMainVersionEnum.Windows2000;
					}
					else if (Environment.OSVersion.Version.Minor == 1)
					{
						ms_versionEnum = WindowsMainVersionEnum.WindowsXp;
					}
					else if (Environment.OSVersion.Version.Minor == 2)
					{
						ms_versionEnum = WindowsMainVersionEnum.WindowsServer2003;
					}
					else
					{
						ms_versionEnum = WindowsMainVersionEnum.WindowsUnknown;
					}
					break;
				default:
					ms_versionEnum = WindowsMainVersionEnum.WindowsUnknown;
					break;
			}
		}

		public static bool IsWindowsNt()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.WindowsNt4);
		}

		public static bool IsWindows2000()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.Windows2000);
		}

		public static bool IsWindowsXp()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.WindowsXp);
		}

		/// <summary>
		/// True only for NT 4 and the three 5.x versions; NT 3.5 and unknown versions return false.
		/// </summary>
		public static bool IsWindowsNT_or_Later()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.WindowsNt4
				|| ms_versionEnum == WindowsMainVersionEnum.Windows2000
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsXp
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsServer2003);
		}

		public static bool IsWindows2000_or_Later()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.Windows2000
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsXp
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsServer2003);
		}

		public static bool IsWindowsXP_orLater()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.WindowsXp
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsServer2003);
		}

		public static bool IsWindows95_or_98_or_Me()
		{
			return (ms_versionEnum == WindowsMainVersionEnum.Windows95
				|| ms_versionEnum == WindowsMainVersionEnum.Windows98
				|| ms_versionEnum == WindowsMainVersionEnum.WindowsMe);
		}
	}
	#endregion
}
