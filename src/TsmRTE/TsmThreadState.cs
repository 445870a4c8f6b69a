namespace TsmRTE {
    /// <summary>
    /// Each member already has a trailing description; only RUNNING carries a rule: sending a
    /// rendezvous to a running thread is an error.
    /// </summary>
    public enum TsmThreadState {
        RUNNING,                ///< Thread is running, sending rendevous will cause an error
        WAITING_MSG,            ///< Thread is blocked waiting on a message
        WAITING_RV,	       ///< Thread is blocked waiting on a rendezvous response
        WAITING_RV2,	       ///< Thread is blocked waiting for a rendezvous to finish
        INTERRUPTED	       ///< Thread is blocked waiting on a system call response
    } ;

    /// The type of thread we are dealing with:
    public enum TsmThreadType {SUPERVISOR, CB_THREAD, THREAD} ;
}
