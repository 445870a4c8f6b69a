/*
 * Waiting state entered through index 103, whose Initial sets OK so the machine stays here. It
 * accepts only command 10 on port id 67. That command requests transition 102, marks the trigger
 * as taken, and returns true from ExecuteTransition so that Reg_0069_0070 carries out the move to
 * Idle.
 */
using System;
namespace Howlers
{
	public class Lea_0070_0100 : TsmRTE.TsmLeaf
	{
		public Lea_0070_0100 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "Stopping";		TsmParent = oParent;		mNrTransitions = 1;		mTransitions = new TsmRTE.TsmTransition [ 1 ];		mTransitions [ 0 ] = new TsmRTE.TsmTransition ( 102 , "( HowlersFsm >> Stopping ) => ( HowlersFsm >> Idle ) : rp_slave->CbStopped" );	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Action = TsmRTE.TsmHandlerAction.OK;
		}
		public void Tra_0070_0103 ( TsmRTE.TsmHandler oHandler )
		{
			AtEntry ( oHandler ) ; Initial( oHandler ) ;
		}
		public void rp_slave___CbStopped ( TsmRTE.TsmHandler oHandler )
		{
			// bTaken marks the trigger as consumed by this state, and index 102 is what
			// Reg_0069_0070.ExecuteTransition switches on.
			oHandler.Action = TsmRTE.TsmHandlerAction.TRANSITION; oHandler.Index = 102; oHandler.bTaken = true;	mTransitions[0].bVisit = true;
		}
		public override void AtEntry ( TsmRTE.TsmHandler oHandler )
		{
			bVisit = true ;
		}
		public override TsmRTE.TsmProspect GetProspect ( int PortId , int Command )
		{
			switch ( PortId )
			{
				case 67:
				{
					switch ( Command )
					{
						case 10: return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
			// Every port and command pair except (67, 10) gives NOK.
			return TsmRTE.TsmProspect.NOK;
		}
		public override void ExecuteTrigger ( TsmRTE.TsmHandler oHandler )
		{
			switch ( oHandler.Trigger.PortId )
			{
				case 67:
				{
					switch ( oHandler.Trigger.Command )
					{
						case 10:
							rp_slave___CbStopped ( oHandler ) ;
							break;
						default:
							// A known port with an unknown command gives NOK, the same as an
							// unknown port.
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
				case 103:
					Tra_0070_0103 ( oHandler ) ;
					break;
				case 102:
					bDelegated = true;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
