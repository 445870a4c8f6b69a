/*
 * Protocol class that runs the CheckerClientPsm state machine. Its provided ICbChecker port gets
 * id 121 and a messager whose Target is this instance. The messager's queue comes from the
 * TsmConnect argument. SetRequiredInterface stores the IChecker port used by Function_1006.
 * ExecuteTrigger wraps each trigger in a handler and runs the machine, and TsmPrepare enters the
 * machine with an ENTER handler.
 */
namespace Howlers
{
	public class Cla_0109_0120 : TsmRTE.TsmProtocolClass
	{
		
		private Fsm_0120_0122 oFsm_0120_0122;
		
		//-------------
		// Interaction
		//-------------
		//
		// Required ports
		//
		private TsmIPort_IChecker Port;
		//
		// Provided ports
		//
		private TsmIPort_ICbChecker TsmPI__Port;
		/// <summary>
		/// This messager is attached to TsmPI__Port in TsmInitialise and given its Target and queue
		/// in TsmConnect.
		/// </summary>
		private TsmRTE.TsmPCPort mPCMessager;
		public Cla_0109_0120(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			oFsm_0120_0122 = new Fsm_0120_0122(this);
			TsmPI__Port = new TsmIPort_ICbChecker(this);
			mPCMessager = new TsmRTE.TsmPCPort();
			
			oFsms = new TsmRTE.TsmFsm[1];
			oFsms[0] = oFsm_0120_0122;
			
		}
		
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
		{
			switch (sPortName)
			{
				case "Port":
				return TsmPI__Port;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CheckerProtocol > CheckerClient )");
				}
			}
		}
		
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
		{
			switch (sPortName)
			{
				case "Port":
				// The cast throws for any other port type. Setting Source to this makes calls from
				// here non-foreign, because IsForeign tests Source for null.
				Port = (TsmIPort_IChecker)oProvidedInterface;
				Port.Source = this;
				break;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > CheckerProtocol > CheckerClient )");
				}
			}
		}
		
		public override void ExecuteTrigger(TsmRTE.TsmTrigger oTrigger)
		{
			// A snapshot of the trigger is kept while the machine runs, and both snap fields are
			// cleared afterwards.
			SnapCall = oTrigger.Snap();
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this, oTrigger);
			oFsm_0120_0122.ExecuteTriggerFsm(oHandler);
			SnapCall = "";
			SnapState = null;
		}
		
		public void Function_1006(TsmRTE.TsmHandler oHandler)
		{
			// Port stays null until SetRequiredInterface("Port") has run, so this call needs the
			// required port bound first.
			Port.Check();
		}
		
		public override void TsmInitialise(System.Object oObject)
		{
			// Lea_0123_0126 and Reg_0122_0123 match CbChecked triggers against this id, 121.
			TsmPI__Port.PortId = 121;
			TsmPI__Port.Messager = mPCMessager;
			
		}
		
		public override void TsmConnect(System.Object oObject)
		{
			mPCMessager.Target = this;
			// The argument must be a TsmIntQueue; any other type makes the cast throw.
			mPCMessager.IntQueue = (TsmRTE.TsmIntQueue)oObject;
			
		}
		
		public override void TsmPrepare(System.Object oObject)
		{
			TsmRTE.TsmHandler oHandler = new TsmRTE.TsmHandler(this);
			oHandler.Action = TsmRTE.TsmHandlerAction.ENTER;
			oFsm_0120_0122.ExecuteHandler(oHandler);
			
		}
	}
}
