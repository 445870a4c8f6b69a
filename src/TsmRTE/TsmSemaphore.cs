/*
 * Wraps 0..1 System.Threading semaphores that start blocked: a rendezvous semaphore whose pending
 * wait can be reset by swapping in a new instance, and a trigger semaphore that tolerates one
 * extra release.
 */
using System;
using System.Threading;

namespace TsmRTE {
// ************************************************************************
// Rendez-vouz semaphore with reset capability
// ************************************************************************
public class TsmRzVousSem {
private Semaphore mSem;
private Boolean mbRendezVous	= false;

public TsmRzVousSem () {
	mSem	= new Semaphore ( 0, 1 );
}

public void WaitOne () {
	mbRendezVous	= true;
	mSem.WaitOne();
	mbRendezVous	= false;
}

public void Release () {
	mSem.Release();
}

/// <summary>
/// The semaphore is replaced only while a waiter is flagged. A thread already blocked in WaitOne
/// stays on the old instance; later calls use the new, blocked one.
/// </summary>
public void Reset () {
	if ( mbRendezVous ) {
		mbRendezVous	= false;
		mSem = new Semaphore ( 0, 1 );	// Recreate semaphore in "blocking"-state
	}
} // Reset
} // RzVousSem
// ************************************************************************
// Trigger semaphore
// ************************************************************************
public class TsmTriggerSem {
private Semaphore mSem;

public TsmTriggerSem () {
	mSem	= new Semaphore ( 0, 1 );
}

public void WaitOne () {
	mSem.WaitOne();
}

public void Release () {
	try {
		// With maximum count 1, a second Release before any WaitOne throws SemaphoreFullException;
		// it is swallowed and the count stays 1.
		mSem.Release();
	}
	catch ( SemaphoreFullException ) {
		// Passed a second time during timed-out initialisation
	}
} // Release
} // TsmTriggerSem
// ************************************************************************
}
