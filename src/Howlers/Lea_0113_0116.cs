/*
 * Transient state entered through 118. Initial at once requests transition 119 back to Idle, with
 * no trigger, and ExecuteTransition returns true for 119 so the region runs that transition. As a
 * result, each accepted Check produces one Function_1005 call before the machine is idle again.
 */
using System;
namespace Howlers
{
	public class Lea_0113_0116 : TsmRTE.TsmLeaf
	{
		public Lea_0113_0116 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "Checking";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 119 , "( CheckerServerPsm >> Checking ) => ( CheckerServerPsm >> Idle )" );	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 119;	mTransitions[0].bVisit = true;
		}
		public void Tra_0113_0118 ( TsmRTE.TsmHandler oHandler )
		{
			AtEntry ( oHandler ) ; Initial( oHandler ) ;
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
				case 119:
					bDelegated = true;
					break;
				case 118:
					Tra_0113_0118 ( oHandler ) ;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
