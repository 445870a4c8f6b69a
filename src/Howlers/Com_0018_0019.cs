/*
 * Leaf-level component wrapping one Checker class instance, which is not flagged as a mock. Its
 * only external port, d_pp_checker, maps to the instance's pp_checker port for both lookup and
 * binding. Any other port name throws a TsmException naming this component's model path.
 */
namespace Howlers
{
	public class Com_0018_0019 : TsmRTE.TsmLComponent
	{
		
		public Com_0018_0019(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
			// This is the only class instance; mNrClasses below must stay equal to the number of
			// entries.
			Checker = new Cla_0019_0021(this, "Checker");
			
			mNrClasses = 1;
			mClasses = new TsmRTE.TsmClass[mNrClasses];
			mClasses[0] = Checker;
			
		}
		
		public override TsmRTE.TsmInterfacePort GetProvidedInterface(string sPortName)
		{
			switch (sPortName)
			{
				case "d_pp_checker":
				// The external name d_pp_checker is renamed to the inner pp_checker.
				return Checker.GetProvidedInterface(@"pp_checker");
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > CheckerComponent )");
				}
			}
		}
		
		public override void SetRequiredInterface(string sPortName, TsmRTE.TsmInterfacePort oProvidedInterface)
		{
			switch (sPortName)
			{
				case "d_pp_checker":
				// The provided interface is passed through to Checker under the inner name
				// pp_checker.
				Checker.SetRequiredInterface(@"pp_checker", oProvidedInterface);
				break;
				default:
				{
					throw new TsmRTE.TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Repository > HowlersPackage > CheckerComponent )");
				}
			}
		}
		
		
		//--------------
		// Composition 
		//--------------
		private Cla_0019_0021 Checker;
	}
}
