/*
 * Reads command-line switches into the Tsm logging settings, then builds a TsmSystem and calls
 * Activate, Execute and Deactivate in that order. Any exception from these is logged with its
 * message and stack trace instead of escaping.
 */
using System;
using TsmRTE;

namespace Howlers
{
	public class Howlers
	{
		private static void ArgsHandle(string[] args)
		{
			for (int i = 0; i < args.Length; i++)
			{
				char[] carg = args[i].ToCharArray();
				if (carg.Length < 2 || carg[0] != '-')
					continue;
				switch (carg[1])
				{
					case 'l':
						if (carg.Length >= 4 && '=' == carg[2])
						{
							// For "-l=3", Substring(3) gives "3"; a non-numeric value makes
							// Convert.ToInt32 throw, and this call sits outside the try block.
							int lev = Convert.ToInt32(args[i].Substring(3));
							Tsm.SetLogLevel(lev);
						}
						break;
					case 'C':
						// A '+' as third character turns the setting on; any other character, as
						// in "-C-", turns it off.
						if (carg.Length >= 3)
							Tsm.SetLogConsole('+' == carg[2]);
						break;
					case 'L':
						if (carg.Length >= 3)
							Tsm.SetLogFile('+' == carg[2]);
						break;
					case 'S':
						if (carg.Length >= 3)
							Tsm.SetSeqFile('+' == carg[2]);
						break;
				}
			}
		}

		private static void Main(string[] args)
		{
			ArgsHandle(args);
			try
			{
				TsmSystem system = new TsmSystem(null);
				system.Activate();
				system.Execute();
				system.Deactivate();
			}
			catch (Exception e)
			{
				Tsm.Log("*** TsmSystem Exception ***");
				Tsm.Log(e.Message);
				Tsm.Log(e.StackTrace);
			}
		}
	}
}
