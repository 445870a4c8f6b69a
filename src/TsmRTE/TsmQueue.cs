using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Remoting.Contexts;

namespace TsmRTE {
// ************************************************************************
// Queue as a derived .Net class, allowing to reset by clearing and/or recreating
// ************************************************************************
[Synchronization]
public class TsmQueue : Queue<TsmEnvelope> {

private int mMaxQueueSize	= 0;
private int mSeqId;

public int MaxQueueSize {
	get { return mMaxQueueSize; }
}

public int SeqId {
	get { return mSeqId; }
	set { mSeqId = value; }
}

// Put new element in queue and update max queuesize (simulation feature)
public void Put ( TsmEnvelope oEnvelope ) {

	// The overflow check is there to better detect queue problems, e.g. missing dequeues
	if ( !TsmSupervisor.QueueOverflow ( this.Count ) ) {

		Enqueue ( oEnvelope );
			
		mMaxQueueSize	= Math.Max ( mMaxQueueSize, Count );
	}
}

// Returns null in case queue is empty: reasonable alternative
public new TsmEnvelope Dequeue () {
	// Empty queue gives null instead of throwing, so the worker can poll both queues.
	if ( 0 == this.Count ) {
		return null;
	}
	return base.Dequeue();
}

public string Snap () {

	StringBuilder sb = new StringBuilder();

	foreach ( TsmEnvelope oEnvelope in this ) {
		sb.Append ( oEnvelope.Snap() +"," );
	}

	return sb.ToString();
}
} // TsmQueue
// ************************************************************************
// ExtQueue
// ************************************************************************
[Synchronization]
public class TsmExtQueue : TsmQueue {
} // TsmExtQueue
// ************************************************************************
// IntQueue
// ************************************************************************
[Synchronization]
public class TsmIntQueue : TsmQueue {
} // TsmIntQueue
// ************************************************************************
}
