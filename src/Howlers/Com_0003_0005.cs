/*
 * Wraps a single checker-server instance, marked as a mock, and maps the external name
 * "pp_checker" onto that instance's "Port" in both directions; every other name throws.
 */
namespace Howlers
{
	public class Com_0003_0005 : TsmRTE.TsmPComponent
	{
		private Cla_0109_0110 InsCheckerServer;
		public Com_0003_0005 ( TsmRTE.TsmBase oParent , string sInstanceName )
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			InsCheckerServer = new Cla_0109_0110 ( this , "InsCheckerServer" );
			// The mock flag is set on the instance before it is stored in mClasses.
			InsCheckerServer.IsMock = true;
			// mNrClasses must equal the length of mClasses; both are 1 here.
			mNrClasses = 1 ; 
			mClasses = new TsmRTE.TsmClass [ 1 ]; 
			mClasses [ 0 ] = InsCheckerServer;
		}
		public override TsmRTE.TsmInterfacePort GetProvidedInterface ( string sPortName )
		{
			switch ( sPortName ) 
			{
				case "pp_checker" : return InsCheckerServer.GetProvidedInterface("Port");
			}
			throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Checker )" );
		}
		public override void SetRequiredInterface ( string sPortName , TsmRTE.TsmInterfacePort oProvidedInterface ) 
		{
			switch ( sPortName ) 
			{
				case "pp_checker" :
				InsCheckerServer.SetRequiredInterface ( "Port" , oProvidedInterface ); 
				break;
				default :
				throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Checker )" );
			}
		}
	}
}
