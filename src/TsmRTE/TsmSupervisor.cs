//
// Supervisor
//
// This class provides all management functions.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Runtime.Remoting.Contexts;


namespace TsmRTE
{
    //------------------------
    // Activity API
    //

    public class TsmActivity
    {
        private int mNrAnnounce = 0;
        private int mNrAbandon = 0;
        private Semaphore mSem = new Semaphore(0, int.MaxValue);

        public void Wait()
        {
            // Waits until every Announce has a matching Abandon. Each Abandon releases the
            // semaphore once, so the loop checks the counts again after each wake. Releases that no
            // Wait consumes stay pending, so the semaphore has no practical maximum.
            while (mNrAnnounce != mNrAbandon)
            {
                mSem.WaitOne();
            }
        }

        /// <summary>
        /// Announce only increments and releases nothing, so a blocked Wait keeps waiting until the
        /// next Abandon wakes it.
        /// </summary>
        public void Announce()
        {
            mNrAnnounce += 1;
        }

        /// <summary>
        /// Each Abandon adds one semaphore count. For example, after two Announces and one Abandon,
        /// Wait wakes once, sees 2 != 1 and blocks again. The second Abandon makes the counts equal
        /// and lets it return.
        /// </summary>
        public void Abandon()
        {
            mNrAbandon += 1;
            mSem.Release();
        }
    }

    //------------------------
    // TsmThreadData API
    //

    public class TsmThreadData
    {
        /// <summary>
        /// Holds one supervisor-side record per registered thread. State is the scheduling state
        /// that the supervisor reads to decide when everything is quiescent.
        /// </summary>
        public TsmThreadType Type;
        public int ThreadId;
        public TsmThread TsmThread;
        public TsmThreadState State;

        /// <summary>
        /// The supervisor's own record is registered with a null TsmThread, so this property is
        /// only meaningful for callback and worker records.
        /// </summary>
        public bool HasMessage
        {
            get { return TsmThread.HasMessage; }
        }
    }

    //------------------------
    // TsmNativeLists API
    //

    public class TsmNativeLists
    {
        /// <summary>
        /// NativeEntry files negative ids here and non-negative ids in ServerNatives.
        /// </summary>
        public List<int> ClientNatives = new List<int>();
        public List<int> ServerNatives = new List<int>();
    }

    //------------------------
    // Supervisor API
    //

    [Synchronization]
    public class TsmSupervisor
    {
        private static TsmActivity mActivity = null;
        /// <summary>
        /// This is the next id to hand out, and it grows by one per Register call. When Initialise
        /// runs first, the supervisor gets 0 and the callback thread gets 1.
        /// </summary>
        private static int mThreadId = 0;
        private static TsmCbThread mCbThread;

        /// <summary>
        /// The supervisor and callback records are kept in these two slots, outside mThreadDatas.
        /// Loops over mThreadDatas therefore visit worker threads only.
        /// </summary>
        private static TsmThreadData MyThreadData;
        private static TsmThreadData CbThreadData;

        /// <summary>
        /// Threads release this semaphore when they enter a waiting state. CheckAllThreadsWaiting
        /// blocks on it between checks of the thread states.
        /// </summary>
        private static TsmTriggerSem mTriggerSem = new TsmTriggerSem();
        /// <summary>
        /// Holds only THREAD-type records, keyed by the system thread that Register resolved.
        /// </summary>
        private static Dictionary<Thread, TsmThreadData> mThreadDatas =
            new Dictionary<Thread, TsmThreadData>();

        /// <summary>
        /// Holds the natives each class currently offers. The map is cleared on every Reset and
        /// rebuilt by NativeEntry and NativeExit calls.
        /// </summary>
        private static Dictionary<TsmClass, TsmNativeLists> Natives =
            new Dictionary<TsmClass, TsmNativeLists>();

        /// <summary>
        /// Maps each global state already explored by Verify to the data recorded when it was first
        /// reached. Equal snapshots let a scenario stop instead of being expanded twice.
        /// </summary>
        public static Dictionary<TsmSnapshot, TsmSnapdata> Snapshots =
            new Dictionary<TsmSnapshot, TsmSnapdata>();

        public static List<TsmClass> Classes = new List<TsmClass>();

        /// <summary>
        /// Gets every scenario popped by Verify; its count is the scenario total in Summary.
        /// </summary>
        public static List<TsmScenario> PastScenarios =
            new List<TsmScenario>();

        /// <summary>
        /// Because this is a stack, Verify explores scenarios depth-first, taking the most recently
        /// pushed one next.
        /// </summary>
        public static Stack<TsmScenario> FutureScenarios =
            new Stack<TsmScenario>();

        public static TsmScenario CurrentScenario = null;
        /// <summary>
        /// Position of the next scenario item to replay. ChoiceOKVerify, QueueOverflow and
        /// ReplayExtend also advance it, so it stays in step with the items consumed or added.
        /// </summary>
        public static int CurrentScenItemIndex = 0;

        private static int NumberOfDeadlocks = 0;
        private static int NumberOfLivelocks = 0;
        private static int NumberOfCycles = 0;
        private static long NumberOfLoops = 0;

        private static DateTime StartTime;
        private static DateTime StopTime;

        private static bool mbQueueOverflow = false;
        /// <summary>
        /// Any queue count at or above this value, that is 2 or more, is treated as an overflow by
        /// QueueOverflow.
        /// </summary>
        private static int mMaximumQueueSize = 2;

        /// <summary>
        /// Selects the choice strategy in ChoiceOK: scenario-driven when true, random when false.
        /// It also selects which counts Summary prints.
        /// </summary>
        private static bool mbVerify = true;

        /// <summary>
        /// Simulate replaces this generator with one seeded from mRandomSeed, so each simulation
        /// run with the same seed repeats its choices.
        /// </summary>
        private static Random mRandom = new Random(1);
        private static int mRandomSeed = 1;
        private static long mMaxNrSimLoops = 5000;

        //
        // Supervisor API
        //

        public static void Initialise()
        {
            // Order matters here. mActivity must exist before any Announce, the supervisor
            // registers before the callback thread, and Prepare must run before Run so the thread
            // object and queue ids are set.
            Tsm.Open();

            mActivity = new TsmActivity();
            Register(null, TsmThreadType.SUPERVISOR);
            mCbThread = new TsmCbThread();
            mCbThread.Prepare();
            mCbThread.Run();
        }

        public static void Terminate()
        {
            mCbThread.Halt();
            mCbThread.Cease();
            Tsm.Close();
        }

        /// <summary>
        /// Valid only after Initialise has created mCbThread.
        /// </summary>
        public static TsmIntQueue GetIntQueue()
        {
            return mCbThread.IntQueue;
        }

        public static void Announce()
        {
            mActivity.Announce();
        }

        public static void Abandon()
        {
            mActivity.Abandon();
        }

        public static int Register(TsmThread oTsmThread)
        {
            return Register(oTsmThread, TsmThreadType.THREAD);
        }

        /// <summary>
        /// A null oTsmThread means the calling thread is being registered. The duplicate check
        /// covers only worker threads; registering another SUPERVISOR or CB_THREAD record
        /// overwrites its single slot.
        /// </summary>
        public static int Register(TsmThread oTsmThread, TsmThreadType eType)
        {
            Thread oThread;

            if (null != oTsmThread)
                oThread = oTsmThread.Thread;
            else
                oThread = Thread.CurrentThread;

            if (mThreadDatas.ContainsKey(oThread))
                throw new TsmException("TismBUG: Doubly registered thread");

            TsmThreadData oThreadData = new TsmThreadData();

            oThreadData.Type = eType;
            oThreadData.ThreadId = mThreadId++;
            oThreadData.TsmThread = oTsmThread;
            oThreadData.State = TsmThreadState.RUNNING;

            switch (oThreadData.Type)
            {
                case TsmThreadType.SUPERVISOR: MyThreadData = oThreadData; break;
                case TsmThreadType.CB_THREAD: CbThreadData = oThreadData; break;
                case TsmThreadType.THREAD: mThreadDatas[oThread] = oThreadData; break;
            }
            return oThreadData.ThreadId;
        }

        public static void SetState(Thread oThread)
        {
            SetState(oThread, TsmThreadState.RUNNING);
        }

        public static void SetState(TsmThreadState eState)
        {
            SetState(Thread.CurrentThread, eState);
        }

        public static void SetState(Thread oThread, TsmThreadState eState)
        {
            TsmThreadData oThreadData;

            // The callback thread is matched first. Any other thread must be in mThreadDatas,
            // otherwise this throws, so this path needs Initialise to have set CbThreadData.
            if (oThread == CbThreadData.TsmThread.Thread)
                oThreadData = CbThreadData;
            else
            {
                if (!mThreadDatas.ContainsKey(oThread))
                    throw new TsmException("TismBUG: Unregistered thread");

                oThreadData = mThreadDatas[oThread];
            }

            // The state is stored before any semaphore release. When the supervisor wakes and
            // calls AllThreadsWaiting, it therefore already sees the new state.
            oThreadData.State = eState;

            switch (oThreadData.Type)
            {
                case TsmThreadType.SUPERVISOR:
                    switch (oThreadData.State)
                    {
                        case TsmThreadState.RUNNING:
                        case TsmThreadState.INTERRUPTED:
                            throw new TsmException("TismBUG: Supervisor should not report");
                        case TsmThreadState.WAITING_MSG:
                        case TsmThreadState.WAITING_RV:
                        case TsmThreadState.WAITING_RV2:
                            throw new TsmException("TismBUG: Supervisor should not wait");
                    }
                    break;

                case TsmThreadType.CB_THREAD:
                case TsmThreadType.THREAD:
                    switch (oThreadData.State)
                    {
                        case TsmThreadState.RUNNING:
                            break;

                        // The thread releases the supervisor and then blocks itself in TriggerWait
                        // until Continue calls TriggerNotify for this record.
                        case TsmThreadState.WAITING_MSG:
                            mTriggerSem.Release();
                            Pause(oThreadData);
                            break;

                        // WAITING_RV lets the supervisor recheck but does not pause the thread
                        // here. Reset later interrupts threads left in this state.
                        case TsmThreadState.WAITING_RV:
                            mTriggerSem.Release();
                            break;

                        case TsmThreadState.WAITING_RV2:
                            mTriggerSem.Release();
                            Pause(oThreadData);
                            break;

                        // An interrupted thread returns to RUNNING without releasing the
                        // semaphore. The supervisor then waits for the thread's next report.
                        case TsmThreadState.INTERRUPTED:
                            oThreadData.State = TsmThreadState.RUNNING;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// This wait has two phases. First it waits on the semaphore until no record is RUNNING.
        /// Because a thread sets its state and releases before actually blocking, it then polls
        /// every millisecond until each thread is in WaitSleepJoin at the system level. The
        /// supervisor's own record is not checked.
        /// </summary>
        private static void CheckAllThreadsWaiting()
        {
            while (!AllThreadsWaiting())
            {
                mTriggerSem.WaitOne();
            }
            while (!AllThreadsSleeping())
            {
                Thread.Sleep(1);
            }
        }

        private static bool AllThreadsWaiting()
        {
            // Only RUNNING counts as active; any of the waiting states, or INTERRUPTED, counts as
            // waiting.
            if (TsmThreadState.RUNNING == CbThreadData.State)
                return false;

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                if (TsmThreadState.RUNNING == oThreadData.State)
                    return false;
            }
            return true;
        }

        private static bool AllThreadsSleeping()
        {
            if (System.Threading.ThreadState.WaitSleepJoin != CbThreadData.TsmThread.Thread.ThreadState)
                return false;

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                if (System.Threading.ThreadState.WaitSleepJoin != oThreadData.TsmThread.Thread.ThreadState)
                    return false;
            }
            return true;
        }

        private static string GetThreadStates(string sHeader)
        {
            StringBuilder oS = new StringBuilder();

            // for debugging
            oS.AppendLine(sHeader);
            oS.AppendLine(String.Concat("Thread ",MyThreadData.ThreadId, " Type ", MyThreadData.Type, " State ", MyThreadData.State));
            oS.AppendLine(String.Concat("Thread ",CbThreadData.ThreadId, " Type ", CbThreadData.Type, " State ", CbThreadData.State));
            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                oS.AppendLine(String.Concat("Thread ", oThreadData.ThreadId, " Type ", oThreadData.Type, " State ", oThreadData.State));
            }

            return oS.ToString();
        }

        private static void NativesReset()
        {
            Natives.Clear();
        }

        /// <summary>
        /// The owner's lists are created on first use. Ids are split by sign, and a repeated id is
        /// stored again, so it later yields one NATIVE item per occurrence.
        /// </summary>
        public static void NativeEntry(TsmClass oOwner, int[] aNatives)
        {
            TsmNativeLists oNatives;

            if (!Natives.ContainsKey(oOwner))
            {
                oNatives = new TsmNativeLists();
                Natives[oOwner] = oNatives;
            }
            else
                oNatives = Natives[oOwner];

            foreach (int nNativeId in aNatives)
            {
                if (nNativeId < 0)
                    oNatives.ClientNatives.Add(nNativeId);
                else
                    oNatives.ServerNatives.Add(nNativeId);
            }
        }

        /// <summary>
        /// An unknown owner throws. List.Remove drops only the first matching id and ignores ids
        /// that are absent, and the owner's entry stays even when both lists are empty.
        /// </summary>
        public static void NativeExit(TsmClass oOwner, int[] aNatives)
        {
            if (!Natives.ContainsKey(oOwner))
                throw new TsmException("TismBUG: NativeExit " + oOwner);

            TsmNativeLists oNatives = Natives[oOwner];

            foreach (int nNativeId in aNatives)
            {
                if (nNativeId < 0)
                    oNatives.ClientNatives.Remove(nNativeId);
                else
                    oNatives.ServerNatives.Remove(nNativeId);
            }
        }

        public static string GetCurrentClasses()
        {
            StringBuilder oS = new StringBuilder();

            int n = 0;
            foreach (TsmClass oClass in Classes)
            {
                // Classes are numbered from 1, right-aligned in three columns, for example "  1 ".
                oS.Append(String.Format("{0,3} ", ++n));
                oS.AppendLine(oClass.TsmSnap());
            }

            return oS.ToString();
        }

        public static string GetCurrentScenario()
        {
            // Enumerable.Last throws InvalidOperationException when no scenario has been run yet.
            return PastScenarios.Last().ToString();
        }

        /// <summary>
        /// Resets take two phases around a quiescence wait. Threads do their first reset, threads
        /// stuck in WAITING_RV are interrupted, and all threads must settle before the second
        /// thread reset, the class resets and the clearing of the natives.
        /// </summary>
        private static void Reset()
        {
            mCbThread.TsmReset1();

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                oThreadData.TsmThread.TsmReset1();
            }

            if (TsmThreadState.WAITING_RV == CbThreadData.State)
            {
                Tsm.Lgl(7, "Interrupt Cb");
                // The state is set to RUNNING before the interrupt, so CheckAllThreadsWaiting
                // waits until the callback thread reports again instead of trusting the stale
                // WAITING_RV.
                CbThreadData.State = TsmThreadState.RUNNING;
                mCbThread.Interrupt();
            }

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                if (TsmThreadState.WAITING_RV == oThreadData.State)
                {
                    Tsm.Lgl(7, String.Concat("Interrupt T_", oThreadData.TsmThread.mSequence));
                    oThreadData.State = TsmThreadState.RUNNING;
                    oThreadData.TsmThread.Interrupt();
                }
            }

            CheckAllThreadsWaiting();

            mCbThread.TsmReset2();

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                oThreadData.TsmThread.TsmReset2();
            }

            foreach (TsmClass oClass in Classes)
            {
                oClass.TsmReset1();
            }

            NativesReset();
        }

        private static void Pause(TsmThreadData oThreadData)
        {
            // This runs on the reporting thread inside its own SetState call, so that thread is
            // the one that blocks.
            oThreadData.TsmThread.TriggerWait();
        }

        private static void Continue(TsmThreadData oThreadData)
        {
            // The state is set to RUNNING before the notify, so the following
            // CheckAllThreadsWaiting blocks until this thread reports a new state. It cannot pass
            // on the old waiting state.
            oThreadData.State = TsmThreadState.RUNNING;
            oThreadData.TsmThread.TriggerNotify();
        }

        /// <summary>
        /// Rebuilds the current scenario from fresh class state, waiting for quiescence before each
        /// item. With three items, indexes 0 and 1 replay with the recorder off. The recorder is
        /// enabled at index 2 (Count - 1) so only the last step is recorded, and index 3 breaks. An
        /// empty scenario enables and breaks at once.
        /// </summary>
        private static void Replay()
        {
            foreach (TsmClass oClass in Classes)
            {
                oClass.TsmReset2();
            }

            CurrentScenItemIndex = 0;
            TsmRecorder.Reset();

            while (true)
            {
                CheckAllThreadsWaiting();

                if (CurrentScenItemIndex == CurrentScenario.Items.Count)
                {
                    TsmRecorder.Enable();
                    break;
                }
                else if (CurrentScenItemIndex == CurrentScenario.Items.Count - 1)
                {
                    TsmRecorder.Enable();
                }

                // Items consumed by ChoiceOKVerify during this step advance CurrentScenItemIndex
                // too, so the next loop pass skips them.
                ReplayScenItem(CurrentScenario.Items[CurrentScenItemIndex++]);
            }
        }

        private static void ReplayNative(TsmScenItem oItem)
        {
            Tsm.Lgl(6, "Natv: " + oItem.Index + " @ " + oItem.Receiver.FullName());

            // A negative index marks a client native. An item of -3, for example, becomes trigger
            // 3, which is queued on the callback thread. Continuing that thread lets it dequeue
            // the trigger and run it.
            if (oItem.Index < 0)
            {
                // the offered native is owned by a subscriber:
                // execute that native on the serialising context:

                TsmTrigger oTrigger = new TsmTrigger(-oItem.Index);
                TsmEnvelope oEnvelope = new TsmEnvelope(oTrigger, oItem.Receiver);

                mCbThread.NativeCall(oEnvelope);
                Continue(CbThreadData);
            }
            else
            {
                // the offered native is owned by the proxy:
                // execute that native on the server context:

                oItem.Receiver.ExecuteNative(oItem.Index);
            }
        }

        private static void ReplayScenItem(TsmScenItem Item)
        {
            // Each release kind just continues the recorded thread. QO items match no case and are
            // passed over, and CHOICE items are expected to have been consumed by ChoiceOKVerify
            // already.
            switch (Item.Kind)
            {
                case TsmScenItemKind.RELEASE_CB_MSG:
                    Continue(Item.ThreadData);
                    break;
                case TsmScenItemKind.RELEASE_CB_RV2:
                    Continue(Item.ThreadData);
                    break;
                case TsmScenItemKind.RELEASE_MSG:
                    Continue(Item.ThreadData);
                    break;
                case TsmScenItemKind.RELEASE_RV2:
                    Continue(Item.ThreadData);
                    break;
                case TsmScenItemKind.NATIVE:
                    ReplayNative(Item);
                    break;
                case TsmScenItemKind.CHOICE:
                    TsmRecorder.Enable();
                    TsmRecorder.Show("**** BUG ");
                    throw new TsmException("TismBUG: Handled by 'ChoiceMax'");
            }
        }

        /// <summary>
        /// The callback thread is checked first, and only the first RV2-blocked thread found is
        /// returned; callers loop until this yields null.
        /// </summary>
        private static TsmScenItem GetThreadDataRV2()
        {
            if (TsmThreadState.WAITING_RV2 == CbThreadData.State)
            {
                TsmScenItem oItem = new TsmScenItem();
                oItem.Kind = TsmScenItemKind.RELEASE_CB_RV2;
                oItem.ThreadData = CbThreadData;
                return oItem;
            }

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                if (TsmThreadState.WAITING_RV2 == oThreadData.State)
                {
                    TsmScenItem oItem = new TsmScenItem();
                    oItem.Kind = TsmScenItemKind.RELEASE_RV2;
                    oItem.ThreadData = oThreadData;
                    return oItem;
                }
            }
            return null;
        }

        /// <summary>
        /// Releases RV2-blocked threads one at a time, appending each release to the scenario. The
        /// index is advanced past each appended item so it stays at the scenario's end, and the
        /// loop waits for quiescence after each release.
        /// </summary>
        private static void ReplayExtend(TsmScenario oScenario)
        {
            TsmScenItem oItem;
            while (null != (oItem = GetThreadDataRV2()))
            {
                oScenario.Add(oItem);
                ReplayScenItem(oItem);
                CurrentScenItemIndex += 1;
                CheckAllThreadsWaiting();
            }
        }

        public static bool QueueOverflow(int QueueCount)
        {
            // An overflow is recorded as a QO item in the scenario. The flag stays set until
            // Verify or Simulate handles it.
            if (QueueCount >= mMaximumQueueSize)
            {
                TsmScenItem oItem = new TsmScenItem();
                oItem.Kind = TsmScenItemKind.QO;
                CurrentScenario.Add(oItem);
                // The index moves past the QO item so later replay positions stay aligned with the
                // item list.
                CurrentScenItemIndex += 1;

                mbQueueOverflow = true;
            }
            return mbQueueOverflow;
        }

        public static bool ChoiceOK(int MaxNrChoices, int ChoiceIndex, string sGuard)
        {
            if (mbVerify)
                return ChoiceOKVerify(MaxNrChoices, ChoiceIndex, sGuard);
            else
                return ChoiceOKSimulate(MaxNrChoices, ChoiceIndex);
        }

        /// <summary>
        /// While recorded items remain, a call returns true only for the recorded branch and
        /// consumes that item. Other indexes get false without consuming anything. Past the end,
        /// this is a new branch point. With MaxNrChoices = 3, scenarios extended by choices 2 and 3
        /// are pushed for later, and this call is recorded as choice 1 and taken.
        /// </summary>
        private static bool ChoiceOKVerify(int MaxNrChoices, int ChoiceIndex, string sGuard)
        {
            if (CurrentScenItemIndex < CurrentScenario.Items.Count)
            {
                TsmScenItem oItem = CurrentScenario.Items[CurrentScenItemIndex];
                if (oItem.Index != ChoiceIndex)
                    return false;

                CurrentScenItemIndex += 1;
                if (CurrentScenItemIndex == CurrentScenario.Items.Count)
                {
                    // Consuming the last recorded item turns recording on for the rest of the
                    // step, as Replay does.
                    TsmRecorder.Enable();
                }
            }
            else
            {
                for (int i = 2; i <= MaxNrChoices; i++)
                {
                    TsmScenItem oItem = new TsmScenItem();
                    oItem.Kind = TsmScenItemKind.CHOICE;
                    oItem.Index = i;
                    TsmScenario oScenario = CurrentScenario.ExtendChoice(oItem);
                    FutureScenarios.Push(oScenario);
                }

                TsmScenItem oItemCurrent = new TsmScenItem();
                oItemCurrent.Kind = TsmScenItemKind.CHOICE;
                oItemCurrent.Index = 1;
                CurrentScenario.Add(oItemCurrent);
                CurrentScenItemIndex += 1;
            }
            Tsm.Seq("H," + sGuard);
            return true;
        }

        public static void Verify()
        {
            List<TsmScenItem> oScenItems = new List<TsmScenItem>();

            bool bProxyPair;

            mbVerify = true;

            StartTime = DateTime.Now;

            // The lowered priority and single-processor affinity keep the explored threads
            // interleaving on one core.
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            Process.GetCurrentProcess().ProcessorAffinity = (IntPtr)1;

            bProxyPair = false;
            // A proxy pair means exactly two classes, one TsmProxy and one TsmProxyUser in either
            // order. Such a pair later restricts which steps are offered.
            if (2 == Classes.Count)
            {
                if ((Classes[0] is TsmProxy) && (Classes[1] is TsmProxyUser) ||
                    (Classes[1] is TsmProxy) && (Classes[0] is TsmProxyUser))
                    bProxyPair = true;
            }

            // Bootstrap reachability analysis

            CurrentScenario = new TsmScenario();
            FutureScenarios.Push(CurrentScenario);

            bool bExtendRV2 = false;

            while (FutureScenarios.Count > 0)
            {
                CurrentScenario = FutureScenarios.Pop();
                PastScenarios.Add(CurrentScenario);

                // Right after successors were pushed, the popped scenario is the last one pushed.
                // Verify then continues from the live thread state by replaying just the item at
                // the current index, without a Reset and full replay.
                if (bExtendRV2)
                {
                    bExtendRV2 = false;

                    Tsm.Seq("S," + CurrentScenario.Id + "," + CurrentScenario.ParentId);
                    Tsm.Lgl(2, "Scenario [ " + CurrentScenario.Id + "  :  " + CurrentScenario.ParentId + " ] -------------------------------------------------------");

                    Tsm.Lgl(3, CurrentScenario.ToString());

                    if (CurrentScenario.Items.Count > 0)
                    {
                        CheckAllThreadsWaiting();
                        ReplayScenItem(CurrentScenario.Items[CurrentScenItemIndex++]);
                    }

                    CheckAllThreadsWaiting();
                }
                else
                {
                    Tsm.Seq("N");

                    // Any other scenario starts from scratch: reset everything, then replay all of
                    // its items.
                    Reset();

                    Tsm.Seq("S," + CurrentScenario.Id + "," + CurrentScenario.ParentId);
                    Tsm.Lgl(2, "Scenario [ " + CurrentScenario.Id + "  :  " + CurrentScenario.ParentId + " ] -------------------------------------------------------");
                    Tsm.Lgl(3, CurrentScenario.ToString());

                    Replay();
                }

                ReplayExtend(CurrentScenario);

                // The global state combines the class snapshots, the callback thread and the
                // worker threads. Equal snapshots are treated as the same state.
                TsmSnapshot oSnapshot = new TsmSnapshot(
                    SnappedClasses(),
                    CbThreadData.TsmThread.Snap(),
                    SnappedThreads());

                CurrentScenario.Update(oSnapshot);

                // An overflowed state is counted but neither stored nor expanded.
                if (mbQueueOverflow)
                {
                    mbQueueOverflow = false;
                    TsmRecorder.QueueOverflow();
                }
                else
                {
                    Tsm.Seq("T," + oSnapshot.SnapClasses);

                    TsmSnapdata oSnapdata;

                    if (Snapshots.TryGetValue(oSnapshot, out oSnapdata))
                    {
                        // We already handled an equal global state --
                        // no need to handle same state twice
                        Tsm.Lgl(5, "Equal: " + oSnapdata.Scenario.Id);
                        Tsm.Seq("Q," + oSnapdata.Scenario.Id);

                        if (CurrentScenario.HasCycle())
                        {
                            NumberOfCycles += 1;
                            Tsm.Lgl(4, "Cycle: -------------------------------------------------------");

                            Tsm.Seq("Y");

                            // detect livelocks -- those states with repeated behaviour between ext. calls
                            if (oSnapdata.NrCalls == TsmRecorder.NumberOfExtCalls)
                            {
                                NumberOfLivelocks += 1;
                                TsmRecorder.Show("**** LIVELOCK ", oSnapdata.NrRecords);
                            }
                        }
                    }
                    else
                    {
                        // a new global state was reached

                        Tsm.Lgl(5, "Rply: -------------------------------------------------------");
                        Tsm.Lgl(5, "Snap:" + oSnapshot.ToString());

                        oSnapdata = new TsmSnapdata(TsmRecorder.NumberOfRecords, TsmRecorder.NumberOfExtCalls, CurrentScenario);

                        Snapshots.Add(oSnapshot, oSnapdata);

                        // Reachability: discover further scenarios

                        bool bClient = TsmThreadState.WAITING_MSG == CbThreadData.State;

                        oScenItems.Clear();

                        AddScenarioCbThread(oScenItems);

                        // For a proxy pair, natives and worker releases are offered only when the
                        // callback thread has nothing pending.
                        if (bProxyPair)
                        {
                            if (0 == oScenItems.Count)
                            {
                                AddScenarioNatives(oScenItems, bClient);
                                AddScenarioThreads(oScenItems);
                            }
                        }
                        else
                        {
                            AddScenarioNatives(oScenItems, bClient);
                            AddScenarioThreads(oScenItems);
                        }

                        // A new state with no possible next step is reported as a deadlock.
                        if (0 == oScenItems.Count)
                        {
                            NumberOfDeadlocks += 1;
                            TsmRecorder.Show("**** DEADLOCK ");
                        }
                        else
                        {
                            AddToCurrentScenario(oScenItems);
                            // Tells the next iteration that the top of the stack continues the
                            // current live state.
                            bExtendRV2 = true;
                        }
                    }


                }
            }

            // Resets the threads at the end so they are quiescent after exploring.
            Reset();

            StopTime = DateTime.Now;
        }

        /// <summary>
        /// The new values take effect at the next Simulate, which reseeds the generator.
        /// </summary>
        public static void ConfigureSimulation(
            int iSeed, long iNrLoops)
        {
            mRandomSeed = iSeed;
            mMaxNrSimLoops = iNrLoops;
        }

        private static bool ChoiceOKSimulate(int MaxNrChoices, int ChoiceIndex)
        {
            // The chance of taking a branch is 1/(MaxNrChoices + 1 - ChoiceIndex). With 3 choices
            // tried in order, index 1 uses Next(3), a 1/3 chance, and index 2 uses Next(2). Index
            // 3 uses Next(1), which always returns 0, so each branch ends up with a 1/3 chance
            // overall.
            return 0 == mRandom.Next(MaxNrChoices + 1 - ChoiceIndex);
        }

        /// <summary>
        /// Walks random paths. Each loop either takes one random step from the previous list of
        /// possible steps, or, after a deadlock or an overflow, resets and starts a new walk from
        /// an empty scenario. The run ends when the loop count reaches mMaxNrSimLoops.
        /// </summary>
        public static void Simulate()
        {
            List<TsmScenItem> oScenItems = new List<TsmScenItem>();

            bool bProxyPair;

            mbVerify = false;
            mRandom = new Random(mRandomSeed);

            StartTime = DateTime.Now;

            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            Process.GetCurrentProcess().ProcessorAffinity = (IntPtr)1;

            bProxyPair = false;
            if (2 == Classes.Count)
            {
                if ((Classes[0] is TsmProxy) && (Classes[1] is TsmProxyUser) ||
                    (Classes[1] is TsmProxy) && (Classes[0] is TsmProxyUser))
                    bProxyPair = true;
            }

            bool bLoop = false;

            NumberOfLoops = 0;

            do
            {
                if (++NumberOfLoops == 0)
                    NumberOfLoops = 1;

                Tsm.Lgl(3, "Loop: " + NumberOfLoops);

                if (bLoop)
                {
                    bLoop = false;

                    CheckAllThreadsWaiting();

                    // The next step is picked uniformly among the items offered in the previous
                    // loop.
                    int n = mRandom.Next(oScenItems.Count);
                    CurrentScenario.Extend(oScenItems[n]);
                    ReplayScenItem(oScenItems[n]);

                    CheckAllThreadsWaiting();
                }
                else
                {
                    Reset();

                    CurrentScenario = new TsmScenario();

                    Replay();
                }

                TsmScenItem oItem;
                // As in ReplayExtend, RV2-blocked threads are released until none is left, but
                // here the releases are not added to the scenario.
                while (null != (oItem = GetThreadDataRV2()))
                {
                    ReplayScenItem(oItem);
                    CheckAllThreadsWaiting();
                }

                // As in Verify, an overflowed step is counted and not walked further: the next
                // loop starts afresh.
                if (mbQueueOverflow)
                {
                    mbQueueOverflow = false;
                    TsmRecorder.QueueOverflow();
                    // In a do-while, continue jumps to the loop condition, and bLoop is still
                    // false, so the next loop resets.
                    continue;
                }

                bool bClient = TsmThreadState.WAITING_MSG == CbThreadData.State;

                oScenItems.Clear();

                // The client should only release when the server is
                // really waiting for a new msg to arrive OR blocked on
                // RV2.

                AddScenarioCbThread(oScenItems);

                if (bProxyPair)
                {
                    if (0 == oScenItems.Count)
                    {
                        AddScenarioNatives(oScenItems, bClient);
                        AddScenarioThreads(oScenItems);
                    }
                }
                else
                {
                    AddScenarioNatives(oScenItems, bClient);
                    AddScenarioThreads(oScenItems);
                }

                if (0 == oScenItems.Count)
                {
                    NumberOfDeadlocks += 1;
                    TsmRecorder.Show("**** DEADLOCK ");
                }
                else
                {
                    // Only a state with possible steps continues the walk; after a deadlock, bLoop
                    // stays false and the next loop resets.
                    bLoop = true;
                }
            }
            while (NumberOfLoops != mMaxNrSimLoops);

            Reset();

            StopTime = DateTime.Now;
        }

        public static string SnappedClasses()
        {
            StringBuilder oS = new StringBuilder();

            int n = 0;
            foreach (TsmClass oClass in Classes)
            {
                // Each class snapshot is prefixed with its position number and no separator, and
                // the result forms part of the snapshot key.
                oS.Append(++n);
                oS.Append(oClass.TsmSnap());
            }

            return oS.ToString();
        }

        public static string SnappedThreads()
        {
            StringBuilder oS = new StringBuilder();

            int n = 0;
            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                // Worker snapshots are numbered from 1 in dictionary order, so the key depends on
                // that enumeration order.
                oS.Append(" T_" + ++n + ": ");
                oS.Append(oThreadData.TsmThread.Snap());
            }

            return oS.ToString();
        }

        private static void AddToCurrentScenario(List<TsmScenItem> oScenItems)
        {
            // Children are pushed in list order, so the last item offered is explored first.
            foreach (TsmScenItem oScenItem in oScenItems)
            {
                TsmScenario oScenario = CurrentScenario.Extend(oScenItem);
                FutureScenarios.Push(oScenario);
            }
        }

        private static void AddScenarioNatives(
            List<TsmScenItem> oScenItems, bool bClient)
        {
            foreach (KeyValuePair<TsmClass, TsmNativeLists> oKeyValue in Natives)
            {
                TsmNativeLists oNatives = oKeyValue.Value;
                TsmClass oClass = oKeyValue.Key;

                // Server natives are always offered, one item per stored id, with the owning class
                // as receiver.
                foreach (int nNativeId in oNatives.ServerNatives)
                {
                    TsmScenItem oScenItem = new TsmScenItem();
                    oScenItem.Kind = TsmScenItemKind.NATIVE;
                    oScenItem.Index = nNativeId;
                    oScenItem.Receiver = oClass;
                    oScenItems.Add(oScenItem);
                }

                if (bClient)
                {
                    foreach (int nNativeId in oNatives.ClientNatives)
                    {
                        TsmScenItem oScenItem = new TsmScenItem();
                        oScenItem.Kind = TsmScenItemKind.NATIVE;
                        oScenItem.Index = nNativeId;
                        oScenItem.Receiver = oClass;
                        oScenItems.Add(oScenItem);
                    }
                }
            }
        }

        private static void AddScenarioCbThread(List<TsmScenItem> oScenItems)
        {
            // A release is offered only when the callback thread has internal work and is not in a
            // rendezvous wait.
            if (0 == CbThreadData.TsmThread.IntQueue.Count)
                return;

            if (CbThreadData.State != TsmThreadState.WAITING_RV)
            {
                // NOTE: current { CbThreadData.State == TsmThreadState.WAITING_MSG }
                TsmScenItem oScenItem = new TsmScenItem();
                oScenItem.Kind = TsmScenItemKind.RELEASE_CB_MSG;
                oScenItem.ThreadData = CbThreadData;
                oScenItems.Add(oScenItem);
            }
        }

        private static void AddScenarioThreads(List<TsmScenItem> oScenItems)
        {
            // or process internal queues

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;

                // NOTE: current { oThreadData.State == TsmThreadState.WAITING_MSG }
                if (oThreadData.State != TsmThreadState.WAITING_MSG)
                    continue;

                if (!oThreadData.TsmThread.HasMessage)
                    continue;

                TsmScenItem oScenItem = new TsmScenItem();
                oScenItem.Kind = TsmScenItemKind.RELEASE_MSG;
                oScenItem.ThreadData = oThreadData;
                oScenItems.Add(oScenItem);
            }
        }

        public static void Summary()
        {
            TimeSpan Time = StopTime - StartTime;

            Tsm.Log("");
            Tsm.Log("SUMMARY");
            Tsm.Log("-------");

            if (mbVerify)
            {
                // Scenario, cycle and livelock counts apply only to Verify; Simulate reports its
                // loop count instead.
                Tsm.Log("Number of scenarios: " + PastScenarios.Count);
                Tsm.Log("Number of cycles   : " + NumberOfCycles);
            }
            else
            {
                Tsm.Log("Number of loops    : " + NumberOfLoops);
            }

            Tsm.Log("Number of deadlocks: " + NumberOfDeadlocks);

            if (mbVerify)
            {
                Tsm.Log("Number of livelocks: " + NumberOfLivelocks);
            }

            Tsm.Log("Number of unhandled functions  : " + TsmRecorder.NumberOfUnhandledFunctions);
            Tsm.Log("Number of unvisited states     : " + TsmRecorder.NumberOfUnvisitedStates);
            Tsm.Log("Number of unvisited transitions: " + TsmRecorder.NumberOfUnvisitedTransitions);
            Tsm.Log("Number of rendez-vous errors   : " + TsmRecorder.NumberOfSyncReturnErrors);
            Tsm.Log("Number of queue overflows      : " + TsmRecorder.NumberOfQueueOverflows);

            // TimeSpan.ToString gives a form like "00:01:23.4567890", and its first eight
            // characters, "00:01:23", are the hours, minutes and seconds.
            Tsm.Log("Duration: " + Time.ToString().Substring(0, 8));
            Tsm.Log("-------");
            Tsm.Log("Ext  Int  Thread's maximum queue sizes");
            // Lists the maximum queue sizes of the callback thread first, then those of each
            // worker thread.
            Tsm.Log(mCbThread.MaxQueueSizes());

            foreach (KeyValuePair<Thread, TsmThreadData> oKeyValue in mThreadDatas)
            {
                TsmThreadData oThreadData = oKeyValue.Value;
                Tsm.Log(oThreadData.TsmThread.MaxQueueSizes());
            }
            Tsm.Log("-------");
        }
    }
}
