/*
 * Wraps one inner class instance, flagged IsMock, and exposes it under the external port name
 * rp_howlers. Both port methods translate rp_howlers to the inner instance's Port. Any other name
 * throws a TsmException that names this component's model path.
 */
namespace Howlers
{
	public class Com_0008_0007 : TsmRTE.TsmPComponent
	{
		
		public Com_0008_0007(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			// The instance is created with this component as its parent, and IsMock is set before
			// it is registered in mClasses.
			InsHowlersClient = new Cla_0161_0162(this, "InsHowlersClient");InsHowlersClient.IsMock = true;
			
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = InsHowlersClient;
			
		}
		
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
		{
			switch (sPortName)
			{
				case "rp_howlers":
				// The lookup is forwarded unchanged, so the caller receives the inner instance's
				// own interface object for Port.
				return InsHowlersClient.GetProvidedInterface(@"Port");
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv1 > Ui )");
				}
			}
		}
		
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
		{
			switch (sPortName)
			{
				case "rp_howlers":
				// Nothing is stored here; the provided interface is passed straight through to the
				// inner instance.
				InsHowlersClient.SetRequiredInterface(@"Port", oProvidedInterface);
				break;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv1 > Ui )");
				}
			}
		}
		
		
		//--------------
		// Composition 
		//--------------
		private Cla_0161_0162 InsHowlersClient;
	}
}
