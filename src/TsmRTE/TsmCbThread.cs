/*
 * Runs the callback worker thread that executes queued native commands on their target objects.
 * NativeCall puts an envelope on the external queue, and Worker loops forever over the two queues.
 * Before each dequeue, Worker reports WAITING_MSG to the supervisor, which can hold the thread
 * until it chooses to continue it. The internal queue is read only when the external queue yields
 * nothing. Handling errors are logged, so the loop keeps running.
 */
using System;
using System.Threading;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE
{
    [Synchronization]
    public class TsmCbThread : TsmThread
    {
        public TsmCbThread() : base(TsmThreadType.CB_THREAD)
        {
        }

        public void Prepare()
        {
            mThread = new Thread(Worker);
            // Registering as CB_THREAD fills the supervisor's single callback record instead of
            // its worker map. The returned id becomes this thread's sequence number, and both
            // queues are stamped with it.
            mSequence = TsmSupervisor.Register(this, mType);
            mExternalQueue.SeqId = mSequence;
            mInternalQueue.SeqId = mSequence;
            mThread.Name = "TismRTE";
        }

        //------------------------
        // Cb API
        //

        public void NativeCall(TsmEnvelope oEnvelope)
        {
            mExternalQueue.Put(oEnvelope);
        }

        //------------------------
        // Message Handling
        //

        protected void CbHandle(TsmEnvelope oEnvelope)
        {
            oEnvelope.Target.ExecuteNative(oEnvelope.Trigger.Command);
        }

        //------------------------
        // Thread Procedure
        //

        public static void Worker(object oObject)
        {
            // The start argument must be the TsmCbThread instance itself, or this cast throws.
            TsmCbThread Me = (TsmCbThread)oObject;

            while (true)
            {
                // This call releases the supervisor's trigger semaphore and then blocks in
                // TriggerWait until the supervisor continues this thread. So each dequeue follows
                // a scheduling decision.
                TsmSupervisor.SetState(TsmThreadState.WAITING_MSG);

                TsmEnvelope Envelope = Me.mExternalQueue.Dequeue();

                if (null != Envelope)
                {
                    if (!Envelope.Trigger.IsForeign)
                        Tsm.Seq("F");

                    try
                    {
                        Me.CbHandle(Envelope);
                    }
                    catch (ThreadInterruptedException)
                    {
                        TsmSupervisor.SetState(TsmThreadState.INTERRUPTED);
                        Tsm.Lgl(5, "@q : escape");
                    }
                    catch (Exception oException)
                    {
                        Tsm.ShowException("@q", oException);
                    }
                }
                else
                {
                    // The internal queue is consulted only when the external queue returned null.
                    Envelope = Me.mInternalQueue.Dequeue();

                    if (null != Envelope)
                    {
                        if (!Envelope.Trigger.IsForeign)
                            Tsm.Seq("J");

                        try
                        {
                            Me.Handle(Envelope);
                        }
                        catch (ThreadInterruptedException)
                        {
                            TsmSupervisor.SetState(TsmThreadState.INTERRUPTED);
                            Tsm.Lgl(5, "@s : escape");
                        }
                        catch (Exception oException)
                        {
                            Tsm.ShowException("@s", oException);
                        }
                    }
                }
            }
        }
    }
}
