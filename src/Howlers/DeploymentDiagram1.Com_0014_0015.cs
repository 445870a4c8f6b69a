/*
 * An empty component that records only its instance name and parent.
 */
namespace Howlers
{
	public class Com_0014_0015 : TsmRTE.TsmPComponent
	{
		
		public Com_0014_0015(TsmRTE.TsmBase oParent, string sInstanceName) : base()
		{
			TsmName = sInstanceName;
			TsmParent = oParent;
			
		}
	}
}
