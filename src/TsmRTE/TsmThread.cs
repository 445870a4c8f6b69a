using System;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE {
// ************************************************************************
// TsmThread
// ************************************************************************
[Synchronization]
public class TsmThread {
public TsmThreadType mType;
public int mSequence;						// For Trace-/PlantUML sequence diagrams

protected Thread mThread;
protected TsmExtQueue mExternalQueue	= new TsmExtQueue();	// In/Out for Async/Sync callbacks, i.e. the external queue
protected TsmIntQueue mInternalQueue;					// Queue for messages from slave to master threads
protected Mutex mExclusiveMutex			= new Mutex();		// Mutex for handling mInternalQueue Enqueue/Dequeues
protected Boolean mbExclusive			= false;		// Exclusive

protected TsmRzVousSem mRendezVousSem	= new TsmRzVousSem();	// sem for sync. calls (Sync Engine, S)

protected TsmTriggerSem mTriggerSem		= new TsmTriggerSem();	// sem for Trigger(); (Rendez Vous Engine, R)
protected Thread mRendezVousThread;					// Thread being triggered (Rendez Vous Engine, R)

#region _public_
public TsmThread () : this ( TsmThreadType.THREAD ) {
}

public TsmThread ( TsmThreadType Type ) {
	mType		= Type;

	mInternalQueue		= new TsmIntQueue();
}

// Properties
public Thread Thread {
	get { return mThread; }
}

public TsmExtQueue ExtQueue {
	get { return mExternalQueue; }
}

public TsmIntQueue IntQueue {
	get { return mInternalQueue; }
}

public int MaxExtQueueSize {
	get { return mExternalQueue.MaxQueueSize; }
}

public int MaxIntQueueSize {
	get { return mInternalQueue.MaxQueueSize; }
}

public bool HasMessage {
	get { return mExternalQueue.Count + mInternalQueue.Count > 0; }
}
public String MaxQueueSizes () {
	return String.Format ( "{0,3}  {1,3}  {2}", MaxExtQueueSize, MaxIntQueueSize, Thread.Name );
}

// Instantiate the thread and register it in the supervisor.
public virtual void Prepare ( String sName ) {
	// The thread runs the static Worker and receives this object as its argument in Run.
	mThread	= new Thread ( Worker );

	// Registration must precede naming, because the sequence number is part of the thread name and
	// the queue ids.
	mSequence	= TsmSupervisor.Register( this, mType );

	mExternalQueue.SeqId	= mSequence;
	mInternalQueue.SeqId	= mSequence;

	mThread.Name			= "Tism"+ mSequence +"_"+ sName;

	TsmSupervisor.Announce();
}

// Start execution Worker; no-operation for SimComponent-threads
public virtual void Run () {
	mThread.Start ( this );
}

// Abort threads and all their children
public virtual void Halt () {
	// Join waits until the abort has finished before shutdown goes on.
	mThread.Abort ();
	mThread.Join ();
}

// Interrupt
public virtual void Interrupt () {
	mThread.Interrupt ();
}

// Cease threads via callback to synchronous call when closing down the application
public virtual void Cease()
{
}

// Set the Exclusive Lock (wrapping) when sync-call queued
[MethodImpl(MethodImplOptions.Synchronized)]
public void ExclusiveLock() {
	mExclusiveMutex.WaitOne();
	mbExclusive		= true;
}

// Check main mutex and wait whenever needed
[MethodImpl(MethodImplOptions.Synchronized)]
public void ExclusiveUnlock () {
	mbExclusive		= false;
	mExclusiveMutex.ReleaseMutex();
}

// Reset the Exclusive lock to "unlocked"
public void ExclusiveReset () {
	mbExclusive		= false;
	// A new mutex replaces the held one, because a mutex cannot be released from a thread that
	// does not own it.
	mExclusiveMutex	= new Mutex ();	// Recreate mutex in "unlock"-state
}

// Halt the thread until it is notified
public void RendezVousWait () {
	// Recorded so that RendezVousNotify can report the state of the waiting caller.
	mRendezVousThread	= Thread.CurrentThread;
	mRendezVousSem.WaitOne();
}

// Notify the server of the synchronous port that it is being prompted
[MethodImpl(MethodImplOptions.Synchronized)]
public void RendezVousNotify () {
	Tsm.Seq ( "R,"+ mExternalQueue.SeqId );
	TsmSupervisor.SetState ( mRendezVousThread );

	mRendezVousSem.Release();
}

// Halt the thread until it is notified
public void TriggerWait () {
	mTriggerSem.WaitOne();
}

// Let the thread go on after TriggerWait
public void TriggerNotify () {
	mTriggerSem.Release();
}

public void ASyncCall ( TsmEnvelope oEnvelope ) {
	mExternalQueue.Put ( oEnvelope );
}

// Synchronous call: queue the envelope and wait for the rendezvous
public void SyncCall( TsmEnvelope oEnvelope ) {
	// Only one synchronous call per server thread is in flight at a time; others block here.
	ExclusiveLock();

	oEnvelope.Trigger.RvState	= TsmRvState.WAIT;

	mExternalQueue.Put ( oEnvelope );

	TsmSupervisor.SetState ( TsmThreadState.WAITING_RV );
	// Blocks until the server's Handle sees READY and calls RendezVousNotify.
	RendezVousWait();
	TsmSupervisor.SetState ( TsmThreadState.WAITING_RV2 );

	ExclusiveUnlock();
}

// Specialised call that sets the rendezvous state based on trigger object modified <-- NOT the Active server side thread
protected TsmRvState Handle ( TsmEnvelope oEnvelope )
{
	oEnvelope.Target.ExecuteTrigger ( oEnvelope.Trigger );

	// Release the caller thread if the trigger object state was replied
	if ( oEnvelope.Trigger.RvState == TsmRvState.READY ) {

		RendezVousNotify();

		oEnvelope.Trigger.RvState	= TsmRvState.IDLE;
	}
	// WAIT is returned while the reply is still pending, so it can be carried into the next
	// envelope.
	return oEnvelope.Trigger.RvState;
}

// Worker-thread method checks for queued calls
public static void Worker ( Object oObject ) {

	TsmThread	oThis	= (TsmThread) oObject;
	TsmEnvelope oEnvelope;
	TsmRvState RvState	= TsmRvState.IDLE;

	while ( true ) {

		TsmSupervisor.SetState ( TsmThreadState.WAITING_MSG );

		// The internal queue is always drained before the external one is looked at.
		oEnvelope	= oThis.mInternalQueue.Dequeue ();

		if ( oEnvelope != null ) {
			// Carries the pending rendezvous state into nested internal messages, so a reply can
			// be made from within them.
			oEnvelope.Trigger.RvState	= RvState;
			if ( !oEnvelope.Trigger.IsForeign ) {
				Tsm.Seq ( "I,"+ oThis.mSequence );
			}
			try {
				RvState	= oThis.Handle ( oEnvelope );
			}
			catch ( ThreadInterruptedException ) {
				// An interrupted handler abandons any pending rendezvous.
				RvState	= TsmRvState.IDLE;
				TsmSupervisor.SetState ( TsmThreadState.INTERRUPTED );
			}
			catch ( Exception e ) {
				Tsm.ShowException ( "@S", e );
			}
		}
		else {

			oEnvelope	= oThis.mExternalQueue.Dequeue ();

			if ( oEnvelope != null ) {

				// A newly queued synchronous call starts the WAIT state; other messages inherit
				// the current state.
				if ( oEnvelope.Trigger.RvState == TsmRvState.WAIT ) {
					RvState	= TsmRvState.WAIT;
				}
				else {
					oEnvelope.Trigger.RvState	= RvState;
				}
				if ( !oEnvelope.Trigger.IsForeign ) {
					Tsm.Seq ( "E,"+ oThis.mSequence );
				}
				try {
					RvState	= oThis.Handle ( oEnvelope );
				}
				catch ( ThreadInterruptedException ) {
					RvState	= TsmRvState.IDLE;
					TsmSupervisor.SetState ( TsmThreadState.INTERRUPTED );
				}
				catch ( Exception e ) {
					Tsm.ShowException ( "@Q", e );
				}
			}
		}
	}
}

public void TsmReset1 () {
	mExternalQueue.Clear();		// Void queue
	mInternalQueue.Clear();
}

public void TsmReset2 () {
	mRendezVousSem.Reset();
	ExclusiveReset();
}

public string Snap () {
	StringBuilder sb = new StringBuilder();

	// Q: & S: prefixes distinguish the external and internal queue contents
	if ( mExternalQueue.Count > 0 ) {
		sb.Append( " Q:" );
	}
	sb.Append( mExternalQueue.Snap() );

	if ( mInternalQueue.Count > 0 ) {
		sb.Append( " S:" );
	}
	sb.Append( mInternalQueue.Snap() );

	return sb.ToString();
}
#endregion _public_
} // TsmThread
// ************************************************************************
}
