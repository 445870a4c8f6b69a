/*
 * Initial pseudo-state of the checker-server machine: Initial requests transition 117 toward Idle
 * and marks it visited. ExecuteTransition returns true for 117 and throws for any other index.
 */
using System;
namespace Howlers
{
	public class Ini_0113_0114 : TsmRTE.TsmPseudo
	{
		public Ini_0113_0114 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "InitialState";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 117 , "( CheckerServerPsm >> InitialState ) => ( CheckerServerPsm >> Idle )" );	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 117;	mTransitions[0].bVisit = true;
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
				case 117:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
