/*
 * Package node named "TismStereotypes"; it sets only its name and parent.
 */
using TsmRTE;

namespace Howlers
{
    public class Pac_0001_0217 : TsmPackage
    {
	public Pac_0001_0217 (TsmBase oParent) 
        {
	    TsmName   = "TismStereotypes";
	    TsmParent = oParent;
	}
    }
}
