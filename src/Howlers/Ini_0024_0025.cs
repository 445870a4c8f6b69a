/*
 * Initial pseudo-state whose Initial sets the handler to TRANSITION with index 40 and marks its
 * single transition visited. ExecuteTransition returns true for index 40, which passes that index
 * to the containing level, and throws for any other index.
 */
using System;
namespace Howlers
{
	public class Ini_0024_0025 : TsmRTE.TsmPseudo
	{
		public Ini_0024_0025 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "InitialState";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 40 , "( CheckerFsm >> InitialState ) => ( CheckerFsm >> Idle )" );	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 40;	mTransitions[0].bVisit = true;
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
				case 40:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
