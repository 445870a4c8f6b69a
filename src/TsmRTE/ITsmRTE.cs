/*
 * Shared runtime enums: handler actions, GetProspect results, and two further kinds for state and
 * scenario items.
 */
namespace TsmRTE
{
	/// <summary>
	/// Apart from NONE, each value is a distinct power of two, so no two values share a bit; no
	/// Flags attribute is declared.
	/// </summary>
	public enum TsmHandlerAction { NONE         = 0, 
					   NOK          = 1, 
					   FINAL        = 2,
					   GUARD        = 4,
					   OK           = 8,
					   TRANSITION   = 16,
					   ENTER        = 32,
					   INITIAL      = 64,
					   ENTRYPOINT   = 128,
					   QUIT         = 256,
					   EXITPOINT    = 512,
					   TACTRANSITION= 1024};
	/// <summary>
	/// The states' GetProspect methods in this program return only OK or NOK.
	/// </summary>
	public enum TsmProspect { NOK    = 0,
					  OK     = 1,
					  GUARD  = 4,
					  ANY    = 16}
	public enum TsmRvState { IDLE    = 0, 
				     WAIT    = 1, 
	                             READY   = 2};
	public enum TsmScenItemKind { RELEASE_CB_MSG = 0,
					  RELEASE_CB_RV2 = 1,
					  RELEASE_MSG    = 2,
					  RELEASE_RV2    = 3,
					  NATIVE         = 4,
					  CHOICE         = 5,
					  QO             = 6}
}
