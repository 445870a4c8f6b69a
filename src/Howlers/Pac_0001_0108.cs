/*
 * Package node named "Protocols", with nothing beyond its name and parent.
 */
using TsmRTE;

namespace Howlers 
{
    public class Pac_0001_0108 : TsmPackage
	{
	public Pac_0001_0108 (TsmBase oParent) 
        {
	    TsmName   = "Protocols";
	    TsmParent = oParent;
	}
    }
}
