/*
 * Process-wide trace and error counters for the state machines. Native transitions, calls and
 * state lists are appended to an in-memory record list. Error events raise a public counter and
 * dump the records plus class snapshots to the log. The dump happens only after Enable, while the
 * Tsm.Seq line is written for each shown event. Reset clears records and the call count and
 * disables dumping, but leaves the error counters as they are.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE
{
	[Synchronization]
	public class TsmRecorder
	{
		public static int NumberOfUnhandledFunctions = 0;

		public static int NumberOfUnvisitedStates = 0;

		public static int NumberOfUnvisitedTransitions = 0;

		public static int NumberOfSyncReturnErrors = 0;

		public static int NumberOfQueueOverflows = 0;

		/// <summary>
		/// Created in Reset, which the static constructor runs, so it exists before any other
		/// member uses it.
		/// </summary>
		private static List<string> Records;

		private static int NrCalls;

		private static bool bEnable;

		private static string Separator;

		static TsmRecorder()
		{
			Separator = "============================================================";
			Reset();
		}

		public static int NumberOfRecords {
			get { return Records.Count; }
		}

		public static int NumberOfExtCalls {
			get { return NrCalls; }
		}

		public static void Reset()
		{
			Records = new List<string>();
			NrCalls = 0;
			bEnable = false;
		}

		public static void Enable()
		{
			bEnable = true;
		}

		public static void AddNative(string sNative)
		{
			Records.Add("NaTr: " + sNative);
		}

		public static void AddCall(string sCall, TsmClass oSource, TsmPort oPort)
		{
			TsmClass oTarget = oPort.Target;
			string sSource = "'foreign'";
			bool bMock = false;
			int iSource = -1;
			// A null source, or one with SeqId 0 or below, is recorded as 'foreign' and keeps
			// iSource at -1. That suppresses the sequence line below.
			if (null != oSource && oSource.SeqId > 0)
			{
				sSource = oSource.FullName();
				bMock = oSource.IsMock;
				iSource = oSource.SeqId;
			}
			Records.Add("Call: " + sCall + " @ " + sSource + " -> " + oTarget.FullName());
			// Only calls with a mock at either end count toward NumberOfExtCalls.
			if (bMock || oTarget.IsMock)
				NrCalls++;
			if (iSource >= 0)
			{
				Tsm.Seq("C," + sCall+ "," + iSource + "," + oTarget.SeqId + "," + oPort.ToSeq());
			}
		}

		public static void AddStates(string sStates)
		{
			Records.Add("States: " + sStates);
		}

		public static void UnhandledFunction(string sEvent)
		{
			NumberOfUnhandledFunctions++;
			Show("**** UNHANDLED FUNCTION : " + sEvent);
		}

		public static void UnvisitedState(string sEvent)
		{
			StringBuilder sb = new StringBuilder();
			NumberOfUnvisitedStates++;
			sb.AppendLine(Separator);
			sb.AppendLine("Unvisited state: " + sEvent);
			Tsm.Log(sb.ToString());
		}

		public static void UnvisitedTransition(string sState, string sEvent)
		{
			StringBuilder sb = new StringBuilder();
			NumberOfUnvisitedTransitions++;
			sb.AppendLine(Separator);
			sb.AppendLine("@ state: " + sState);
			sb.AppendLine("Unvisited transition: " + sEvent);
			Tsm.Log(sb.ToString());
		}

		public static void SyncReturnError(string sEvent)
		{
			NumberOfSyncReturnErrors++;
			Show(sEvent);
		}

		public static void QueueOverflow()
		{
			NumberOfQueueOverflows++;
			Show("**** QUEUE OVERFLOW ");
		}

		public static void Show(string sEvent)
		{
			if (bEnable)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(Separator);
				sb.AppendLine(sEvent);
				foreach (string s in Records)
					sb.AppendLine(s);
				sb.Append(TsmSupervisor.SnappedClasses());
				Tsm.Log(sb.ToString());
			}
			// Written even while dumping is disabled, so the sequence output lists every shown
			// event.
			Tsm.Seq("X," + sEvent);
		}

		public static void Show(string sEvent, int iNrRecords)
		{
			if (bEnable)
			{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine(Separator);
				sb.AppendLine(sEvent);
				int i = 0;
				// The first iNrRecords entries come before the cycle marker, so iNrRecords must
				// lie between 0 and Records.Count.
				for (; i < iNrRecords; i++)
					sb.AppendLine(Records[i]);
				sb.AppendLine("=== start of cycle ===");
				for (i = iNrRecords; i < Records.Count; i++)
					sb.AppendLine(Records[i]);
				sb.AppendLine("Classes:");
				sb.Append(TsmSupervisor.GetCurrentClasses());
				sb.AppendLine("Scenario:");
				sb.Append(TsmSupervisor.GetCurrentScenario());
				Tsm.Log(sb.ToString());
			}
			Tsm.Seq("X," + sEvent);
		}
	}
}
