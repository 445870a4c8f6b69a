/*
 * Callback contract with a single parameterless notification, CbChecked.
 */
using TsmRTE;

namespace Howlers
{
    // Interfaces
    public interface ICbChecker 
    {
	void CbChecked ();
    }
}
