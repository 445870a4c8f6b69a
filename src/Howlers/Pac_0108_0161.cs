/*
 * Package node named "HowlersProtocol", holding only its name and parent link.
 */
using TsmRTE;

namespace Howlers {
    public class Pac_0108_0161 : TsmPackage
    {
	public Pac_0108_0161 (TsmBase oParent) 
        {
	    TsmName   = "HowlersProtocol";
	    TsmParent = oParent;
	}
    }
}
