/*
 * Exercises the TsmRTE runtime inside the test process. The Simulation fixture activates the real
 * system once, walks it at random, writes the summary and deactivates it. It then keeps the
 * summary lines and reopens the log files for later tests. The remaining tests build small
 * subclasses of runtime types, such as fixed regions, a compound and finished state machines, to
 * check single rules: how region results merge, what counts as a cycle, how a finished sub-machine
 * steps, how activities handle many abandons and how rendez-vous replies are counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TsmRTE;
using Xunit;

namespace Howlers.Tests
{
	/// <summary>
	/// The runtime keeps static state and registers its threads once, so this is the one system that
	/// the test process activates: the real TsmSystem, walked at random as a caller of the runtime
	/// would. It is stopped, and its log read, before the rule tests run beside it.
	/// </summary>
	public class Simulation
	{
		public readonly string[] Summary;

		public Simulation()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "howlers-" + Path.GetRandomFileName());
			Directory.CreateDirectory(sDir);
			// Changing the process-wide current directory makes the runtime write its TismLog file
			// into this temp folder.
			Environment.CurrentDirectory = sDir;

			TsmSystem oSystem = new TsmSystem(null);
			oSystem.Activate();
			oSystem.TsmMentionAll(TsmSupervisor.Classes);
			// The summary test expects "Number of loops : 300", tying the second argument to the
			// loop count.
			TsmSupervisor.ConfigureSimulation(1, 300);
			TsmSupervisor.Simulate();
			TsmSupervisor.Summary();
			oSystem.Deactivate();

			Summary = File.ReadLines(Path.Combine(sDir, "TismLog_0001.txt")).SkipWhile(s => s != "SUMMARY").ToArray();
			// Fresh files for what the rule tests below log, now that the first ones are closed.
			Tsm.Open();
		}
	}

	public class RuntimeTests : IClassFixture<Simulation>
	{
		private readonly Simulation mSimulation;

		public RuntimeTests(Simulation oSimulation)
		{
			mSimulation = oSimulation;
		}

		[Fact]
		public void SimulationWalksItsLoopsAndCountsQueueOverflows()
		{
			Assert.Equal("Number of loops    : 300", mSimulation.Summary[2]);
			string sOverflows = mSimulation.Summary.Single(s => s.StartsWith("Number of queue overflows"));
			Assert.True(int.Parse(sOverflows.Split(':')[1]) > 0, sOverflows);
		}

		/// <summary>
		/// A region that reports a fixed action and index on entry, so the compound's merge can be
		/// seen without real states.
		/// </summary>
		private class FixedRegion : TsmRegion
		{
			private readonly TsmHandlerAction mAction;
			private readonly int mIndex;

			public FixedRegion(TsmHandlerAction eAction, int iIndex)
			{
				mAction = eAction;
				mIndex = iIndex;
			}

			public override void Initial(TsmHandler oHandler)
			{
				oHandler.Action = mAction;
				oHandler.Index = mIndex;
			}
		}

		/// <summary>
		/// Fills the inherited mRegions list, so Initial runs the compound's own merge over the
		/// given regions.
		/// </summary>
		private class Regions : TsmCompound
		{
			public Regions(IEnumerable<TsmRegion> oRegions)
			{
				mRegions.AddRange(oRegions);
			}
		}

		private static TsmHandler Enter(params TsmHandlerAction[] aActions)
		{
			TsmHandler oHandler = new TsmHandler();
			// Region i reports index 10 + i. For example, in Enter(OK, TRANSITION, NOK) the
			// TRANSITION region is second and reports 11.
			new Regions(aActions.Select((a, i) => new FixedRegion(a, 10 + i))).Initial(oHandler);
			return oHandler;
		}

		[Fact]
		public void CompoundMergesItsRegionResults()
		{
			// The merge rules follow: TRANSITION beats OK and NOK and keeps its region's index (11
			// here). OK or GUARD beats NOK. FINAL holds only if every region is FINAL. Two
			// TRANSITIONs throw error 9610.
			TsmHandler oHandler = Enter(TsmHandlerAction.OK, TsmHandlerAction.TRANSITION, TsmHandlerAction.NOK);
			Assert.Equal(TsmHandlerAction.TRANSITION, oHandler.Action);
			Assert.Equal(11, oHandler.Index);
			Assert.Equal(TsmHandlerAction.OK, Enter(TsmHandlerAction.NOK, TsmHandlerAction.OK).Action);
			Assert.Equal(TsmHandlerAction.GUARD, Enter(TsmHandlerAction.NOK, TsmHandlerAction.GUARD).Action);
			Assert.Equal(TsmHandlerAction.FINAL, Enter(TsmHandlerAction.FINAL, TsmHandlerAction.FINAL).Action);
			Assert.Equal(TsmHandlerAction.NOK, Enter(TsmHandlerAction.FINAL, TsmHandlerAction.NOK).Action);
			TsmException e = Assert.Throws<TsmException>(() => Enter(TsmHandlerAction.TRANSITION, TsmHandlerAction.TRANSITION));
			Assert.StartsWith("9610:", e.Message);
		}

		[Fact]
		public void CycleIsAnEarlierEqualSnapshotOnTheScenarioPath()
		{
			TsmScenario oScenario = new TsmScenario();
			oScenario.Update(new TsmSnapshot("1{A}", "", " T_1: "));
			oScenario.Update(new TsmSnapshot("1{B}", "", " T_1: "));
			Assert.False(oScenario.HasCycle());

			// The child scenario extends the path through the parent's snapshots. Repeating "1{A}"
			// from the parent therefore counts as a cycle.
			TsmScenario oChild = oScenario.Extend(new TsmScenItem());
			oChild.Update(new TsmSnapshot("1{A}", "", " T_1: "));
			Assert.True(oChild.HasCycle());

			// The queues belong to the global state: the same classes with other messages waiting
			// are another state.
			TsmScenario oOther = oScenario.Extend(new TsmScenItem());
			oOther.Update(new TsmSnapshot("1{A}", "", " T_1:  Q: 66.5,"));
			Assert.False(oOther.HasCycle());

			// Equality and hashing also cover the second snapshot field, so " S: -1.3," and ""
			// give different entries.
			HashSet<TsmSnapshot> oSeen = new HashSet<TsmSnapshot> { new TsmSnapshot("1{A}", " S: -1.3,", "") };
			Assert.Contains(new TsmSnapshot("1{A}", " S: -1.3,", ""), oSeen);
			Assert.DoesNotContain(new TsmSnapshot("1{A}", "", ""), oSeen);
		}

		/// <summary>
		/// A machine that reports FINAL both on entry and on every triggerless step.
		/// </summary>
		private class FinishedFsm : TsmFsm
		{
			public override void Initial(TsmHandler oHandler)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
			}

			public override void ExecuteTriggerless(TsmHandler oHandler)
			{
				oHandler.Action = TsmHandlerAction.FINAL;
			}
		}

		private class CountingSubFsm : TsmSubFsm
		{
			public int NrSteps = 0;

			public CountingSubFsm()
			{
				oFsm = new FinishedFsm();
			}

			public override void ExecuteTriggerless(TsmHandler oHandler)
			{
				NrSteps += 1;
				oHandler.Action = TsmHandlerAction.QUIT;
			}
		}

		[Fact]
		public void SubFsmFinishedOnEntryTakesOneTriggerlessStep()
		{
			// With an inner machine already final on entry, the test requires exactly one
			// ExecuteTriggerless call, and QUIT ends the stepping.
			CountingSubFsm oSubFsm = new CountingSubFsm();
			oSubFsm.Initial(new TsmHandler());
			Assert.Equal(1, oSubFsm.NrSteps);
		}

		[Fact]
		public void ActivityTakesMoreThanSixteenAbandonsBeforeItsWait()
		{
			TsmActivity oActivity = new TsmActivity();
			// Twenty Announce/Abandon pairs go past sixteen. The test passes only if Wait then
			// returns without hanging or throwing.
			for (int i = 0; i < 20; i++)
			{
				oActivity.Announce();
				oActivity.Abandon();
			}
			oActivity.Wait();
		}

		[Fact]
		public void ReadyAnswersAWaitingCallOnceAndCountsEveryOtherReply()
		{
			// The error counter is static and shared with every test in the process, so the checks
			// compare against this starting value.
			int nErrors = TsmRecorder.NumberOfSyncReturnErrors;
			TsmTrigger oTrigger = new TsmTrigger(5);

			// With no call waiting, a Ready reply counts as a sync-return error.
			oTrigger.Ready();
			Assert.Equal(nErrors + 1, TsmRecorder.NumberOfSyncReturnErrors);

			// A waiting call is answered once: the state moves to READY and no error is counted.
			oTrigger.RvState = TsmRvState.WAIT;
			oTrigger.Ready();
			Assert.Equal(TsmRvState.READY, oTrigger.RvState);
			Assert.Equal(nErrors + 1, TsmRecorder.NumberOfSyncReturnErrors);

			// A second Ready on a call already READY counts one more error.
			oTrigger.Ready();
			Assert.Equal(nErrors + 2, TsmRecorder.NumberOfSyncReturnErrors);
		}
	}
}
