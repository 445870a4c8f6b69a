/*
 * Only region of the checker-server machine. Initial clears mbFinal and enters the initial
 * pseudo-state, which leads to Idle through 117. A Check command, (111, 1), makes Idle ask for
 * 118, which enters Checking. Checking then at once asks for 119, which calls Function_1005 to
 * send CbChecked and returns to Idle, so Idle is where the region waits between checks.
 */
using System;
namespace Howlers
{
	public class Reg_0112_0113 : TsmRTE.TsmRegion
	{
		private Ini_0113_0114 oIni_0113_0114;
		private Lea_0113_0115 oLea_0113_0115;
		private Lea_0113_0116 oLea_0113_0116;
		public Reg_0112_0113 ( TsmRTE.TsmBase oParent )
		{
			TsmName = "";		TsmParent = oParent;		oIni_0113_0114 = new Ini_0113_0114 ( this ) ;	oLea_0113_0115 = new Lea_0113_0115 ( this ) ;	oLea_0113_0116 = new Lea_0113_0116 ( this ) ;	mNrStates = 3;		mStates = new TsmRTE.TsmState [ mNrStates ];		mStates [ 0 ] = oIni_0113_0114;	mStates [ 1 ] = oLea_0113_0115;	mStates [ 2 ] = oLea_0113_0116;	;
		}
		public override void Initial ( TsmRTE.TsmHandler oHandler )
		{
			mbFinal = false;
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oIni_0113_0114.ExecuteHandler ( oHandler ) ;
		}
		public void Tra_0113_0117 ( TsmRTE.TsmHandler oHandler )
		{
			mCurrentState = oLea_0113_0115;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		public void Tra_0113_0119 ( TsmRTE.TsmHandler oHandler )
		{
			( ( Cla_0109_0110 ) oHandler.Owner ).Function_1005 ( oHandler ) ; 
			mCurrentState = oLea_0113_0115;
			mCurrentState.ExecuteHandler ( oHandler );
		}
		public void Tra_0113_0118 ( TsmRTE.TsmHandler oHandler )
		{
			mCurrentState = oLea_0113_0116;
			mCurrentState.ExecuteHandler ( oHandler );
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
			// Only (111, 1) gives OK at region level; every other pair gives NOK.
			return TsmRTE.TsmProspect.NOK;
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
					Tra_0113_0118 ( oHandler ) ;
					break;
				default:
					throw new TsmRTE.TsmException( "Unknown Index " + oHandler.Index );
			}
			return bDelegated;
		}
	}
}
