/*
 * Runs one child process with all three standard streams redirected and no window. StartProcess
 * starts one background reader thread for output and one for error, and each raises its event for
 * every chunk it reads. WriteInput sends one line and raises OnProcessInput, and Exited raises
 * OnProcessExit with the exit code. StartProcess must be called before WriteInput.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace ProcessWrapperAPI
{
	/// <summary>
	/// Runs one process with its standard streams redirected. Output and error are raised in chunks
	/// as they arrive, so a prompt with no newline after it is seen too. Events come from
	/// background threads.
	/// </summary>
	public class ProcessInterface
	{
		private Process process;

		public event ProcessEventHandler OnProcessOutput;

		public event ProcessEventHandler OnProcessError;

		public event ProcessEventHandler OnProcessInput;

		public event ProcessEventHandler OnProcessExit;

		public void StartProcess(string fileName, string arguments)
		{
			StartProcess(new ProcessStartInfo(fileName, arguments));
		}

		public void StartProcess(ProcessStartInfo processStartInfo)
		{
			// Redirection requires UseShellExecute to be false; these five caller settings are
			// overwritten.
			processStartInfo.UseShellExecute = false;
			processStartInfo.CreateNoWindow = true;
			processStartInfo.RedirectStandardInput = true;
			processStartInfo.RedirectStandardOutput = true;
			processStartInfo.RedirectStandardError = true;

			// Exited is raised only when EnableRaisingEvents is true.
			process = new Process { StartInfo = processStartInfo, EnableRaisingEvents = true };
			process.Exited += (sender, e) => OnProcessExit?.Invoke(this, new ProcessEventArgs(((Process)sender).ExitCode));
			process.Start();

			StartReading(process.StandardOutput, false);
			StartReading(process.StandardError, true);
		}

		private void StartReading(StreamReader reader, bool isError)
		{
			new Thread(() =>
			{
				var buffer = new char[4096];
				int count;
				// Read returns whatever has arrived, up to 4096 chars, so a chunk may split a
				// line; it returns 0 only at end of stream, which ends the thread.
				while ((count = reader.Read(buffer, 0, buffer.Length)) > 0)
					(isError ? OnProcessError : OnProcessOutput)?.Invoke(this, new ProcessEventArgs(new string(buffer, 0, count)));
			}) { IsBackground = true }.Start();
		}

		public void WriteInput(string input)
		{
			process.StandardInput.WriteLine(input);
			process.StandardInput.Flush();
			OnProcessInput?.Invoke(this, new ProcessEventArgs(input));
		}

		public void StopProcess()
		{
			// Does nothing if the process was never started or has already exited.
			if (!IsProcessRunning)
				return;
			process.Kill();
			process.WaitForExit();
		}

		public bool IsProcessRunning => process != null && !process.HasExited;
	}
}
