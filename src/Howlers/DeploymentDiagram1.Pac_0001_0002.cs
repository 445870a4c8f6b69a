/*
 * A package node named Architecture, holding only its name and parent.
 */
namespace Howlers
{
	public class Pac_0001_0002 : TsmRTE.TsmPackage
	{
		
		public Pac_0001_0002(TsmRTE.TsmBase oParent)
		{
			TsmName = "Architecture";
			TsmParent = oParent;
			
		}
	}
}
