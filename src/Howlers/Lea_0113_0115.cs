/*
 * Resting state of the checker server. It is entered from the initial state through 117 or from
 * Checking through 119, and in both cases Initial sets OK so the machine stays. Only command 1 on
 * port id 111 is accepted: it requests transition 118 and marks the trigger taken.
 * ExecuteTransition returns true for 118 so Reg_0112_0113 moves to Checking, and any trigger that
 * does not match gets NOK.
 */
using System;
namespace Howlers
{
	public class Lea_0113_0115 : TsmRTE.TsmLeaf
	{
		public Lea_0113_0115 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "Idle";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 118 , "( CheckerServerPsm >> Idle ) => ( CheckerServerPsm >> Checking ) : Check" );	;
		}
		public void Tra_0113_0117 ( TsmRTE.TsmHandler oHandler )
		{
			AtEntry ( oHandler ) ; Initial( oHandler ) ;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}
		public void Tra_0113_0119 ( TsmRTE.TsmHandler oHandler )
		{
			AtEntry ( oHandler ) ; Initial( oHandler ) ;
		}
		public void Port___Check ( TsmRTE.TsmHandler oHandler )
		{
			// Index 118 selects Reg_0112_0113.Tra_0113_0118, which enters Checking.
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 118; oHandler.bTaken = true;	mTransitions[0].bVisit = true;
		}
		public override void AtEntry ( TsmRTE.TsmHandler oHandler )
		{
			bVisit = true ;
		}
		public override TsmRTE.TsmProspect GetProspect ( int PortId , int Command )
		{
			switch ( PortId )
			{
				case 111:
				{
					switch ( Command )
					{
						case 1: return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
			// Every port and command pair except (111, 1) gives NOK.
			return TsmRTE.TsmProspect.NOK;
		}
		public override void ExecuteTrigger ( TsmRTE.TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
				case 111:
				{
					switch ( oHandler.Trigger.Command )
					{
						case 1:
							Port___Check ( oHandler ) ;
							break;
						default:
							oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
							break;
					}
				}
				break;
				default:
					oHandler.Action = TsmRTE.TsmHandlerAction.NOK;
					break;
			}
		}
		public override bool ExecuteTransition ( TsmRTE.TsmHandler oHandler )
		{
			bool bDelegated = false;
			switch ( oHandler.Index )
			{
				case 117:
					Tra_0113_0117 ( oHandler ) ;
					break;
				case 119:
					Tra_0113_0119 ( oHandler ) ;
					break;
				case 118:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
