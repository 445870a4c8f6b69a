/*
 * State that is left as soon as it is entered. Arriving through index 54 runs AtEntry and then
 * Initial, and Initial at once sets TRANSITION with index 55 toward FinalState, so no trigger is
 * needed. ExecuteTransition returns true for 55 so the containing level carries it out, and throws
 * for unknown indexes.
 */
using System;
namespace Howlers
{
	public class Lea_0049_0052 : TsmRTE.TsmLeaf
	{
		public Lea_0049_0052 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "NoWait";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 55 , "( CheckerFsm > SubFsm >> NoWait ) => ( CheckerFsm > SubFsm >> FinalState )" );	;
		}
		public void Tra_0049_0054 ( TsmRTE.TsmHandler oHandler )
		{
			AtEntry ( oHandler ) ; Initial( oHandler ) ;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 55;	mTransitions[0].bVisit = true;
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
					Tra_0049_0054 ( oHandler ) ;
					break;
				case 55:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
