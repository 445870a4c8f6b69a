/*
 * Command contract with a single parameterless operation, Check.
 */
using TsmRTE;

namespace Howlers
{
    public interface IChecker 
    {
	void Check ();
    }
}
