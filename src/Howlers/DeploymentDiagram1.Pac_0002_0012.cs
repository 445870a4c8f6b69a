/*
 * A package node named Sequence Diagrams, holding only its name and parent.
 */
namespace Howlers
{
	public class Pac_0002_0012 : TsmRTE.TsmPackage
	{
		
		public Pac_0002_0012(TsmRTE.TsmBase oParent)
		{
			TsmName = "Sequence Diagrams";
			TsmParent = oParent;
			
		}
	}
}
