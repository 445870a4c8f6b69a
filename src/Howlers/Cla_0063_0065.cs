/*
 * Runs one state machine behind three named ports: it creates the port objects, sends each
 * incoming trigger into that machine, and offers the action methods that the machine's transitions
 * call back. The object is built first. TsmInitialise then gives each provided port an id and a
 * messager, TsmConnect points both messagers back at this object and gives the point-to-point
 * messager its queue, and TsmPrepare enters the machine. The Function_ methods either acknowledge
 * the current trigger with Ready or call out through the required ports, so those ports must be
 * set through SetRequiredInterface before any transition runs.
 */
using System;
namespace Howlers
{
	public class Cla_0063_0065 : TsmRTE.TsmClass
	{
		private Fsm_0065_0069 oFsm_0065_0069;
		/// <summary>
		/// Fields with the TsmPI__ prefix are provided ports created in the constructor; the
		/// unprefixed fields are required ports that stay null until SetRequiredInterface assigns
		/// them.
		/// </summary>
		private TsmIPort_IHowlers TsmPI__pp_howlers;
		private TsmIPort_ICbHowlers pp_howlers;
		private TsmIPort_ISlave rp_slave;
		private TsmIPort_ICbSlave TsmPI__rp_slave;
		private TsmIPort_IChecker rp_checker;
		private TsmIPort_ICbChecker TsmPI__rp_checker;
		private TsmRTE.TsmPSPort mPSMessager;
		private TsmRTE.TsmPCPort mPCMessager;
		public Cla_0063_0065 ( TsmRTE.TsmBase oParent , string sInstanceName )
		{
			// oFsms holds exactly one machine, and the port objects made here are what
			// TsmInitialise later configures, so construction must come first.
			TsmName = sInstanceName;		TsmParent = oParent;		oFsm_0065_0069 = new Fsm_0065_0069 ( this ) ;	TsmPI__pp_howlers = new TsmIPort_IHowlers ( this ) ;	TsmPI__rp_slave = new TsmIPort_ICbSlave ( this ) ;	TsmPI__rp_checker = new TsmIPort_ICbChecker ( this ) ;	mPSMessager = new TsmRTE.TsmPSPort ();	mPCMessager = new TsmRTE.TsmPCPort ();	oFsms = new TsmRTE.TsmFsm [ 1 ];		oFsms [ 0 ] = oFsm_0065_0069;	;
		}
		public override TsmRTE.TsmInterfacePort GetProvidedInterface ( string sPortName )
		{
			switch ( sPortName ) 
			{
				case "pp_howlers" : return TsmPI__pp_howlers ; 
				case "rp_slave" : return TsmPI__rp_slave ; 
				case "rp_checker" : return TsmPI__rp_checker ; 
			}
			// Any name other than the three cases throws, and the message carries the model path
			// of this class.
			throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > HowlersComponent > HowlersClass )" );
		}
		public override void SetRequiredInterface ( string sPortName , TsmRTE.TsmInterfacePort oProvidedInterface )
		{
			switch ( sPortName ) 
			{
				case "pp_howlers" :
				// The cast throws if the supplied port is of another interface type, and setting
				// Source links that port back to this instance.
				pp_howlers = ( TsmIPort_ICbHowlers ) oProvidedInterface ;
				pp_howlers.Source = this;
				break;
				case "rp_slave" :
				rp_slave = ( TsmIPort_ISlave ) oProvidedInterface ;
				rp_slave.Source = this;
				break;
				case "rp_checker" :
				rp_checker = ( TsmIPort_IChecker ) oProvidedInterface ;
				rp_checker.Source = this;
				break;
				default :
				throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > HowlersComponent > HowlersClass )" );
			}
		}
		public override void ExecuteTrigger ( TsmRTE.TsmTrigger oTrigger )
		{
			// SnapCall keeps the trigger's snapshot only while the machine handles it; if
			// ExecuteTriggerFsm throws, the two reset lines below do not run.
			SnapCall = oTrigger.Snap();
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler ( this , oTrigger );
			oFsm_0065_0069.ExecuteTriggerFsm ( oHandler );
			SnapCall = "";
			SnapState = null;
		}
		public void Function_1002 ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Trigger.Ready();
		}
		public void Function_1003 ( TsmRTE.TsmHandler oHandler )
		{
			pp_howlers.CbPaused();
		}
		public void Function_1004 ( TsmRTE.TsmHandler oHandler )
		{
			rp_checker.Check();
		}
		public void Function_1022 ( TsmRTE.TsmHandler oHandler )
		{
			oHandler.Trigger.Ready();
		}
		/// <summary>
		/// Transition 104 calls this before entering its target state; Start is sent on rp_slave
		/// before the trigger is acknowledged with Ready.
		/// </summary>
		public void Function_1023 ( TsmRTE.TsmHandler oHandler )
		{
			rp_slave.Start();
			oHandler.Trigger.Ready();
		}
		/// <summary>
		/// Transition 103 calls this on the way into Stopping; unlike Function_1023 it does not
		/// call Ready.
		/// </summary>
		public void Function_1024 ( TsmRTE.TsmHandler oHandler )
		{
			rp_slave.Stop();
		}
		public void Function_1025 ( TsmRTE.TsmHandler oHandler )
		{
			pp_howlers.CbOutSync();
			oHandler.Trigger.Ready();
		}
		public void Function_1026 ( TsmRTE.TsmHandler oHandler )
		{
			pp_howlers.CbStarted();
		}
		public void Function_1027 ( TsmRTE.TsmHandler oHandler )
		{
			pp_howlers.CbStopped();
		}
		/// <summary>
		/// Ids 66, 67 and 68 are the PortId values that Reg_0069_0070 and Lea_0070_0100 match in
		/// GetProspect and ExecuteTrigger, so a change here must also be made there. rp_slave and
		/// rp_checker share the single point-to-point messager.
		/// </summary>
		public override void TsmInitialise ( object oObject )
		{
			TsmPI__pp_howlers.PortId = 66;
			TsmPI__pp_howlers.Messager = mPSMessager;
			TsmPI__rp_slave.PortId = 67;
			TsmPI__rp_slave.Messager = mPCMessager;
			TsmPI__rp_checker.PortId = 68;
			TsmPI__rp_checker.Messager = mPCMessager;
		}
		public override void TsmConnect ( object oObject )
		{
			mPSMessager.Target = this;
			mPCMessager.Target = this;
			// The cast throws unless the connect argument is a TsmIntQueue.
			mPCMessager.IntQueue = ( TsmRTE.TsmIntQueue ) oObject;
		}
		public override void TsmPrepare ( object oObject )
		{
			// A handler built with only the owner, with its action set to ENTER, starts the
			// machine from its initial state.
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler ( this );
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oFsm_0065_0069.ExecuteHandler ( oHandler );
		}
	}
}
