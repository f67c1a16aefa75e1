/*
 * Event data with optional text Content and an optional integer Code. Code stays null unless a
 * constructor that takes a code is used.
 */
using System;

namespace ProcessWrapperAPI
{
	public class ProcessEventArgs : EventArgs
	{
		public ProcessEventArgs()
		{
		}

		public ProcessEventArgs(string content)
		{
			Content = content;
		}

		public ProcessEventArgs(int code)
		{
			Code = code;
		}

		public ProcessEventArgs(string content, int code)
		{
			Content = content;
			Code = code;
		}

		public string Content { get; private set; }

		public int? Code { get; private set; }
	}
}
