/*
 * A package node named HowlersPackage, holding only its name and parent.
 */
namespace Howlers
{
	public class Pac_0013_0018 : TsmRTE.TsmPackage
	{
		
		public Pac_0013_0018(TsmRTE.TsmBase oParent)
		{
			TsmName = "HowlersPackage";
			TsmParent = oParent;
			
		}
	}
}
