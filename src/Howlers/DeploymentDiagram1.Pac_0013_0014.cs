/*
 * A package node named Terminators that keeps only its name and parent.
 */
namespace Howlers
{
	public class Pac_0013_0014 : TsmRTE.TsmPackage
	{
		
		public Pac_0013_0014(TsmRTE.TsmBase oParent)
		{
			TsmName = "Terminators";
			TsmParent = oParent;
			
		}
	}
}
