/*
 * Wraps one inner class instance, flagged IsMock, and exposes it under the port name pp_slave.
 * Both port methods forward pp_slave to the instance's Port. Any other name throws a TsmException
 * carrying this component's model path.
 */
namespace Howlers
{
	public class Com_0008_0009 : TsmRTE.TsmPComponent
	{
		
		public Com_0008_0009(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			// IsMock is set right after construction, before the instance is listed in mClasses.
			InsSlaveServer = new Cla_0130_0146(this, "InsSlaveServer");InsSlaveServer.IsMock = true;
			
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsSlaveServer;
			
		}
		
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
		{
			switch (sPortName)
			{
				case "pp_slave":
				// The caller gets the inner instance's interface object, not one owned by this
				// component.
				return InsSlaveServer.GetProvidedInterface(@"Port");
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv1 > Slave )");
				}
			}
		}
		
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
		{
			switch (sPortName)
			{
				case "pp_slave":
				// This component keeps no copy; the interface is handed straight down to the inner
				// instance.
				InsSlaveServer.SetRequiredInterface(@"Port", oProvidedInterface);
				break;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv1 > Slave )");
				}
			}
		}
		
		
		//--------------
		// Composition 
		//--------------
		private Cla_0130_0146 InsSlaveServer;
	}
}
