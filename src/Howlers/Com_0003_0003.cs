/*
 * Wraps a single mock SlaveServer instance as a component and exposes its "Port" under the
 * external name "pp_slave". Both the provided-port lookup and the binding of the required callback
 * port are forwarded to the inner instance, and any other port name throws a TsmException.
 */
namespace Howlers {

public class Com_0003_0003 : TsmRTE.TsmPComponent
{
	private Cla_0130_0146 InsSlaveServer;


    public Com_0003_0003(TsmRTE.TsmBase oParent , string sInstanceName)
    {
		TsmName = sInstanceName;
		TsmParent = oParent;

		InsSlaveServer = new Cla_0130_0146(this , "InsSlaveServer");
		InsSlaveServer.IsMock = true;

        mNrClasses = 1;
        mClasses = new TsmRTE.TsmClass[mNrClasses];
        mClasses[0] = InsSlaveServer;
	}


    public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
    {
        switch(sPortName)
        {
            case "pp_slave" :  // Xmi > Data > Architecture > ExecEnv2 > Slave.pp_slave
            {
			    return InsSlaveServer.GetProvidedInterface("Port");
            }
            default:
            {
				throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Slave )");
			}
		}
	}

	public override void SetRequiredInterface(string sPortName,  TsmRTE.TsmInterfacePort oProvidedInterface)
	{
		switch(sPortName)
		{
			case "pp_slave" :  // Xmi > Data > Architecture > ExecEnv2 > Slave.pp_slave
			{
			    // One external name carries both directions: GetProvidedInterface hands out the
			    // provided side, and the caller's callback interface is bound here.
			    InsSlaveServer.SetRequiredInterface("Port", oProvidedInterface);
				break;
			}
			default:
			{
				throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Slave )");
			}
		}
	}

}

} // namespace Howlers
