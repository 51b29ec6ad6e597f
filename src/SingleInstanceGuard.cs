/*
 * Reports whether another process already created the named mutex: CreateMutexW with initial
 * ownership sets the last error to 183, ERROR_ALREADY_EXISTS, when the name exists.
 */
using System.Runtime.InteropServices;

public sealed class SingleInstanceGuard
{
	[DllImport("coredll.dll")]
	private static extern int GetLastError();

	[DllImport("coredll.dll", SetLastError = true)]
	private static extern int CreateMutexW(
		System.IntPtr lpMutexAttributes,
		bool bInitialOwner,
		string lpName);

	public static bool IsAlreadyRunning(string szMutexName)
	{
		int dwLastError;
		dwLastError = GetLastError();

		CreateMutexW(System.IntPtr.Zero, true, szMutexName);

		dwLastError = Marshal.GetLastWin32Error();


		return (dwLastError == 183);
	}
}
