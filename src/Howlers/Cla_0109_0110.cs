/*
 * Serves one checker port as its own state machine: a Check command arriving on port id 111 moves
 * it from Idle to Checking, and it then returns straight to Idle through a transition that calls
 * Function_1005, which answers with CbChecked on the callback port. It goes through the same
 * construct, initialise, connect and prepare sequence as Cla_0063_0065 but has only the
 * publish-style messager.
 */
using System;
namespace Howlers
{
	public class Cla_0109_0110 : TsmRTE.TsmProtocolClass
	{
		private Fsm_0110_0112 oFsm_0110_0112;
		private TsmIPort_IChecker TsmPI__Port;
		private TsmIPort_ICbChecker Port;
		private TsmRTE.TsmPSPort mPSMessager;
		public Cla_0109_0110 ( TsmRTE.TsmBase oParent , string sInstanceName )
		{
			TsmName = sInstanceName;		TsmParent = oParent;		oFsm_0110_0112 = new Fsm_0110_0112 ( this ) ;	TsmPI__Port = new TsmIPort_IChecker ( this ) ;	mPSMessager = new TsmRTE.TsmPSPort ();	oFsms = new TsmRTE.TsmFsm [ 1 ];		oFsms [ 0 ] = oFsm_0110_0112;	;
		}
		public override TsmRTE.TsmInterfacePort GetProvidedInterface ( string sPortName )
		{
			switch ( sPortName ) 
			{
				case "Port" : return TsmPI__Port ; 
			}
			throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CheckerProtocol > CheckerServer )" );
		}
		public override void SetRequiredInterface ( string sPortName , TsmRTE.TsmInterfacePort oProvidedInterface )
		{
			switch ( sPortName ) 
			{
				case "Port" :
				Port = ( TsmIPort_ICbChecker ) oProvidedInterface ;
				Port.Source = this;
				break;
				default :
				throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CheckerProtocol > CheckerServer )" );
			}
		}
		public override void ExecuteTrigger ( TsmRTE.TsmTrigger oTrigger )
		{
			SnapCall = oTrigger.Snap();
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler ( this , oTrigger );
			oFsm_0110_0112.ExecuteTriggerFsm ( oHandler );
			SnapCall = "";
			SnapState = null;
		}
		/// <summary>
		/// Reg_0112_0113 transition 119 calls this; it throws a null reference if
		/// SetRequiredInterface has not yet assigned Port.
		/// </summary>
		public void Function_1005 ( TsmRTE.TsmHandler oHandler )
		{
			Port.CbChecked();
		}
		public override void TsmInitialise ( object oObject )
		{
			// Id 111 must match the cases in Reg_0112_0113 and Lea_0113_0115, or Check commands
			// get NOK.
			TsmPI__Port.PortId = 111;
			TsmPI__Port.Messager = mPSMessager;
		}
		public override void TsmConnect ( object oObject )
		{
			mPSMessager.Target = this;
		}
		public override void TsmPrepare ( object oObject )
		{
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler ( this );
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oFsm_0110_0112.ExecuteHandler ( oHandler );
		}
	}
}
