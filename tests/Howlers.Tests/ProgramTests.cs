/*
 * Runs the built Howlers.exe under mono as a child process and checks the files and console text
 * it leaves behind. ProgramRun starts one process in a new temp folder and begins reading its
 * standard output at once. End must be called before Console or the exit code is read. ProgramRuns
 * starts both runs in its field initializers, so they run side by side, and then waits for each in
 * its constructor. xUnit builds it once for ProgramTests and disposes it afterwards, which deletes
 * both folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Howlers.Tests
{
	/// <summary>
	/// One run of the built Howlers.exe under mono, in a fresh folder of its own.
	/// </summary>
	public class ProgramRun
	{
		/// <summary>
		/// A random name gives each run its own working folder, so the TismLog and TismSeq files of
		/// the two concurrent runs cannot mix.
		/// </summary>
		public readonly string Dir = Path.Combine(Path.GetTempPath(), "howlers-" + Path.GetRandomFileName());
		public readonly Process Process;
		private readonly Task<string> mOutput;
		public string Console;

		public ProgramRun(string sArgs)
		{
			Directory.CreateDirectory(Dir);
			string sExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Howlers.exe");
			ProcessStartInfo oInfo = new ProcessStartInfo("mono", "\"" + sExe + "\" " + sArgs);
			oInfo.WorkingDirectory = Dir;
			oInfo.UseShellExecute = false;
			oInfo.RedirectStandardOutput = true;
			Process = Process.Start(oInfo);
			// Output is drained from the start, so a full pipe cannot stall the child while
			// WaitForExit waits on it.
			mOutput = Process.StandardOutput.ReadToEndAsync();
		}

		public void End()
		{
			// The limit is 2,400,000 ms. If it is reached, the process is killed and the fixture
			// fails instead of hanging the test run.
			if (!Process.WaitForExit((int)TimeSpan.FromMinutes(40).TotalMilliseconds))
			{
				Process.Kill();
				throw new TimeoutException("Howlers.exe did not end in " + Dir);
			}
			// The process has ended, so the read started in the constructor completes and Result
			// does not wait on a live pipe.
			Console = mOutput.Result;
		}

		public string[] Files(string sPattern)
		{
			return Directory.GetFiles(Dir, sPattern).Select(Path.GetFileName).ToArray();
		}

		public string[] Summary(string sLogFile)
		{
			// Returns the lines from the "SUMMARY" header to the end of the file, or an empty
			// array if that header is missing.
			return File.ReadLines(Path.Combine(Dir, sLogFile)).SkipWhile(s => s != "SUMMARY").ToArray();
		}
	}

	/// <summary>
	/// A full verification takes minutes, so the tests share two runs, started together: one with
	/// the default files at log level 2, one that logs to the console alone.
	/// </summary>
	public class ProgramRuns : IDisposable
	{
		public readonly ProgramRun Files = new ProgramRun("-l=2");
		/// <summary>
		/// The tests below expect this run to write its summary to the console and to create no
		/// TismLog or TismSeq file.
		/// </summary>
		public readonly ProgramRun ConsoleOnly = new ProgramRun("-C+ -L- -S- ignored -");

		public ProgramRuns()
		{
			Files.End();
			ConsoleOnly.End();
		}

		public void Dispose()
		{
			Directory.Delete(Files.Dir, true);
			Directory.Delete(ConsoleOnly.Dir, true);
		}
	}

	public class ProgramTests : IClassFixture<ProgramRuns>
	{
		/// <summary>
		/// These are the exact counts of a full verification, so any change to the model or the
		/// runtime that alters the state space will break these tests.
		/// </summary>
		private static readonly string[] Findings = {
			"Number of scenarios: 24222",
			"Number of cycles   : 1661",
			"Number of deadlocks: 6",
			"Number of livelocks: 234",
			"Number of unhandled functions  : 93846",
			"Number of unvisited states     : 14",
			"Number of unvisited transitions: 11",
			"Number of rendez-vous errors   : 50214",
			"Number of queue overflows      : 9192" };

		private readonly ProgramRuns mRuns;

		public ProgramTests(ProgramRuns oRuns)
		{
			mRuns = oRuns;
		}

		[Fact]
		public void VerifiesBothExecutionEnvironmentsToTheirSummary()
		{
			ProgramRun oRun = mRuns.Files;
			Assert.Equal(0, oRun.Process.ExitCode);
			Assert.Equal(new[] { "TismLog_0001.txt" }, oRun.Files("TismLog_*"));
			// Skip(2) passes over the "SUMMARY" line and the line after it, then compares the next
			// nine lines in order.
			Assert.Equal(Findings, oRun.Summary("TismLog_0001.txt").Skip(2).Take(Findings.Length));

			string[] aSeq = File.ReadLines(Path.Combine(oRun.Dir, "TismSeq_0001.txt")).ToArray();
			Assert.Contains("Class,( Xmi > ExecEnv1 > Slave > InsSlaveServer ),4", aSeq);
			Assert.Contains("Class,( Xmi > ExecEnv2 > MySystem2 > Howlers > Howlers ),5", aSeq);
			Assert.Contains("Class,( Xmi > ExecEnv2 > Checker > InsCheckerServer ),8", aSeq);
		}

		[Fact]
		public void LogLevelTwoAddsAHeaderForEachScenario()
		{
			int nHeaders = File.ReadLines(Path.Combine(mRuns.Files.Dir, "TismLog_0001.txt"))
				.Count(s => s.StartsWith("Scenario [ "));
			Assert.Equal(24222, nHeaders);
			// Only the run given -l=2 is expected to print per-scenario headers.
			Assert.DoesNotContain("Scenario [ ", mRuns.ConsoleOnly.Console);
		}

		[Fact]
		public void ConsoleLogIsWrittenOnlyWhenAskedFor()
		{
			Assert.Equal(0, mRuns.ConsoleOnly.Process.ExitCode);
			string sConsole = mRuns.ConsoleOnly.Console;
			Assert.Contains("SUMMARY", sConsole);
			Assert.All(Findings, s => Assert.Contains(s, sConsole));
			// The file-based run must print nothing to standard output.
			Assert.Equal("", mRuns.Files.Console);
		}

		[Fact]
		public void LogFileIsLeftOutWithLMinus()
		{
			Assert.Empty(mRuns.ConsoleOnly.Files("TismLog_*"));
		}

		[Fact]
		public void SequenceFileIsLeftOutWithSMinus()
		{
			Assert.Equal(new[] { "TismSeq_0001.txt" }, mRuns.Files.Files("TismSeq_*"));
			Assert.Empty(mRuns.ConsoleOnly.Files("TismSeq_*"));
		}
	}
}
