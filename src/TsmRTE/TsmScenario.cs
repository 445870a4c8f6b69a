using System;
using System.Text;
using System.Collections.Generic;

namespace TsmRTE {
// ************************************************************************
// Scenario Item: recursive combination of
// - Releases of Msg & Rv2
// - Native method call
// - Control, i.e. choice
// ************************************************************************

public class TsmScenItem {
public TsmScenItemKind Kind;
public int Index;
public TsmClass Receiver;
public TsmThreadData ThreadData;

public override string ToString () {
	switch ( this.Kind ) {
	case TsmScenItemKind.RELEASE_CB_MSG:
		return "CB_MSG";
	case TsmScenItemKind.RELEASE_CB_RV2:
		return "CB_RV2";
	case TsmScenItemKind.RELEASE_MSG:
		return "MSG "+ ThreadData.ThreadId;
	case TsmScenItemKind.RELEASE_RV2:
		return "RV2 "+ ThreadData.ThreadId;
	case TsmScenItemKind.NATIVE:
		return String.Format ( "NATIVE{0,5} ", Index ) + Receiver.FullName();
	case TsmScenItemKind.CHOICE:
		return "CHOICE "+ Index;
	case TsmScenItemKind.QO:
		return "QO";
	}
	return "TismBUG";
}
} // TsmScenItem
// ************************************************************************
// Lazy Scenario
// ************************************************************************
public class TsmScenario {

public static int ScenarioId	= 0;

public int Id;
public TsmScenario Parent;
public List<TsmScenItem> Items		= new List<TsmScenItem>();
public TsmSnapshot Snapshot	= null;

// Constructor for Top-node
public TsmScenario ()
{
	// A top node resets the global counter, so ids restart at 0 for each scenario tree.
	ScenarioId	= 0;

	Id		= ScenarioId++;
	Parent	= null;
}

// Constructor for successor
public TsmScenario ( TsmScenario oParent )
{
	Id		= ScenarioId++;
	Parent	= oParent;
}

public int ParentId {
	get { return ((Parent == null) ? -1 : Parent.Id); }
}

// Extend Parent Items and compute new Snapshot
public TsmScenario Extend ( TsmScenItem oTsmScenItem ) {
	TsmScenario		child;

	child			= new TsmScenario ( this );
	child.Items		= new List<TsmScenItem>( Items );
	child.Items.Add( oTsmScenItem );
	// The child shares the parent's snapshot until Update replaces it.
	child.Snapshot	= Snapshot;      
	return child;
}

// Extend equal to Parent Items and EquivSnap to Parent EquivSnap
public TsmScenario ExtendChoice ( TsmScenItem oTsmScenItem ) {
	TsmScenario		child;

	child			= new TsmScenario ( Parent );
	child.Items		= new List<TsmScenItem>( Items );
	child.Items.Add( oTsmScenItem );
	child.Snapshot	= Parent.Snapshot;
	return child;
}

public void Add ( TsmScenItem oTsmScenItem ) {
	Items.Add( oTsmScenItem );
}
	
// Include predecessor for cycle detection
public void Update ( TsmSnapshot oSnapshot ) {
	// Chains snapshots so that HasCycle can walk back through the ancestors.
	oSnapshot.Parent	= Snapshot;
	Snapshot			= oSnapshot;
}

/// <summary>
/// True when an ancestor snapshot equals the current one; Snapshot must not be null.
/// </summary>
public bool HasCycle () {
	TsmSnapshot SnapPrev	= Snapshot;

	while ( (SnapPrev = SnapPrev.Parent) != null ) {
		if ( SnapPrev.Equals ( Snapshot ) ) {
			return true;
		}
	}
	return false;
}

public override string ToString () {

	int n		= 0;
	StringBuilder sb	= new StringBuilder ();

	foreach ( TsmScenItem oTsmScenItem in Items ) {
		sb.Append ( String.Format ( "{0,3} ", n++ ) );
		sb.AppendLine ( oTsmScenItem.ToString () );
	}
	return sb.ToString ();
}
} // TsmScenario
// ************************************************************************
// Snapshot contains the states of all classes, and (since release 3.037) the message queues
// ************************************************************************
public class TsmSnapshot {
public String SnapClasses;
public String SnapCbThread;
public String SnapThreads;
private int	MyHash	= 0;
public TsmSnapshot Parent	= null;	// Added for cycle detection in the scenario tree, can not be regenerated !

public TsmSnapshot ( String sSnapClasses, String sSnapCbThread, String sSnapThreads ) {
	SnapClasses 	= sSnapClasses;
	SnapCbThread	= sSnapCbThread;
	SnapThreads		= sSnapThreads;
	// The hash is computed once; the string fields must not change afterwards, or hashing breaks.
	MyHash			= ToString().GetHashCode();
}

public override String ToString () {
	// StringBuilder is not efficient here !
	return "{"+ SnapClasses +" &"+ SnapCbThread +" &"+ SnapThreads +"}"; 
}

public override Boolean Equals ( object o2 ) {
	// Only compares with another TsmSnapshot; any other type throws on the cast, and null throws
	// on field access.
	TsmSnapshot oSnapshot	= (TsmSnapshot) o2;
	return SnapClasses == oSnapshot.SnapClasses
		&& SnapCbThread == oSnapshot.SnapCbThread
		&& SnapThreads == oSnapshot.SnapThreads;
}

public override Int32 GetHashCode () {
	return MyHash;
}
} // TsmSnapshot
// ************************************************************************
// Snapshot Data: record counter, call counter, scenario/trace & queue id
// ************************************************************************
public class TsmSnapdata {

public int NrRecords;
public int NrCalls;
public TsmScenario Scenario;

public TsmSnapdata ( int iNrRecords, int iNrCalls, TsmScenario oScenario ) {
	NrRecords	= iNrRecords;
	NrCalls		= iNrCalls;
	Scenario	= oScenario;
}
} // TsmSnapdata
// ************************************************************************
}
