//======================================================================
//*******>                 Class Specific Code          <**************
//======================================================================
using System;
using TsmRTE;


namespace Howlers
{
//////////////////////////////////////////////////////////////////////
// 0049_0053 ( CheckerFsm > SubFsm > Again )
public class Lea_0049_0053 : TsmLeaf 
{
//-->Lea_0049_0053
public Lea_0049_0053(TsmBase oParent)
   {
   // Again is the sub-machine leaf reached from Entry1 by transition 56. It leaves at once by
   // transition 57 toward Exit1, which is the only entry in its mTransitions array.
   TsmName = "Again";
   TsmParent = oParent;

   // mNrTransitions must equal the array length, because Initial writes mTransitions[0] directly.
   // Adding a transition means raising this count and filling the new slot.
   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 57, "( CheckerFsm > SubFsm >> Again ) => ( CheckerFsm > SubFsm > Exit1 )");

   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler )
  {
   // Initial changes no state itself. It only loads the handler with TRANSITION and index 57,
   // which the region and the sub-machine then resolve through their own ExecuteTransition
   // switches.
   oHandler.Action = TsmHandlerAction.TRANSITION;
   oHandler.Index  = 57; // Tra_0049_0057
   mTransitions[ 0 ].bVisit = true;
  }
/******************************************************************/
public  void  Tra_0049_0056( TsmHandler oHandler )
  {
    // AtEntry runs before Initial, so the visit flag is set before Initial overwrites the incoming
    // index 56 in the handler with the outgoing 57.
    AtEntry( oHandler );
  Initial( oHandler );
  }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   // ExecuteTransition returns true only for an index that leaves this state (57), telling the
   // caller that the parent must carry it out. For the incoming 56 it performs the entry itself
   // and returns false.
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      case 57 : //>-- ExecuteTransition
               bDelegated = true;
               break;
      case 56 : //>-- Tra_0049_0056      
               Tra_0049_0056( oHandler );
               break;
	  default:
	  // An index other than 56 or 57 means the handler reached a state that has no such
	  // transition, and it is reported as a TsmException rather than ignored.
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Lea_0049_0053

//////////////////////////////////////////////////////////////////////
// 0048_0049 ( CheckerFsm > SubFsm )
public class Reg_0048_0049 : TsmRegion 
{
//-->Reg_0048_0049
private Ini_0049_0050  oIni_0049_0050;
/// <summary>
/// The four child states are created once in the constructor, and the same objects are reused every
/// time the region runs, so their visit flags persist across passes.
/// </summary>
private Fin_0049_0051  oFin_0049_0051;
private Lea_0049_0052  oLea_0049_0052;
private Lea_0049_0053  oLea_0049_0053;

public Reg_0048_0049(TsmBase oParent) 
   {
   TsmName = "";
   TsmParent = oParent;

   oIni_0049_0050  = new Ini_0049_0050(this);
   oFin_0049_0051  = new Fin_0049_0051(this);
   oLea_0049_0052  = new Lea_0049_0052(this);
   oLea_0049_0053  = new Lea_0049_0053(this);
   // mStates must list every child, with mNrStates equal to its length. The order here (initial,
   // final, Leaf, Again) is only the array order, not an order of execution.
   mNrStates = 4;
   mStates     = new TsmState[ mNrStates ];
   mStates[0]  = oIni_0049_0050;
   mStates[1]  = oFin_0049_0051;
   mStates[2]  = oLea_0049_0052;
   mStates[3]  = oLea_0049_0053;
   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler ) 
   {
   // mbFinal is cleared before the initial pseudo-state is driven, so a region that earlier
   // reached its final state counts as unfinished again on re-entry.
   mbFinal = false;
   oHandler.Action = TsmHandlerAction.ENTER;
   oIni_0049_0050.ExecuteHandler( oHandler ); // InitialState
   }
/******************************************************************/
public  void  Tra_0049_0054( TsmHandler oHandler ) 
   {
   // Each Tra_ method makes the target current first and then passes it the same handler, whose
   // Index the target handles as an incoming transition in its own switch.
   mCurrentState = oLea_0049_0052; // Leaf
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0049_0055( TsmHandler oHandler ) 
   {
   mCurrentState = oFin_0049_0051; // FinalState
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0049_0056( TsmHandler oHandler ) 
   {
   // Trace for 56: Fsm_0023_0048 passes it here, Again becomes current, and Again's Tra_0049_0056
   // rewrites the handler to TRANSITION 57.
   mCurrentState = oLea_0049_0053; // Again
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   { 
    bool bDelegated = false;

    switch( oHandler.Index )
	   {
       case 54 : //>-- Tra_0049_0054
                Tra_0049_0054( oHandler );
                break;
       case 55 : //>-- Tra_0049_0055
                Tra_0049_0055( oHandler );
                break;
       case 57 : //>-- ExecuteTransition
                // Transition 57 leaves the region toward the exit point, so no state stays current
                // inside it. Returning true leaves the rest of 57 to the enclosing Fsm_0023_0048.
                mCurrentState = null;
                bDelegated = true;
                break;
       case 56 : //>-- Tra_0049_0056
                Tra_0049_0056( oHandler );
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/

}  // End class Reg_0048_0049
//////////////////////////////////////////////////////////////////////
// 0048_0058 ( CheckerFsm > SubFsm > Entry1 )
public class Con_0048_0058 : TsmState 
{
//-->Con_0048_0058
public Con_0048_0058(TsmBase oParent)
   {
   // Entry1 is the sub-machine's entry connection point. Its Initial forwards control to Again
   // through transition 56.
   TsmName = "Entry1";
   TsmParent = oParent;

   // This state is owned by Fsm_0023_0048 directly, not by the region's mStates, so it is never
   // made a region's current state by the code shown.
   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 56, "( CheckerFsm > SubFsm > Entry1 ) => ( CheckerFsm > SubFsm >> Again )");

   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler )
  {
   // Fsm_0023_0048.Entrypoint calls this when the entry index is 58. It replaces that index with
   // 56, which the sub-machine then dispatches.
   oHandler.Action = TsmHandlerAction.TRANSITION;
   oHandler.Index  = 56; // Tra_0048_0056
   mTransitions[ 0 ].bVisit = true;
  }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // 56 is Entry1's only transition, and it is outgoing, so it is always handed to the parent.
      case 56 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Con_0048_0058
//////////////////////////////////////////////////////////////////////
// 0023_0048 ( CheckerFsm > SubFsm )
public class Fsm_0023_0048 : TsmFsm 
{
//-->Fsm_0023_0048
private Reg_0048_0049  oReg_0048_0049;
/// <summary>
/// SF_1 and SF_2 each construct their own Fsm_0023_0048, so the two copies keep separate region
/// state and visit flags.
/// </summary>
private Con_0048_0058  oCon_0048_0058;

public Fsm_0023_0048(TsmBase oParent)
   {
   TsmName = "SubFsm";
   TsmParent = oParent;

   oReg_0048_0049  = new Reg_0048_0049(this);
   oCon_0048_0058  = new Con_0048_0058(this);
   // Only the region goes into mRegions; the Entry1 connection point is held in its own field
   // beside it.
   mRegions.Add( oReg_0048_0049 );

   mNrTransitions = 0;
   }
//-->
/******************************************************************/
public override void Entrypoint( TsmHandler oHandler ) 
   {
   // The region is reset on every pass through Entrypoint, before the connection point is asked
   // for its transition.
   oReg_0048_0049.Reset();

   // Only index 58 (Entry1) is recognised. Any other index falls through with the handler
   // untouched and is passed to ExecuteHandler as it arrived.
   switch( oHandler.Index )
	  {
      //> Entry1
      case 58 : 
               oCon_0048_0058.Initial( oHandler );
               break;
	  } //# end switch

   // Trace: index 58 becomes TRANSITION 56 from Entry1, and dispatching 56 then reaches
   // Tra_0049_0056 below.
   ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0049_0057( TsmHandler oHandler ) 
   {
   // Transition 57 is not completed inside this machine. The handler is rewritten to EXITPOINT
   // with index 59, which Sub_0024_0027 maps to its ConnExitRef connection point.
   oHandler.Action = TsmHandlerAction.EXITPOINT;
   oHandler.Index  = 59;  // Exit1 to FSM 
   }
/******************************************************************/
public  void  Tra_0049_0056( TsmHandler oHandler ) 
   {
   // Transition 56 targets Again inside the region, so the handler is passed down to the region
   // unchanged.
   oReg_0048_0049.ExecuteHandler( oHandler );
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler)
   {
    // Check from sub_fsm
    // Ask subfsm-states for possible transitions
    bool bDelegated = false;

    // bDelegated stays false for both known indices. 56 is finished inside, and 57 is handed on by
    // rewriting the handler rather than through the return value.
    switch( oHandler.Index )
	   {
       case 57 : //>-- Tra_0049_0057
                Tra_0049_0057( oHandler );
                break;
       case 56 : //>-- Tra_0049_0056
                Tra_0049_0056( oHandler );
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/
} // End class Fsm_0023_0048
//////////////////////////////////////////////////////////////////////
// 0024_0026 ( CheckerFsm >> SF_1 )
public class Sub_0024_0026 : TsmSubFsm 
{
//-->Sub_0024_0026
public Sub_0024_0026(TsmBase oParent)
   {
   // SF_1 wraps its own copy of the sub-machine. It is entered from Composite by 43 and leaves
   // without a trigger by 44 to SF_2's ConnEntryRef.
   TsmName = "SF_1";
   TsmParent = oParent;

   oFsm = new Fsm_0023_0048(this);
   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   // The transition to SF_2 is index 0 of this array, matching the bVisit flag set in
   // ExecuteTriggerless.
   mTransitions[0] = new TsmTransition( 44, "( CheckerFsm >> SF_1 ) => ( CheckerFsm >> SF_2 > ConnEntryRef )");

   }
//-->
/******************************************************************/
public override void ExecuteTriggerless( TsmHandler oHandler )
   {
   // The override sets transition 44 with no condition checked. The top region moves to SF_2 once
   // it dispatches index 44.
   oHandler.Action = TsmHandlerAction.TRANSITION; 
   oHandler.Index  = 44;  // No transition at root level 
   mTransitions[0].bVisit=true;
   }
/******************************************************************/
public  void  Tra_0024_0043( TsmHandler oHandler ) 
   {
    // SF_1 marks its visit and then drives the inner machine with a plain ENTER. This differs from
    // SF_2, which sets ENTRYPOINT with index 58 to select Entry1.
    AtEntry( oHandler ); 
	
     oHandler.Action = TsmHandlerAction.ENTER;
     oFsm.ExecuteHandler( oHandler );
    
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   { 
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler)
   {
    // Check from sub_fsm
    // Ask subfsm-states for possible transitions
    bool bDelegated = false;

    switch( oHandler.Index )
	   {
       case 44 : //>-- AtExit
                // AtExit runs before returning true, so SF_1's exit behaviour happens before the
                // top region makes SF_2 current.
                AtExit( oHandler );
                bDelegated = true;
                break;
       case 43 : //>-- Tra_0024_0043
                Tra_0024_0043( oHandler );
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/

}  // End class Sub_0024_0026
//////////////////////////////////////////////////////////////////////
// 0027_0028 ( CheckerFsm >> SF_2 > ConnEntryRef )
public class Con_0027_0028 : TsmState 
{
//-->Con_0027_0028
public Con_0027_0028(TsmBase oParent)
   {
   // ConnEntryRef has no transitions and overrides only AtEntry. Entering SF_2 is done in
   // Sub_0024_0027.Tra_0024_0044 by sending index 58 into the inner machine.
   TsmName = "ConnEntryRef";
   TsmParent = oParent;

   mNrTransitions = 0;

   }
//-->
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/

} // End class Con_0027_0028
//////////////////////////////////////////////////////////////////////
// 0027_0029 ( CheckerFsm >> SF_2 > ConnExitRef )
public class Con_0027_0029 : TsmState 
{
//-->Con_0027_0029
public Con_0027_0029(TsmBase oParent)
   {
   // ConnExitRef is SF_2's exit connection point. It is owned by Sub_0024_0027 and used when the
   // inner machine reports exit point 59.
   TsmName = "ConnExitRef";
   TsmParent = oParent;

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 45, "( CheckerFsm >> SF_2 > ConnExitRef ) => ( CheckerFsm >> Loop )");

   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler )
{
   // Initial turns the exit into transition 45 to Loop. SF_2 then sees 45, runs AtExit and hands
   // the move to the top region.
   oHandler.Action = TsmHandlerAction.TRANSITION;
   oHandler.Index  = 45; // Tra_0027_0045
   mTransitions[ 0 ].bVisit = true;
}
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // 45 is the only index accepted here, and it is outgoing, so it is always delegated.
      case 45 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Con_0027_0029
//////////////////////////////////////////////////////////////////////
// 0024_0027 ( CheckerFsm >> SF_2 )
public class Sub_0024_0027 : TsmSubFsm 
{
//-->Sub_0024_0027
private Con_0027_0029  oCon_0027_0029;

public Sub_0024_0027(TsmBase oParent)
   {
   TsmName = "SF_2";
   TsmParent = oParent;

   // This is SF_2's own copy of the sub-machine, separate from the one inside SF_1.
   oFsm = new Fsm_0023_0048(this);
   // The exit connection point is created here and kept outside the Fsm, so the 59 case below can
   // reach it directly.
   oCon_0027_0029  = new Con_0027_0029(this);
   mNrTransitions = 0;
   }
//-->
/******************************************************************/
public  void  Tra_0024_0044( TsmHandler oHandler ) 
   {
   // Order matters: AtEntry runs first, then ENTRYPOINT with index 58 is set, so
   // Fsm_0023_0048.Entrypoint selects Entry1 when the handler is passed down.
   AtEntry( oHandler );
   oHandler.Action = TsmHandlerAction.ENTRYPOINT;
   oHandler.Index  = 58;  // from FSM to Entry1
   oFsm.ExecuteHandler( oHandler );  
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler)
   {
    // Check from sub_fsm
    // Ask subfsm-states for possible transitions
    bool bDelegated = false;

    switch( oHandler.Index )
	   {
       case 44 : //>-- Tra_0024_0044
                Tra_0024_0044( oHandler );
                break;
       case 59 : //>-- Tra_0049_0057
                // Trace: 58 leads to Entry1, 56 to Again, 57 to the exit point, and 59 arrives
                // here. ConnExitRef.Initial then rewrites the handler to TRANSITION 45.
                oCon_0027_0029.Initial( oHandler ); 
                break; // from FSM to ConnExitRef
       case 45 : //>-- AtExit
                // 45 leaves SF_2 for Loop, so AtExit runs and returning true passes the move to
                // the top region.
                AtExit( oHandler );
                bDelegated = true;
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/

}  // End class Sub_0024_0027
//////////////////////////////////////////////////////////////////////
// 0031_0032 ( CheckerFsm >> Composite >> InitialState )
public class Ini_0031_0032 : TsmPseudo 
{
//-->Ini_0031_0032
public Ini_0031_0032(TsmBase oParent)
   {
   // This is the initial pseudo-state of Composite's region. Its Initial sets up transition 35 to
   // Leaf with no trigger.
   TsmName = "InitialState";
   TsmParent = oParent;

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 35, "( CheckerFsm >> Composite >> InitialState ) => ( CheckerFsm >> Composite >> Leaf )");

   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler )
{
   oHandler.Action = TsmHandlerAction.TRANSITION;
   // 35 is both the index this state emits and the case that Reg_0030_0031 and Leaf handle as
   // incoming.
   oHandler.Index  = 35; // Tra_0031_0035
   mTransitions[ 0 ].bVisit = true;
}
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // The only transition is outgoing, so it is always delegated to the region.
      case 35 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Ini_0031_0032
//////////////////////////////////////////////////////////////////////
// 0031_0033 ( CheckerFsm >> Composite >> FinalState )
public class Fin_0031_0033 : TsmFinal 
{
//-->Fin_0031_0033
public Fin_0031_0033(TsmBase oParent)
   {
   // FinalState of Composite's region has no outgoing transitions and only accepts the incoming
   // 36.
   TsmName = "FinalState";
   TsmParent = oParent;

   mNrTransitions = 0;

   }
//-->
/******************************************************************/
public  void  Tra_0031_0036( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    // Initial is not overridden in this class, so this call runs the TsmFinal implementation after
    // the visit flag is set.
    Initial( oHandler );
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   // Nothing leaves this state, so bDelegated is never set to true here.
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      case 36 : //>-- Tra_0031_0036
               Tra_0031_0036( oHandler );
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Fin_0031_0033
//////////////////////////////////////////////////////////////////////
// 0031_0034 ( CheckerFsm >> Composite >> Leaf )
public class Lea_0031_0034 : TsmLeaf 
{
//-->Lea_0031_0034
public Lea_0031_0034(TsmBase oParent)
   {
   // Leaf passes straight through. Entered by 35, it immediately sets up 36 to FinalState without
   // waiting for a trigger.
   TsmName = "Leaf";
   TsmParent = oParent;

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 36, "( CheckerFsm >> Composite >> Leaf ) => ( CheckerFsm >> Composite >> FinalState )");

   }
//-->
/******************************************************************/
public  void  Tra_0031_0035( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public override void Initial( TsmHandler oHandler )
  {
   oHandler.Action = TsmHandlerAction.TRANSITION;
   // The index written here must match both the array entry at 0 and the case 36 in Reg_0030_0031.
   oHandler.Index  = 36; // Tra_0031_0036
   mTransitions[ 0 ].bVisit = true;
  }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // 35 is incoming and entered here; 36 is outgoing and delegated.
      case 35 : //>-- Tra_0031_0035
               Tra_0031_0035( oHandler );
               break;
      case 36 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Lea_0031_0034
//////////////////////////////////////////////////////////////////////
// 0030_0031 ( CheckerFsm >> Composite )
public class Reg_0030_0031 : TsmRegion 
{
//-->Reg_0030_0031
private Ini_0031_0032  oIni_0031_0032;
private Fin_0031_0033  oFin_0031_0033;
private Lea_0031_0034  oLea_0031_0034;

public Reg_0030_0031(TsmBase oParent) 
   {
   TsmName = "";
   TsmParent = oParent;

   oIni_0031_0032  = new Ini_0031_0032(this);
   oFin_0031_0033  = new Fin_0031_0033(this);
   oLea_0031_0034  = new Lea_0031_0034(this);
   // There are three children: the initial pseudo-state, FinalState and Leaf. The count must match
   // the array.
   mNrStates = 3;
   mStates     = new TsmState[ mNrStates ];
   mStates[0]  = oIni_0031_0032;
   mStates[1]  = oFin_0031_0033;
   mStates[2]  = oLea_0031_0034;
   
   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler ) 
   {
   // After mbFinal is cleared, the handler is driven through InitialState. The indices then chain
   // as 35 (to Leaf) and 36 (to FinalState), each dispatched through ExecuteTransition below.
   mbFinal = false;
   oHandler.Action = TsmHandlerAction.ENTER;
   oIni_0031_0032.ExecuteHandler( oHandler ); // InitialState
   }
/******************************************************************/
public  void  Tra_0031_0035( TsmHandler oHandler ) 
   {
   // Leaf becomes current before it receives 35, and its Tra_0031_0035 replaces the index with 36.
   mCurrentState = oLea_0031_0034; // Leaf
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0031_0036( TsmHandler oHandler ) 
   {
   mCurrentState = oFin_0031_0033; // FinalState
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   { 
    bool bDelegated = false;

    // Every case here is an incoming move inside the region, so none is delegated.
    switch( oHandler.Index )
	   {
       case 35 : //>-- Tra_0031_0035
                Tra_0031_0035( oHandler );
                break;
       case 36 : //>-- Tra_0031_0036
                Tra_0031_0036( oHandler );
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/

}  // End class Reg_0030_0031
//////////////////////////////////////////////////////////////////////
// 0024_0030 ( CheckerFsm >> Composite )
public class Com_0024_0030 : TsmCompound 
{
//-->Com_0024_0030
private Reg_0030_0031  oReg_0030_0031;

public Com_0024_0030(TsmBase oParent)
   {
   // Composite holds one region. It is entered from Loop by 47 and leaves by the triggerless 43 to
   // SF_1.
   TsmName = "Composite";
   TsmParent = oParent;

   oReg_0030_0031  = new Reg_0030_0031(this);
   mRegions.Add( oReg_0030_0031 );

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 43, "( CheckerFsm >> Composite ) => ( CheckerFsm >> SF_1 )");

   }
//-->
/******************************************************************/
public override void ExecuteTriggerless( TsmHandler oHandler )
   {
   // No condition is tested before 43 is set. In particular, this override does not check whether
   // the inner region reached FinalState.
   oHandler.Action = TsmHandlerAction.TRANSITION; 
   oHandler.Index  = 43;  // No transition at root level 
   mTransitions[0].bVisit=true;
   }
/******************************************************************/
public  void  Tra_0024_0047( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    // Initial is not overridden here, so the TsmCompound version runs after the visit flag is set.
    Initial( oHandler );
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler)
   {
    // Check from sub_fsm
    // Ask subfsm-states for possible transitions
    bool bDelegated = false;

    switch( oHandler.Index )
	   {
       case 43 : //>-- AtExit
                // On 43, AtExit runs first, and true passes the move to SF_1 up to the top region.
                AtExit( oHandler );
                bDelegated = true;
                break;
       case 47 : //>-- Tra_0024_0047
                Tra_0024_0047( oHandler );
                break;
	   default:
	   throw new TsmException( "Unknown Index " + oHandler.Index ); 
	   } //# end switch
	
   return bDelegated;
   }
/******************************************************************/

}  // End class Com_0024_0030
//////////////////////////////////////////////////////////////////////
// 0024_0037 ( CheckerFsm >> Idle )
public class Lea_0024_0037 : TsmLeaf 
{
//-->Lea_0024_0037
public Lea_0024_0037(TsmBase oParent)
   {
   // Idle is the resting state. Entered by 40 or 42, it waits for a pp_checker trigger and then
   // moves to Checking by 41.
   TsmName = "Idle";
   TsmParent = oParent;

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 41, "( CheckerFsm >> Idle ) => ( CheckerFsm >> Checking ) : pp_checker->Check");

   }
//-->
/******************************************************************/
public  void  Tra_0024_0040( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public override void Initial( TsmHandler oHandler )
{
   // Unlike the pass-through states, Initial reports OK instead of a transition, so control stops
   // here until a trigger arrives.
   oHandler.Action = TsmHandlerAction.OK;
}
/******************************************************************/
public  void  Tra_0024_0042( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public  void  pp_checker___Check( TsmHandler oHandler )
{
   // This fires 41 to Checking and marks mTransitions[0], the only transition of Idle.
   oHandler.Action = TsmHandlerAction.TRANSITION;
   oHandler.Index  = 41;  // Transition at Offer level
   oHandler.bTaken = true; // tsme_specific: not operational
   mTransitions[ 0 ].bVisit = true;   
}
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override TsmProspect GetProspect( int PortId, int Command )
   {
   // Prospect is used by the Semy Checker 
   // CbProspective == 1

   if( PortId == 22)
      {
      // Only port 22 with command 1 gives OK. This is the same pair ExecuteTrigger turns into
      // transition 41, and 22 is the id TsmInitialise gives the provided pp_checker port. Example:
      // (22, 1) gives OK, while (22, 2) and (5, 1) give NOK.
      if( Command ==1 ) return TsmProspect.OK;
      }

   return TsmProspect.NOK;
   }
/******************************************************************/
public override void ExecuteTrigger( TsmHandler oHandler )
   {
   // Both rejection branches set NOK and set no index, so no transition fires for an unknown port
   // or command.
   if( oHandler.Trigger.PortId == 22)
       {
       if( oHandler.Trigger.Command ==1 ) 
           {
               pp_checker___Check( oHandler ); // Start checker - FireWhenAlready:eats event
           }
       else
           {
               oHandler.Action = TsmHandlerAction.NOK; // eats event ?
           }
       }
   else
       {
        oHandler.Action = TsmHandlerAction.NOK; // eats event ?
       }

   return; // null transition
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // 40 and 42 enter Idle in the same way; 41 is outgoing and delegated.
      case 40 : //>-- Tra_0024_0040
               Tra_0024_0040( oHandler );
               break;
      case 42 : //>-- Tra_0024_0042
               Tra_0024_0042( oHandler );
               break;
      case 41 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Lea_0024_0037
//////////////////////////////////////////////////////////////////////
// 0024_0038 ( CheckerFsm >> Checking )
public class Lea_0024_0038 : TsmLeaf 
{
//-->Lea_0024_0038
public Lea_0024_0038(TsmBase oParent)
   {
   // Checking has two outgoing transitions. Array index 0 is the triggerless 42 back to Idle, and
   // index 1 is 46 to Loop on pp_checker Check; the bVisit writes depend on this order.
   TsmName = "Checking";
   TsmParent = oParent;

   mNrTransitions = 2;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 42, "( CheckerFsm >> Checking ) => ( CheckerFsm >> Idle )");
   mTransitions[1] = new TsmTransition( 46, "( CheckerFsm >> Checking ) => ( CheckerFsm >> Loop ) : pp_checker->Check");
   
   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler )
{
   // Entry by 41 ends with TRANSITION 42 in the handler. The top region turns this into
   // Tra_0024_0042, which calls the checked callback and makes Idle current again.
   oHandler.Action = TsmHandlerAction.TRANSITION;
   oHandler.Index  = 42; // Tra_0024_0042
   mTransitions[ 0 ].bVisit = true;
}
/******************************************************************/
public  void  Tra_0024_0041( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public  void  pp_checker___Check( TsmHandler oHandler )
{
   oHandler.Action = TsmHandlerAction.TRANSITION;
   // The Check trigger in this state takes 46 and marks mTransitions[1], not [0].
   oHandler.Index  = 46;  // Transition at Offer level
   oHandler.bTaken = true;  // tsme_specific: not operational
   mTransitions[ 1 ].bVisit = true;
}
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override TsmProspect GetProspect( int PortId, int Command )
   {
   // Prospect is used by the Semy Checker 
   // CbProspective == 1

   if( PortId == 22)
      {
      // This accepts the same single pair as Idle: port 22, command 1.
      if( Command ==1 ) return TsmProspect.OK;
      }

   return TsmProspect.NOK;
   }
/******************************************************************/
public override void ExecuteTrigger( TsmHandler oHandler )
   {
   if( oHandler.Trigger.PortId == 22)
       {
       if( oHandler.Trigger.Command ==1 ) 
           {
               // Port 22 with command 1 fires 46. Any other command on port 22, or any other port,
               // gives NOK.
               pp_checker___Check( oHandler ); // Start checker - FireWhenAlready:eats event
           }
       else
           {
               oHandler.Action = TsmHandlerAction.NOK; // eats event ?
           }
       }
   else
       {
        oHandler.Action = TsmHandlerAction.NOK; // eats event ?
       }

   return; // null transition
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // Both 42 and 46 leave Checking, so both are delegated. Only 41 is entered here.
      case 42 : //>-- ExecuteTransition
               bDelegated = true;
               break;
      case 41 : //>-- Tra_0024_0041
               Tra_0024_0041( oHandler );
               break;
      case 46 : //>-- ExecuteTransition
               bDelegated = true;
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Lea_0024_0038
//////////////////////////////////////////////////////////////////////
// 0024_0039 ( CheckerFsm >> Loop )
public class Lea_0024_0039 : TsmLeaf 
{
//-->Lea_0024_0039
public Lea_0024_0039(TsmBase oParent)
   {
   // Loop is entered by 45 from ConnExitRef or 46 from Checking, and it immediately sets up 47 to
   // Composite, so it never waits.
   TsmName = "Loop";
   TsmParent = oParent;

   mNrTransitions = 1;
   mTransitions = new TsmTransition[mNrTransitions];
   mTransitions[0] = new TsmTransition( 47, "( CheckerFsm >> Loop ) => ( CheckerFsm >> Composite )");

   }
//-->
/******************************************************************/
public  void  Tra_0024_0045( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public override void Initial( TsmHandler oHandler )
{
   oHandler.Action = TsmHandlerAction.TRANSITION;
   // Trace of the triggerless chain: 47 leads to Composite, 43 to SF_1, 44 to SF_2 (through
   // Entry1, Again and Exit1 to ConnExitRef), 45 back to Loop, and 47 again.
   oHandler.Index  = 47; // Tra_0024_0047
   mTransitions[ 0 ].bVisit = true;
}
/******************************************************************/
public  void  Tra_0024_0046( TsmHandler oHandler ) 
   {
    AtEntry( oHandler ); 
    Initial( oHandler );
   }
/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   switch( oHandler.Index )
	  {
      // 45 and 46 enter Loop identically; 47 is the only outgoing index.
      case 45 : //>-- Tra_0024_0045
               Tra_0024_0045( oHandler );
               break;
      case 47 : //>-- ExecuteTransition
               bDelegated = true;
               break;
      case 46 : //>-- Tra_0024_0046
               Tra_0024_0046( oHandler );
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

} // End class Lea_0024_0039
//////////////////////////////////////////////////////////////////////
// 0023_0024 ( CheckerFsm )
public class Reg_0023_0024 : TsmRegion 
{
//-->Reg_0023_0024
private Ini_0024_0025  oIni_0024_0025;
/// <summary>
/// The seven child states are created once per region and held both in these fields and in mStates.
/// </summary>
private Sub_0024_0026  oSub_0024_0026;
private Sub_0024_0027  oSub_0024_0027;
private Com_0024_0030  oCom_0024_0030;
private Lea_0024_0037  oLea_0024_0037;
private Lea_0024_0038  oLea_0024_0038;
private Lea_0024_0039  oLea_0024_0039;

public Reg_0023_0024(TsmBase oParent) 
   {
   TsmName = "";
   TsmParent = oParent;

   oIni_0024_0025  = new Ini_0024_0025(this);
   oSub_0024_0026  = new Sub_0024_0026(this);
   oSub_0024_0027  = new Sub_0024_0027(this);
   oCom_0024_0030  = new Com_0024_0030(this);
   oLea_0024_0037  = new Lea_0024_0037(this);
   oLea_0024_0038  = new Lea_0024_0038(this);
   oLea_0024_0039  = new Lea_0024_0039(this);
   // mNrStates must equal the number of entries stored below.
   mNrStates = 7;
   mStates     = new TsmState[ mNrStates ];
   mStates[0]  = oIni_0024_0025;
   mStates[1]  = oSub_0024_0026;
   mStates[2]  = oSub_0024_0027;
   mStates[3]  = oCom_0024_0030;
   mStates[4]  = oLea_0024_0037;
   mStates[5]  = oLea_0024_0038;
   mStates[6]  = oLea_0024_0039;
   
   }
//-->
/******************************************************************/
public override void Initial( TsmHandler oHandler ) 
   {
   // mbFinal is cleared and the handler is driven through Ini_0024_0025, the starting point for
   // TsmPrepare's ENTER.
   mbFinal = false;
   oHandler.Action = TsmHandlerAction.ENTER;
   oIni_0024_0025.ExecuteHandler( oHandler ); // InitialState
   }
/******************************************************************/
public  void  Tra_0024_0040( TsmHandler oHandler ) 
   {
   // Idle becomes current before it receives 40, which it handles by running AtEntry and then
   // reporting OK.
   mCurrentState = oLea_0024_0037; // Idle
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0044( TsmHandler oHandler ) 
   {
   // SF_2 becomes current before it receives 44 and starts its entry-point sequence.
   mCurrentState = oSub_0024_0027; // SF_2
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0045( TsmHandler oHandler ) 
   {
   mCurrentState = oLea_0024_0039; // Loop
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0043( TsmHandler oHandler ) 
   {
   mCurrentState = oSub_0024_0026; // SF_1
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0042( TsmHandler oHandler ) 
   {
   ((Cla_0019_0021)oHandler.Owner ).Function_1001( oHandler );
   // The owner's Function_1001 has already run at this point, so the pp_checker.CbChecked callback
   // goes out before Idle is entered. If oHandler.Owner is not a Cla_0019_0021, that cast throws
   // InvalidCastException.
   mCurrentState = oLea_0024_0037; // Idle
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0047( TsmHandler oHandler ) 
   {
   // Composite becomes current before it receives 47, and Tra_0024_0047 enters its region.
   mCurrentState = oCom_0024_0030; // Composite
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0041( TsmHandler oHandler ) 
   {
   // Checking becomes current and is handed 41. Its Initial then turns the handler into 42.
   mCurrentState = oLea_0024_0038; // Checking
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public  void  Tra_0024_0046( TsmHandler oHandler ) 
   {
   mCurrentState = oLea_0024_0039; // Loop
   mCurrentState.ExecuteHandler( oHandler );
   }
/******************************************************************/
public override TsmProspect GetProspect( int PortId, int Command )
   {
   // Prospect is used by the Semy Checker 
   // CbProspective == 1

   if( PortId == 22)
      {
      // The region-level prospect uses the same single accepted pair as Idle and Checking: port 22
      // with command 1.
      if( Command == 1 ) return TsmProspect.OK;
      }

   return TsmProspect.NOK;
   }
/******************************************************************/
public override bool ExecuteTransition( TsmHandler oHandler )
   {
   bool bDelegated = false;

   // Every case is a move between states of this top region, so bDelegated stays false. Unknown
   // indices throw.
   switch( oHandler.Index )
	  {
      case 40 : //>-- Tra_0024_0040
               Tra_0024_0040( oHandler );
               break;
      case 44 : //>-- Tra_0024_0044
               Tra_0024_0044( oHandler );
               break;
      case 45 : //>-- Tra_0024_0045
               Tra_0024_0045( oHandler );
               break;
      case 43 : //>-- Tra_0024_0043
               Tra_0024_0043( oHandler );
               break;
      case 42 : //>-- Tra_0024_0042
               Tra_0024_0042( oHandler );
               break;
      case 47 : //>-- Tra_0024_0047
               Tra_0024_0047( oHandler );
               break;
      case 41 : //>-- Tra_0024_0041
               Tra_0024_0041( oHandler );
               break;
      case 46 : //>-- Tra_0024_0046
               Tra_0024_0046( oHandler );
               break;
	  default:
	  throw new TsmException( "Unknown Index " + oHandler.Index ); 
	  } //# end switch

   return bDelegated;
   }
/******************************************************************/

}  // End class Reg_0023_0024
//////////////////////////////////////////////////////////////////////
// 0021_0023 ( CheckerFsm )
public class Fsm_0021_0023 : TsmFsm 
{
//-->Fsm_0021_0023
private Reg_0023_0024  oReg_0023_0024;

public Fsm_0021_0023(TsmBase oParent)
   {
   // CheckerFsm is the top machine. It has one region and no transitions of its own, so every
   // index is settled inside Reg_0023_0024.
   TsmName = "CheckerFsm";
   TsmParent = oParent;

   oReg_0023_0024  = new Reg_0023_0024(this);
   mRegions.Add( oReg_0023_0024 );

   mNrTransitions = 0;
   }
//-->

/******************************************************************/
public override void AtEntry( TsmHandler oHandler ) 
   {
    bVisit = true; // HISTORY VISIT
   }
/******************************************************************/

} // End class Fsm_0021_0023
//////////////////////////////////////////////////////////////////////
// 0019_0021 
public class Cla_0019_0021 : TsmClass 
{
//-->Cla_0019_0021
private Fsm_0021_0023  oFsm_0021_0023;
/// <summary>
/// Both ports carry the name pp_checker. TsmPI__pp_checker is the provided side returned by
/// GetProvidedInterface, and the second field is the required callback side set by
/// SetRequiredInterface.
/// </summary>
private TsmIPort_IChecker TsmPI__pp_checker;
private TsmIPort_ICbChecker pp_checker;
/// <summary>
/// The messager is created in the constructor, attached to the provided port in TsmInitialise, and
/// pointed at this instance in TsmConnect.
/// </summary>
private TsmPSPort mPSMessager;


public Cla_0019_0021(TsmBase oParent, string sInstanceName)
   {
   TsmName = sInstanceName;
   TsmParent = oParent;

   // The constructor builds the whole state tree at once. oFsms holds the single top machine.
   oFsm_0021_0023  = new Fsm_0021_0023(this);
   TsmPI__pp_checker = new TsmIPort_IChecker(this);
   mPSMessager = new TsmPSPort();
   oFsms = new TsmFsm[1];
   oFsms[0] = oFsm_0021_0023;

   }
//-->
/******************************************************************/
public override TsmInterfacePort GetProvidedInterface(string sPortName)
   {
   switch(sPortName)
      {
      // Only "pp_checker" is recognised. Any other name falls through to the exception.
      case "pp_checker": return TsmPI__pp_checker;
      }

   throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > CheckerComponent > CheckerClass )");
    }
/******************************************************************/
public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
   {
   switch(sPortName)
      {
      case "pp_checker":
         // The cast throws InvalidCastException if the given port is not a TsmIPort_ICbChecker.
         // Setting Source links that port back to this instance.
         pp_checker = (TsmIPort_ICbChecker)oProvidedInterface;
         pp_checker.Source = this;
         break; 
      default:
         throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > CheckerComponent > CheckerClass )");
      }
    }
/******************************************************************/
public override void ExecuteTrigger( TsmTrigger oTrigger )
   {
   // SnapCall holds the trigger's snapshot while the machine runs. There is no finally block, so
   // an exception from the run leaves SnapCall and SnapState as they were.
   SnapCall = oTrigger.Snap();
   
   // A new handler is made per trigger, so no Action or Index carries over from an earlier event.
   TsmHandler oHandler = new TsmHandler( this, oTrigger );

   oFsm_0021_0023.ExecuteTriggerFsm( oHandler );    

   SnapCall = "";
   SnapState = null;
   }    
/******************************************************************/ 
public void Function_1001( TsmHandler oHandler )
   {
   // pp_checker stays null until SetRequiredInterface("pp_checker", ...) has run, and calling this
   // earlier throws NullReferenceException. It is reached from Reg_0023_0024.Tra_0024_0042 when
   // Checking returns to Idle.
   pp_checker.CbChecked();
   }
/******************************************************************/
public override void TsmInitialise( object oObject )
   {
   // 22 is the port id that GetProspect and ExecuteTrigger test for. The state machine only reacts
   // to triggers carrying this id.
   TsmPI__pp_checker.PortId = 22;
   TsmPI__pp_checker.Messager = mPSMessager;
   }
/******************************************************************/
public override void TsmConnect( object oObject )
   {
   // The expected order is TsmInitialise, then TsmConnect, then TsmPrepare, so the port and
   // messager are wired before the machine is first entered.
   mPSMessager.Target = this;
   }
/******************************************************************/
public override void TsmPrepare( object oObject )
   {
   // The handler is built without a trigger and set to ENTER, so this first run only performs the
   // initial entry of CheckerFsm.
   TsmHandler oHandler = new TsmHandler( this ); 
   oHandler.Action = TsmHandlerAction.ENTER;
   oFsm_0021_0023.ExecuteHandler( oHandler );  
   }
/******************************************************************/

} // End class Cla_0019_0021
//======================================================================
//<**************      Xmi > Data > Repository > HowlersPackage > CheckerComponent > CheckerClass
//======================================================================
}  // End namespace
