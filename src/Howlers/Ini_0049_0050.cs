/*
 * Initial pseudo-state of a submachine: Initial requests transition 54 toward NoWait and marks it
 * visited. ExecuteTransition returns true for index 54 so the transition is handled at the
 * containing level, and any other index throws.
 */
using System;
namespace Howlers
{
	public class Ini_0049_0050 : TsmRTE.TsmPseudo
	{
		public Ini_0049_0050 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "InitialState";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 54 , "( CheckerFsm > SubFsm >> InitialState ) => ( CheckerFsm > SubFsm >> NoWait )" );	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 54;	mTransitions[0].bVisit = true;
		}
		public override void AtEntry ( TsmRTE.TsmHandler oHandler )
		{
			bVisit = true ;
		}
		public override bool ExecuteTransition ( TsmRTE.TsmHandler oHandler )
		{
			bool bDelegated = false;
			switch ( oHandler.Index )
			{
				case 54:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
