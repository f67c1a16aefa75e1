/*
 * Wraps a child console process run through ProcessInterface and tracks DFU upgrade state from its
 * text. Output and error chunks both go through WriteOutput, which stores the chunk in Output,
 * scans it for resource-defined markers to set IsDfuFound, DfuUpgradeRunning, DfuUpgraded and
 * DfuWarning, and then raises OnConsoleOutput. Commands can be queued with EnqueueCmd and sent one
 * per DequeueCmd call through WriteInput, which writes to the process and raises OnConsoleInput.
 * WaitForOutput polls Output, so a caller can clear Output, send input and then wait for the
 * reply.
 */
using ProcessWrapperAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace CmdPrompt
{
	public class CmdPromptWrapper
	{
		/// <summary>
		/// Commands wait here until DequeueCmd sends them, first in, first out.
		/// </summary>
		private readonly Queue<string> cmdQueue;
		private readonly ProcessInterface procInterface = new ProcessInterface();
		private string lastInput;

		public CmdPromptWrapper()
		{
			cmdQueue = new Queue<string>();

			DfuWarning = string.Empty;

			SendKeyboardCommandsToProcess = false;

			procInterface.OnProcessOutput += ProcInterface_OnProcessOutput;
			procInterface.OnProcessError += ProcInterface_OnProcessError;
			procInterface.OnProcessInput += ProcInterface_OnProcessInput;
			procInterface.OnProcessExit += ProcInterface_OnProcessExit;
		}
		public void EnqueueCmd(string cmd)
		{
			cmdQueue.Enqueue(cmd);
		}

		/// <summary>
		/// Sends at most one command per call; on an empty queue nothing is written.
		/// </summary>
		public void DequeueCmd()
		{
			if (cmdQueue.Count > 0)
				WriteInput(cmdQueue.Dequeue());
		}
		public void ClearCmdQueue()
		{
			cmdQueue.Clear();
		}

		/// <summary>
		/// Error text is handled the same way as standard output, so markers in either stream
		/// update the same DFU state.
		/// </summary>
		private void ProcInterface_OnProcessError(object sender, ProcessEventArgs args)
		{
			WriteOutput(args.Content);
			FireConsoleOutputEvent(args.Content);
		}
		private void ProcInterface_OnProcessOutput(object sender, ProcessEventArgs args)
		{
			WriteOutput(args.Content);
			FireConsoleOutputEvent(args.Content);
		}

		private void ProcInterface_OnProcessInput(object sender, ProcessEventArgs args)
		{
		}

		private void ProcInterface_OnProcessExit(object sender, ProcessEventArgs args)
		{
		}

		/// <summary>
		/// Output holds only this chunk, while the flags keep values from earlier chunks until a
		/// later chunk matches. The checks run in order, so later matches override earlier ones: a
		/// chunk containing both an error phrase and "File download complete" ends with DfuWarning
		/// empty. The file-not-found, download-failed and CLI-not-found checks exclude each other,
		/// and the generic "Error" check runs only if none of them matched. A null argument throws
		/// at the first Contains call.
		/// </summary>
		public string WriteOutput(string output)
		{
			Output = output;

			if (output.Contains(CmdPromptResource.Dfu_NotFound))
			{
				IsDfuFound = false;
				DfuWarning = string.Empty;
			}

			if (output.Contains(CmdPromptResource.Dfu_Found))
				IsDfuFound = true;

			if (output.Contains(CmdPromptResource.Warning_ROP))
			{
				DfuUpgradeRunning = false;
				DfuWarning = CmdPromptResource.Warning_ROP;
				DfuUpgraded = true;
			}


			if (output.Contains("Error: The file") && output.Contains("does not exist, please check the file's path"))
			{
				DfuUpgradeRunning = false;
				DfuWarning = CmdPromptResource.Error_FileNotFound;
				DfuUpgraded = true;
				
			}
			else if (output.Contains(CmdPromptResource.Error_DownloadFailed))
			{
				DfuUpgradeRunning = false;
				DfuWarning = CmdPromptResource.Error_DownloadFailed;
				DfuUpgraded = true;
			}
			else if (output.Contains(CmdPromptResource.Error_CliNotFound))
			{
				DfuUpgradeRunning = false;
				DfuWarning = "CLI not found";
				DfuUpgraded = true;
			}
			else
			{
				if (output.Contains("Error"))
				{
					DfuUpgradeRunning = false;
					DfuWarning = CmdPromptResource.Error;
					DfuUpgraded = true;
				}
			}

			if (output.Contains("File download complete"))
			{
				DfuUpgradeRunning = false;
				DfuUpgraded = true;
				DfuWarning = string.Empty;
			}
			return output;
		}
		/// <summary>
		/// Sleeps at least once, then polls every 200 ms until the last character of the latest
		/// chunk is '&gt;' or timeout ms have passed. With the default of 6000 ms this is about 30
		/// polls. The caller is not told which condition ended the wait. While Output is null the
		/// check fails, so the wait runs to the timeout.
		/// </summary>
		public void WaitForOutput(ushort timeout = 6000)
		{
			DateTime startTime = DateTime.Now;
			do
			{
				Thread.Sleep(200);
			} while ((DateTime.Now - startTime).TotalMilliseconds < timeout && Output?.LastOrDefault() != '>'); 
		}

		public void ClearOutput()
		{
			Output = string.Empty;
		}

		public void WriteInput(string input)
		{
			lastInput = input;
			procInterface.WriteInput(input);
			FireConsoleInputEvent(input);
		}

		public void StartProcess(string fileName, string arguments)
		{
			procInterface.StartProcess(fileName, arguments);
		}

		public void StartProcess(ProcessStartInfo processStartInfo)
		{
			procInterface.StartProcess(processStartInfo);
		}

		public void StopProcess()
		{
			procInterface.StopProcess();
		}

		public event ConsoleEventHandler OnConsoleOutput;

		public event ConsoleEventHandler OnConsoleInput;

		[Category("Console Control")]
		[Description("If true, special keyboard commands like Ctrl-C and tab are sent to the process.")]
		public bool SendKeyboardCommandsToProcess { get; set; }

		[Browsable(true)]
		public bool IsProcessRunning => procInterface.IsProcessRunning;

		[Browsable(true)]
		public string Output { get; private set; }

		[Browsable(true)]
		public bool IsDfuFound { get; private set; }

		/// <summary>
		/// Public setter, so callers can set this value; WriteOutput only ever sets it to false.
		/// </summary>
		[Browsable(true)]
		public bool DfuUpgradeRunning { get; set; }

		[Browsable(true)]
		public bool DfuUpgraded { get; set; }
		[Browsable(true)]

		public string DfuWarning { get; private set; }
		/// <summary>
		/// Handlers run synchronously on the thread that raised the ProcessInterface event.
		/// </summary>
		private void FireConsoleOutputEvent(string content)
		{
			OnConsoleOutput?.Invoke(this, new ConsoleEventArgs(content));
		}

		private void FireConsoleInputEvent(string content)
		{
			OnConsoleInput?.Invoke(this, new ConsoleEventArgs(content));
		}

		[Browsable(false)]
		public ProcessInterface ProcessInterface => procInterface;
	}

	public class Resfinder
	{
		public Resfinder()
		{

		}
	}
	public class ConsoleEventArgs : EventArgs
	{
		public ConsoleEventArgs()
		{
		}

		public ConsoleEventArgs(string content)
		{

			Content = content;
		}

		public string Content { get; private set; }

	}
}
