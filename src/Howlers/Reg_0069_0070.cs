/*
 * Only region of the Howlers machine, holding an initial pseudo-state, a composite state and two
 * leaf states. Initial clears mbFinal and enters the initial pseudo-state. Each Tra_ method runs
 * its action on the owning Cla_0063_0065 first and then makes the target the current state and
 * passes the handler to it, so an action's outgoing calls happen before the target state's entry.
 * For example, when Stopping receives (67, 10) it asks for 102, and Tra_0070_0102 calls
 * Function_1027 (CbStopped on pp_howlers) and then enters Lea_0070_0099.
 */
using System;
namespace Howlers
{
	public class Reg_0069_0070 : TsmRTE.TsmRegion
	{
		private Ini_0070_0071 oIni_0070_0071;
		private Com_0070_0072 oCom_0070_0072;
		private Lea_0070_0099 oLea_0070_0099;
		private Lea_0070_0100 oLea_0070_0100;
		public Reg_0069_0070 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "";		TsmParent = oParent;		oIni_0070_0071 = new Ini_0070_0071 ( this ) ;	oCom_0070_0072 = new Com_0070_0072 ( this ) ;	oLea_0070_0099 = new Lea_0070_0099 ( this ) ;	oLea_0070_0100 = new Lea_0070_0100 ( this ) ;	mNrStates = 4;		mStates = new TsmRTE.TsmState [ mNrStates ];		mStates [ 0 ] = oIni_0070_0071;	mStates [ 1 ] = oCom_0070_0072;	mStates [ 2 ] = oLea_0070_0099;	mStates [ 3 ] = oLea_0070_0100;	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0070_0071.ExecuteHandler ( oHandler ) ;
		}
		public void Tra_0070_0101 ( TsmRTE.TsmHandler oHandler )
		{
			// This transition has no action, so it only switches the current state.
			mCurrentState = oLea_0070_0099;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		public void Tra_0070_0104 ( TsmRTE.TsmHandler oHandler )
		{
			( ( Cla_0063_0065 ) oHandler.Owner ).Function_1023 ( oHandler ) ; 
			mCurrentState = oCom_0070_0072;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		public void Tra_0070_0103 ( TsmRTE.TsmHandler oHandler )
		{
			( ( Cla_0063_0065 ) oHandler.Owner ).Function_1024 ( oHandler ) ; 
			mCurrentState = oLea_0070_0100;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		public void Tra_0070_0102 ( TsmRTE.TsmHandler oHandler )
		{
			( ( Cla_0063_0065 ) oHandler.Owner ).Function_1027 ( oHandler ) ; 
			mCurrentState = oLea_0070_0099;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		/// <summary>
		/// This answers for the whole region whatever the current state is: commands 2 to 7 on port
		/// 66, 8 to 10 on port 67 and 11 on port 68 give OK, and everything else gives NOK.
		/// </summary>
		public override TsmRTE.TsmProspect GetProspect ( int PortId , int Command )
		{
			switch ( PortId )
			{
				case 66:
				{
					switch ( Command )
					{
						case 2: return TsmRTE.TsmProspect.OK;
						case 3: return TsmRTE.TsmProspect.OK;
						case 4: return TsmRTE.TsmProspect.OK;
						case 5: return TsmRTE.TsmProspect.OK;
						case 6: return TsmRTE.TsmProspect.OK;
						case 7: return TsmRTE.TsmProspect.OK;
					}
				}
				break;
				case 67:
				{
					switch ( Command )
					{
						case 8: return TsmRTE.TsmProspect.OK;
						case 9: return TsmRTE.TsmProspect.OK;
						case 10: return TsmRTE.TsmProspect.OK;
					}
				}
				break;
				case 68:
				{
					switch ( Command )
					{
						case 11: return TsmRTE.TsmProspect.OK;
					}
				}
				break;
			}
			return TsmRTE.TsmProspect.NOK;
		}
		public override bool ExecuteTransition ( TsmRTE.TsmHandler oHandler )
		{
			// bDelegated stays false because the region carries out all four transitions itself;
			// an unknown index throws.
			bool bDelegated = false;
			switch ( oHandler.Index )
			{
				case 101:
					Tra_0070_0101 ( oHandler ) ;
					break;
				case 104:
					Tra_0070_0104 ( oHandler ) ;
					break;
				case 103:
					Tra_0070_0103 ( oHandler ) ;
					break;
				case 102:
					Tra_0070_0102 ( oHandler ) ;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
