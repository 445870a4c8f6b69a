/*
 * A package node named CheckerProtocol, holding only its name and parent.
 */
namespace Howlers
{
	public class Pac_0108_0109 : TsmRTE.TsmPackage
	{
		
		public Pac_0108_0109(TsmRTE.TsmBase oParent)
		{
			TsmName = "CheckerProtocol";
			TsmParent = oParent;
			
		}
	}
}
