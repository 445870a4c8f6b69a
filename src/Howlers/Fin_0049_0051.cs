/*
 * Final state with no outgoing transitions. Incoming index 55 enters it by marking it visited and
 * running Initial, and ExecuteTransition returns false; any other index throws.
 */
using System;
namespace Howlers
{
	public class Fin_0049_0051 : TsmRTE.TsmFinal
	{
		public Fin_0049_0051 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "FinalState";		TsmParent = oParent;		mNrTransitions = 0;		;
		}
		public void Tra_0049_0055 ( TsmRTE.TsmHandler oHandler )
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
				case 55:
					Tra_0049_0055 ( oHandler ) ;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
