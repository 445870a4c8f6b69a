/*
 * Top-level component holding one Com_0018_0063 and forwarding plain port names to its
 * "d_"-prefixed names, which that component maps back to plain names on the class. For example,
 * "rp_checker" becomes "d_rp_checker" here and then "rp_checker" on Cla_0063_0065. Names without a
 * matching case throw with this component's own path.
 */
namespace Howlers
{
	public class Com_0018_0106 : TsmRTE.TsmLComponent
	{
		private Com_0018_0063 Howlers;
		public Com_0018_0106 ( TsmRTE.TsmBase oParent , string sInstanceName )
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			this.Howlers = new Com_0018_0063 ( this , "Howlers" );
			// mNrComponents must equal the length of mComponents; both are 1 here.
			mNrComponents = 1 ; 
			mComponents = new TsmRTE.TsmComponent [ 1 ]; 
			mComponents [ 0 ] = this.Howlers ;
		}
		public override TsmRTE.TsmInterfacePort GetProvidedInterface ( string sPortName )
		{
			switch ( sPortName ) 
			{
				case "pp_howlers" : return this.Howlers.GetProvidedInterface ( "d_pp_howlers" );
				case "rp_slave" : return this.Howlers.GetProvidedInterface ( "d_rp_slave" );
				case "rp_checker" : return this.Howlers.GetProvidedInterface ( "d_rp_checker" );
			}
			throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > System2 )" );
		}
		public override void SetRequiredInterface ( string sPortName , TsmRTE.TsmInterfacePort oProvidedInterface ) 
		{
			switch ( sPortName ) 
			{
				case "pp_howlers" :
				this.Howlers.SetRequiredInterface ( "d_pp_howlers" , oProvidedInterface ); 
				break;
				case "rp_slave" :
				this.Howlers.SetRequiredInterface ( "d_rp_slave" , oProvidedInterface ); 
				break;
				case "rp_checker" :
				this.Howlers.SetRequiredInterface ( "d_rp_checker" , oProvidedInterface ); 
				break;
				default :
				throw new TsmRTE.TsmException ( "No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > System2 )" );
			}
		}
	}
}
