/*
 * Wraps one Cla_0063_0065 instance and converts the component-level port names, which carry a "d_"
 * prefix, to the class's own names. For example, GetProvidedInterface("d_rp_slave") returns the
 * class's "rp_slave" port, and SetRequiredInterface("d_pp_howlers", p) passes p on as
 * "pp_howlers". A name without a matching case throws with this component's model path.
 */
namespace Howlers
{
	public class Com_0018_0063 : TsmRTE.TsmPComponent
	{
		private Cla_0063_0065 Howlers;
		public Com_0018_0063 ( TsmRTE.TsmBase oParent , string sInstanceName )
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			this.Howlers = new Cla_0063_0065 ( this , "Howlers" );
			// mNrClasses must equal the length of mClasses; both are 1 here.
			mNrClasses = 1 ; 
			mClasses = new TsmRTE.TsmClass [ 1 ]; 
			mClasses [ 0 ] = this.Howlers ;
		}
		public override TsmRTE.TsmInterfacePort GetProvidedInterface ( string sPortName )
		{
			switch ( sPortName ) 
			{
				case "d_pp_howlers" : return this.Howlers.GetProvidedInterface ( "pp_howlers" );
				case "d_rp_slave" : return this.Howlers.GetProvidedInterface ( "rp_slave" );
				case "d_rp_checker" : return this.Howlers.GetProvidedInterface ( "rp_checker" );
			}
			throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > HowlersComponent )" );
		}
		public override void SetRequiredInterface ( string sPortName , TsmRTE.TsmInterfacePort oProvidedInterface ) 
		{
			switch ( sPortName ) 
			{
				case "d_pp_howlers" :
				this.Howlers.SetRequiredInterface ( "pp_howlers" , oProvidedInterface ); 
				break;
				case "d_rp_slave" :
				this.Howlers.SetRequiredInterface ( "rp_slave" , oProvidedInterface ); 
				break;
				case "d_rp_checker" :
				this.Howlers.SetRequiredInterface ( "rp_checker" , oProvidedInterface ); 
				break;
				default :
				throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > HowlersComponent )" );
			}
		}
	}
}
