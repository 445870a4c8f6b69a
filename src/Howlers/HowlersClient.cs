/*
 * Builds a protocol state machine for a client of a howlers port out of nested state objects, and
 * turns native commands and port callbacks into calls on that port. Cla_0161_0162 owns one
 * Fsm_0162_0164. Its outer region Reg_0164_0165 holds Idle, Stopping, an initial state, a junction
 * and the compound Active, whose own region Reg_0168_0169 holds Busy, Pausing, Test and three more
 * leaves. A state's ExecuteTrigger matches a trigger and stores a transition index in the shared
 * TsmHandler, and every level a transition crosses has a case for that index in ExecuteTransition:
 * the source runs its exit work, the enclosing region calls the work function on the owner and
 * sets mCurrentState, and the target runs its entry work. The owner needs SetRequiredInterface,
 * TsmInitialise and TsmConnect before TsmPrepare enters the machine.
 */
namespace Howlers
{
    using System;
    using TsmRTE;

    // Leaf state 'Busy'
    public class Lea_0169_0173 : TsmLeaf
    {
        /// <summary>
        /// Each entry is the negation of one of Busy's native transition ids (176, 179, 180) and is
        /// passed to TsmSupervisor on entry and exit. Index 178 is not in the list because that
        /// transition comes from a port callback, not a native command.
        /// </summary>
        int[] aNatives = {
            -176,
            -179,
            -180
        };

        // Constructor
        public Lea_0169_0173(TsmBase oParent)
        {
            TsmName = "Busy";
            TsmParent = oParent;
            // mNrTransitions sizes mTransitions. The slot numbers are what the trigger code marks
            // with bVisit, so each slot must stay paired with its index: slot 0 is 176, 1 is 179,
            // 2 is 180 and 3 is 178.
            mNrTransitions = 4;
            mTransitions = new TsmTransition[mNrTransitions];

            // Each id is also the handler Index that ExecuteTransition switches on. The text gives
            // source and target, and a trailing ': CbOutSync' marks the one transition started by
            // a port callback.
            mTransitions[0] = new TsmTransition(176, // Stop
                "( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState )");
            mTransitions[1] = new TsmTransition(179, // DoTest
                "( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Test )");
            mTransitions[2] = new TsmTransition(180, // DoPause
                "( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Pausing )");
            mTransitions[3] = new TsmTransition(178, // CbOutSync
                "( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> OutSync ) : CbOutSync");
        }

        // Default initial procedure
        public override void Initial(TsmHandler oHandler)
        {
            // Terminate the handler and return
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Transition procedures
        public void Tra_0169_0177(TsmHandler oHandler)
        {
            // Entry by index 177 from Pausing. AtEntry runs the native entry list first, then
            // Initial sets Action to OK, which ends the handler in this leaf.
            AtEntry(oHandler);
            Initial(oHandler);
        }

        /// <summary>
        /// Entry by index 181 from Test, done exactly like entry from Pausing, so both ways back
        /// into Busy have the same side effects.
        /// </summary>
        public void Tra_0169_0181(TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }


        // Busy port callback(s)
        public void Port___CbOutSync(TsmHandler oHandler)
        {
            // Set the handler action to transition
            oHandler.Action = TsmHandlerAction.TRANSITION;
            // Set the index of the transition
            oHandler.Index = 178;
            // The callback path sets the same bTaken and slot flag as the native cases, using slot
            // 3 for index 178, but it records nothing with TsmRecorder.
            oHandler.bTaken = true;
            mTransitions[3].bVisit = true;
        }


        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            // bVisit marks that the state has been entered. NativeEntry receives the owning class
            // instance together with the negated id list.
            bVisit = true;
            TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
        }

        // At exit procedure
        public override void AtExit(TsmHandler oHandler)
        {
            // Uses the same list as AtEntry, so entry and exit always report the same three ids.
            TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            // Reports whether this leaf can react to a (port, command) pair, without acting on it.
            // Port 163 is the id that TsmInitialise gives the client's provided port. On
            // NativePortId the command numbers equal this leaf's transition ids.
            switch(PortId)
            {
                case 163: // Port
                    switch(Command)
                    {
                        // Callback command 18 leads to transition 178, so on port 163 the command
                        // number and the transition index differ; only native commands reuse the
                        // index.
                        case 18: // CbOutSync
                            return TsmProspect.OK;
                    }
                    break;
                case TsmClass.NativePortId:
                    switch(Command)
                    {
                        case 176: // Stop
                            return TsmProspect.OK;
                        case 179: // DoTest
                            return TsmProspect.OK;
                        case 180: // DoPause
                            return TsmProspect.OK;
                    }
                    break;
            }
            // Any other pair is refused, including a known command on the wrong port, such as 18
            // on the native port.
            return TsmProspect.NOK;
        }

        // Trigger procedure
        public override void ExecuteTrigger(TsmHandler oHandler)
        {
            // Follows GetProspect case by case. An accepted pair sets Action to TRANSITION with
            // the matching Index; anything else sets NOK. This method never changes mCurrentState
            // or runs entry or exit work.
            switch(oHandler.Trigger.PortId)
            {
                case 163: // Port
                    switch(oHandler.Trigger.Command)
                    {
                        case 18: // CbOutSync
                            this.Port___CbOutSync(oHandler);
                            break;
                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;
                case TsmClass.NativePortId:
                    switch(oHandler.Trigger.Command)
                    {
                        case 176: // Stop
                            // Native transitions are recorded with their path text and the call
                            // text after '#'. Slow() here matches Function_1014, which
                            // Reg_0164_0165 calls for index 176.
                            TsmRecorder.AddNative("( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState ) # Slow();");
    
                            // Set the handler action to transition
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            // Set the index of the transition
                            oHandler.Index = 176;
                            // The flags must use mTransitions[0], because the constructor put
                            // index 176 in slot 0.
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            break;

                        case 179: // DoTest
                            TsmRecorder.AddNative("( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Test ) # Test();");
    
                            // Set the handler action to transition
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            // Set the index of the transition
                            oHandler.Index = 179;
                            oHandler.bTaken = true;
                            mTransitions[1].bVisit = true;
                            break;

                        case 180: // DoPause
                            TsmRecorder.AddNative("( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Pausing ) # Pause();");
    
                            // Set the handler action to transition
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            // Set the index of the transition
                            oHandler.Index = 180;
                            oHandler.bTaken = true;
                            mTransitions[2].bVisit = true;
                            break;

                        // An unknown native command leaves the handler in state NOK, with no
                        // transition and no Index change.
                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;

                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    break;
            }
        }

        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Returns true for the four outgoing indices (176, 179, 180, 178) after AtExit, and
            // false for 177 and 181, where Busy is the target and enters itself.
            bool bDelegated = false;

            // Example for Index 179: Busy runs AtExit (native exit list); Reg_0168_0169 calls
            // Function_1015, which calls Port.Test, makes the Test leaf current and runs its
            // handler; Lea_0169_0175 then enters through Tra_0169_0179.
            switch(oHandler.Index)
            {
                case 176:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState ) # Slow();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                case 179:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Test ) # Test();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                case 180:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Pausing ) # Pause();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                // Reg_0168_0169.Tra_0169_0177 sets Busy as mCurrentState before calling its
                // handler, so only entry work is left to do here.
                case 177:    // ( HowlersClientPsm >> Active >> Pausing ) => ( HowlersClientPsm >> Active >> Busy )
                    Tra_0169_0177(oHandler);
                    break;

                case 181:    // ( HowlersClientPsm >> Active >> Test ) => ( HowlersClientPsm >> Active >> Busy )
                    Tra_0169_0181(oHandler);
                    break;

                case 178:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> OutSync ) : CbOutSync
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                default:
                    // Any index not listed throws a TsmException that includes the index value.
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Leaf state 'Pausing'
    public class Lea_0169_0174 : TsmLeaf
    {
        // Constructor
        public Lea_0169_0174(TsmBase oParent)
        {
            TsmName = "Pausing";
            TsmParent = oParent;
            // Single outgoing transition, started only by the CbPaused callback. Pausing defines
            // no aNatives and no AtExit override.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];

            // Index 177 is started by callback command 14, so its id and its command number
            // differ.
            mTransitions[0] = new TsmTransition(177, // CbPaused
                "( HowlersClientPsm >> Active >> Pausing ) => ( HowlersClientPsm >> Active >> Busy ) : CbPaused");
        }

        // Default initial procedure
        public override void Initial(TsmHandler oHandler)
        {
            // Terminate the handler and return
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Transition procedures
        public void Tra_0169_0180(TsmHandler oHandler)
        {
            // Entry by index 180 from Busy. Reg_0168_0169 calls Function_1016 (Port.Pause) on the
            // way here.
            AtEntry(oHandler);
            Initial(oHandler);
        }


        // Pausing port callback(s)
        public void Port___CbPaused(TsmHandler oHandler)
        {
            // Set the handler action to transition
            oHandler.Action = TsmHandlerAction.TRANSITION;
            // Set the index of the transition
            oHandler.Index = 177;
            // Marks slot 0, the only slot, for index 177.
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }


        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            // Only marks the visit. Unlike Busy, Pausing makes no NativeEntry call.
            bVisit = true;
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            switch(PortId)
            {
                case 163: // Port
                    switch(Command)
                    {
                        // Port 163 command 14 is the only pair accepted. Pausing accepts no native
                        // command.
                        case 14: // CbPaused
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }

        // Trigger procedure
        public override void ExecuteTrigger(TsmHandler oHandler)
        {
            switch(oHandler.Trigger.PortId)
            {
                case 163: // Port
                    switch(oHandler.Trigger.Command)
                    {
                        case 14: // CbPaused
                            this.Port___CbPaused(oHandler);
                            break;
                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;
                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    break;
            }
        }

        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Index 180 enters Pausing and returns false. Index 177 returns true with no exit
            // work, and Reg_0168_0169 handles 177 by making Busy current.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 180:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Pausing ) # Pause();
                    Tra_0169_0180(oHandler);
                    break;

                case 177:    // ( HowlersClientPsm >> Active >> Pausing ) => ( HowlersClientPsm >> Active >> Busy ) : CbPaused
                    bDelegated = true;
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Leaf state 'Test'
    public class Lea_0169_0175 : TsmLeaf
    {
        // Constructor
        public Lea_0169_0175(TsmBase oParent)
        {
            TsmName = "Test";
            TsmParent = oParent;
            // With mNrTransitions 0, mTransitions is never allocated and there is no
            // ExecuteTrigger override in this class.
            mNrTransitions = 0;
        }

        // Default initial procedure
        public override void Initial(TsmHandler oHandler)
        {
            // Terminate the handler and return
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Transition procedures
        public void Tra_0169_0179(TsmHandler oHandler)
        {
            // Entry by index 179 from Busy, after Reg_0168_0169 has called Function_1015
            // (Port.Test).
            AtEntry(oHandler);
            Initial(oHandler);
        }



        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            bVisit = true;
        }


        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Index 179 is the only known index, and entering returns false; any other index
            // throws.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 179:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Test ) # Test();
                    Tra_0169_0179(oHandler);
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Region ''
    public class Reg_0168_0169 : TsmRegion
    {
        // State declarations
        private Lea_0169_0170 oLea_0169_0170;
        /// <summary>
        /// Each leaf is created once in the constructor and kept for the region's lifetime.
        /// Transitions switch mCurrentState between these references; they never create new states.
        /// </summary>
        private Lea_0169_0171 oLea_0169_0171;
        private Lea_0169_0172 oLea_0169_0172;
        private Lea_0169_0173 oLea_0169_0173;
        private Lea_0169_0174 oLea_0169_0174;
        private Lea_0169_0175 oLea_0169_0175;
        // Constructor
        public Reg_0168_0169(TsmBase oParent)
        {
            TsmName = "";
            TsmParent = oParent;
            oLea_0169_0170 = new Lea_0169_0170(this);
            oLea_0169_0171 = new Lea_0169_0171(this);
            oLea_0169_0172 = new Lea_0169_0172(this);
            oLea_0169_0173 = new Lea_0169_0173(this);
            oLea_0169_0174 = new Lea_0169_0174(this);
            oLea_0169_0175 = new Lea_0169_0175(this);

            // mStates lists all six children in declaration order. The transitions here set
            // mCurrentState only to one of these, or to null for index 176.
            mNrStates = 6;
            mStates = new TsmState[mNrStates];
            mStates[0] = oLea_0169_0170;
            mStates[1] = oLea_0169_0171;
            mStates[2] = oLea_0169_0172;
            mStates[3] = oLea_0169_0173;
            mStates[4] = oLea_0169_0174;
            mStates[5] = oLea_0169_0175;
        }
        // Transition 'Tra_0165_0187'
        public void Tra_0165_0187(TsmHandler oHandler)
        {
            // Index 187 enters the leaf held in oLea_0169_0172. Com_0165_0168.Tra_0165_0187 runs
            // Active's AtEntry before calling this region's handler.
            mCurrentState = oLea_0169_0172;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0179'
        public void Tra_0169_0179(TsmHandler oHandler)
        {
            // Execute the action and proceed to the next state
            ((Cla_0161_0162)oHandler.Owner).Function_1015(oHandler);
            // Function_1015 runs before Test becomes current, so Port.Test is called before Test's
            // entry work. The cast requires the handler owner to be a Cla_0161_0162, or it throws
            // InvalidCastException.
            mCurrentState = oLea_0169_0175;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0180'
        public void Tra_0169_0180(TsmHandler oHandler)
        {
            // Execute the action and proceed to the next state
            ((Cla_0161_0162)oHandler.Owner).Function_1016(oHandler);
            // Same order for index 180: Port.Pause through Function_1016 first, then Pausing
            // becomes current and is entered.
            mCurrentState = oLea_0169_0174;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0165_0186'
        public void Tra_0165_0186(TsmHandler oHandler)
        {
            // Index 186, which comes from Idle through Active's entry, enters the leaf held in
            // oLea_0169_0170 and calls no work function at this level.
            mCurrentState = oLea_0169_0170;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0177'
        public void Tra_0169_0177(TsmHandler oHandler)
        {
            // Indices 177 and 181 both make Busy current, arriving from Pausing and from Test;
            // neither calls a work function.
            mCurrentState = oLea_0169_0173;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0181'
        public void Tra_0169_0181(TsmHandler oHandler)
        {
            mCurrentState = oLea_0169_0173;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0178'
        public void Tra_0169_0178(TsmHandler oHandler)
        {
            // Index 178, the CbOutSync move out of Busy, enters the leaf held in oLea_0169_0171
            // with no work function.
            mCurrentState = oLea_0169_0171;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            // Accepts what Busy and Pausing accept, plus command 16 on port 163 and native command
            // 182, which neither of them accepts.
            switch(PortId)
            {
                case 163: // Port
                    switch(Command)
                    {
                        case 14: // CbPaused
                            return TsmProspect.OK;
                        case 16: // CbSlowed
                            return TsmProspect.OK;
                        case 18: // CbOutSync
                            return TsmProspect.OK;
                    }
                    break;
                case TsmClass.NativePortId:
                    switch(Command)
                    {
                        case 182: // Test
                            return TsmProspect.OK;
                        case 176: // Stop
                            return TsmProspect.OK;
                        case 179: // DoTest
                            return TsmProspect.OK;
                        case 180: // DoPause
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }



        // Handler management
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Returns true only for 176. That index leaves the whole Active compound, so this
            // region clears mCurrentState and finishes.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 187:    // ( HowlersClientPsm >> JuncState ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0187(oHandler);
                    break;

                // Com_0165_0168 handles the same index with Active's exit, and Reg_0164_0165 with
                // Function_1014 (Port.Slow) and the junction.
                case 176:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState ) # Slow();
                    // Current state is now empty
                    mCurrentState = null;
                    bDelegated = true;
                    break;

                // Indices 179 and 180 are the only moves inside this region that call a work
                // function on the owner; the other cases only switch mCurrentState.
                case 179:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Test ) # Test();
                    Tra_0169_0179(oHandler);
                    break;

                case 180:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> Pausing ) # Pause();
                    Tra_0169_0180(oHandler);
                    break;

                case 186:    // ( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0186(oHandler);
                    break;

                case 177:    // ( HowlersClientPsm >> Active >> Pausing ) => ( HowlersClientPsm >> Active >> Busy )
                    Tra_0169_0177(oHandler);
                    break;

                case 181:    // ( HowlersClientPsm >> Active >> Test ) => ( HowlersClientPsm >> Active >> Busy )
                    Tra_0169_0181(oHandler);
                    break;

                case 178:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> Active >> OutSync ) : CbOutSync
                    Tra_0169_0178(oHandler);
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Compound state 'Active'
    public class Com_0165_0168 : TsmCompound
    {
        // Region declarations
        private Reg_0168_0169 oReg_0168_0169;
        /// <summary>
        /// Negated id of the compound's own Stop transition 189, passed to TsmSupervisor when
        /// Active is entered and when it is left.
        /// </summary>
        int[] aNatives = {
            -189
        };


        // Constructor
        public Com_0165_0168(TsmBase oParent)
        {
            TsmName = "Active";
            TsmParent = oParent;

            // The one inner region is added to mRegions, and the transition procedures below also
            // call it directly through this field.
            oReg_0168_0169 = new Reg_0168_0169(this);
            mRegions.Add(oReg_0168_0169);
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];

            // Index 189 belongs to the compound itself, not to an inner leaf, unlike index 176,
            // which is listed on Busy.
            mTransitions[0] = new TsmTransition(189, // Stop
                "( HowlersClientPsm >> Active ) => ( HowlersClientPsm >> Stopping )");
        }

        // Transition procedures
        public void Tra_0165_0187(TsmHandler oHandler)
        {
            // Entry order for index 187: Active's bVisit and native entry come first, then the
            // inner region's handler, which picks the inner leaf.
            AtEntry(oHandler);
            oReg_0168_0169.ExecuteHandler(oHandler);
        }

        /// <summary>
        /// Same order for index 186, from Idle; the inner region then makes oLea_0169_0170 current.
        /// </summary>
        public void Tra_0165_0186(TsmHandler oHandler)
        {
            AtEntry(oHandler);
            oReg_0168_0169.ExecuteHandler(oHandler);
        }


        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            bVisit = true;
            TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
        }

        // At exit procedure
        public override void AtMyExit(TsmHandler oHandler)
        {
            // This class overrides AtMyExit rather than AtExit. It reports the same list that
            // AtEntry reports.
            TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            // Accepts only native command 189; pairs for the inner leaves are answered by
            // Reg_0168_0169.
            switch(PortId)
            {
                case TsmClass.NativePortId:
                    switch(Command)
                    {
                        case 189: // Stop
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }

        // Trigger procedure
        public override void ExecuteTriggerCompound(TsmHandler oHandler)
        {
            // Follows the leaf trigger pattern for the compound's own Stop: it records the path
            // with Stop() and then sets TRANSITION with Index 189 and slot 0.
            switch(oHandler.Trigger.PortId)
            {
                case TsmClass.NativePortId:
                    switch(oHandler.Trigger.Command)
                    {
                        case 189: // Stop
                            TsmRecorder.AddNative("( HowlersClientPsm >> Active ) => ( HowlersClientPsm >> Stopping ) # Stop();");
    
                            // Set the handler action to transition
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            // Set the index of the transition
                            oHandler.Index = 189;
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            break;

                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;

                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    break;
            }
        }

        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Returns true for 189 and 176, the two indices that leave Active, after AtExit; for
            // 187 and 186 Active is entered and the method returns false.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 187:    // ( HowlersClientPsm >> JuncState ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0187(oHandler);
                    break;

                // Reg_0164_0165 handles index 189 by calling Function_1012 (Port.Stop) and making
                // Stopping current.
                case 189:    // ( HowlersClientPsm >> Active ) => ( HowlersClientPsm >> Stopping ) # Stop();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                // Index 176 starts in Busy but also crosses Active's boundary into JuncState, so
                // Active's exit runs at this level as well.
                case 176:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState ) # Slow();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                case 186:    // ( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0186(oHandler);
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Leaf state 'Idle'
    public class Lea_0165_0183 : TsmLeaf
    {
        /// <summary>
        /// Negated id of Idle's only transition, Start (186).
        /// </summary>
        int[] aNatives = {
            -186
        };


        // Constructor
        public Lea_0165_0183(TsmBase oParent)
        {
            TsmName = "Idle";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];

            // Idle is left only by native command 186, which lands in Active.
            mTransitions[0] = new TsmTransition(186, // Start
                "( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting )");
        }

        // Default initial procedure
        public override void Initial(TsmHandler oHandler)
        {
            // Terminate the handler and return
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Transition procedures
        public void Tra_0165_0185(TsmHandler oHandler)
        {
            // Entry by index 185 from the initial state; index 188 from Stopping enters the same
            // way, with the same native entry.
            AtEntry(oHandler);
            Initial(oHandler);
        }

        public void Tra_0165_0188(TsmHandler oHandler)
        {
            AtEntry(oHandler);
            Initial(oHandler);
        }


        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            bVisit = true;
            TsmSupervisor.NativeEntry(oHandler.Owner, aNatives);
        }

        // At exit procedure
        public override void AtExit(TsmHandler oHandler)
        {
            // Reports the same list on exit as AtEntry reports on entry.
            TsmSupervisor.NativeExit(oHandler.Owner, aNatives);
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            switch(PortId)
            {
                case TsmClass.NativePortId:
                    switch(Command)
                    {
                        // The only pair accepted is native 186; callback commands are refused
                        // while Idle is current.
                        case 186: // Start
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }

        // Trigger procedure
        public override void ExecuteTrigger(TsmHandler oHandler)
        {
            switch(oHandler.Trigger.PortId)
            {
                case TsmClass.NativePortId:
                    switch(oHandler.Trigger.Command)
                    {
                        case 186: // Start
                            // Records the Start() call text, which matches Function_1017, the
                            // function Reg_0164_0165 calls for index 186.
                            TsmRecorder.AddNative("( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting ) # Start();");
    
                            // Set the handler action to transition
                            oHandler.Action = TsmHandlerAction.TRANSITION;
                            // Set the index of the transition
                            oHandler.Index = 186;
                            oHandler.bTaken = true;
                            mTransitions[0].bVisit = true;
                            break;

                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;

                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    break;
            }
        }

        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Example for native 186: ExecuteTrigger sets Index 186; this method runs AtExit and
            // returns true; Reg_0164_0165 calls Function_1017 (Port.Start) and makes Active
            // current; Com_0165_0168 enters; Reg_0168_0169 makes oLea_0169_0170 current.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 185:    // ( HowlersClientPsm >> Initial ) => ( HowlersClientPsm >> Idle )
                    Tra_0165_0185(oHandler);
                    break;

                case 186:    // ( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting ) # Start();
                    // Execute the exit statements of this state
                    AtExit(oHandler);
                    bDelegated = true;
                    break;

                case 188:    // ( HowlersClientPsm >> Stopping ) => ( HowlersClientPsm >> Idle ) : CbStopped
                    Tra_0165_0188(oHandler);
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Leaf state 'Stopping'
    public class Lea_0165_0184 : TsmLeaf
    {
        // Constructor
        public Lea_0165_0184(TsmBase oParent)
        {
            TsmName = "Stopping";
            TsmParent = oParent;
            // Stopping is entered only by index 189 and left only by the CbStopped callback; it
            // accepts no native command.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];

            mTransitions[0] = new TsmTransition(188, // CbStopped
                "( HowlersClientPsm >> Stopping ) => ( HowlersClientPsm >> Idle ) : CbStopped");
        }

        // Default initial procedure
        public override void Initial(TsmHandler oHandler)
        {
            // Terminate the handler and return
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Transition procedures
        public void Tra_0165_0189(TsmHandler oHandler)
        {
            // Entry by index 189, after Reg_0164_0165 has called Function_1012, which calls
            // Port.Stop.
            AtEntry(oHandler);
            Initial(oHandler);
        }


        // Stopping port callback(s)
        public void Port___CbStopped(TsmHandler oHandler)
        {
            // Set the handler action to transition
            oHandler.Action = TsmHandlerAction.TRANSITION;
            // Set the index of the transition
            oHandler.Index = 188;
            // Marks slot 0 for index 188, the move back to Idle.
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }


        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            bVisit = true;
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            switch(PortId)
            {
                case 163: // Port
                    switch(Command)
                    {
                        // Callback command 17 leads to index 188.
                        case 17: // CbStopped
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }

        // Trigger procedure
        public override void ExecuteTrigger(TsmHandler oHandler)
        {
            switch(oHandler.Trigger.PortId)
            {
                case 163: // Port
                    switch(oHandler.Trigger.Command)
                    {
                        case 17: // CbStopped
                            this.Port___CbStopped(oHandler);
                            break;
                        default:
                            oHandler.Action = TsmHandlerAction.NOK;
                            break;
                    }
                    break;
                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    break;
            }
        }

        // Transition management routine
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // Index 188 returns true with no exit work, since Stopping has no AtExit override;
            // Reg_0164_0165 then makes Idle current.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 189:    // ( HowlersClientPsm >> Active ) => ( HowlersClientPsm >> Stopping ) # Stop();
                    Tra_0165_0189(oHandler);
                    break;

                case 188:    // ( HowlersClientPsm >> Stopping ) => ( HowlersClientPsm >> Idle ) : CbStopped
                    bDelegated = true;
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // Region ''
    public class Reg_0164_0165 : TsmRegion
    {
        // State declarations
        private Ini_0165_0166 oIni_0165_0166;
        /// <summary>
        /// The five top-level states are created once. The transitions below assign these same
        /// references to mCurrentState.
        /// </summary>
        private Jun_0165_0167 oJun_0165_0167;
        private Com_0165_0168 oCom_0165_0168;
        private Lea_0165_0183 oLea_0165_0183;
        private Lea_0165_0184 oLea_0165_0184;
        // Constructor
        public Reg_0164_0165(TsmBase oParent)
        {
            TsmName = "";
            TsmParent = oParent;
            oIni_0165_0166 = new Ini_0165_0166(this);
            oJun_0165_0167 = new Jun_0165_0167(this);
            oCom_0165_0168 = new Com_0165_0168(this);
            oLea_0165_0183 = new Lea_0165_0183(this);
            oLea_0165_0184 = new Lea_0165_0184(this);

            // mStates holds the initial state, the junction, Active, Idle and Stopping, in
            // declaration order.
            mNrStates = 5;
            mStates = new TsmState[mNrStates];
            mStates[0] = oIni_0165_0166;
            mStates[1] = oJun_0165_0167;
            mStates[2] = oCom_0165_0168;
            mStates[3] = oLea_0165_0183;
            mStates[4] = oLea_0165_0184;
        }
        // Initialise routine
        public override void Initial(TsmHandler oHandler)
        {
            // Prepare for finalisation
            mbFinal = false;
            // A region is a state and terminates an Enter by an action
            oHandler.Action = TsmHandlerAction.ENTER;
            // Execute the handler of the initial state
            oIni_0165_0166.ExecuteHandler(oHandler);
        }
        // Transition 'Tra_0165_0185'
        public void Tra_0165_0185(TsmHandler oHandler)
        {
            // Index 185 makes Idle current, and Idle enters through Tra_0165_0185 with its native
            // entry.
            mCurrentState = oLea_0165_0183;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0165_0187'
        public void Tra_0165_0187(TsmHandler oHandler)
        {
            // Index 187 is the only transition here that leaves the junction; it makes Active
            // current, and Active then enters its inner region.
            mCurrentState = oCom_0165_0168;
            mCurrentState.ExecuteHandler(oHandler);
        }
        // Transition 'Tra_0165_0189'
        public void Tra_0165_0189(TsmHandler oHandler)
        {
            // Execute the action and proceed to the next state
            ((Cla_0161_0162)oHandler.Owner).Function_1012(oHandler);
            // Port.Stop is called through Function_1012 before Stopping becomes current and is
            // entered.
            mCurrentState = oLea_0165_0184;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0169_0176'
        public void Tra_0169_0176(TsmHandler oHandler)
        {
            // Execute the action and proceed to the next state
            ((Cla_0161_0162)oHandler.Owner).Function_1014(oHandler);
            // Index 176 calls Function_1014 (Port.Slow), matching the Slow() text Busy records,
            // and then makes the junction current.
            mCurrentState = oJun_0165_0167;
            mCurrentState.ExecuteHandler(oHandler);
        }
        // Transition 'Tra_0165_0186'
        public void Tra_0165_0186(TsmHandler oHandler)
        {
            // Execute the action and proceed to the next state
            ((Cla_0161_0162)oHandler.Owner).Function_1017(oHandler);
            // Port.Start is called through Function_1017 before Active is entered; the inner leaf
            // is then chosen by Reg_0168_0169 for index 186.
            mCurrentState = oCom_0165_0168;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Transition 'Tra_0165_0188'
        public void Tra_0165_0188(TsmHandler oHandler)
        {
            // Index 188 needs no work function: Stopping has already had Port.Stop called on
            // entry.
            mCurrentState = oLea_0165_0183;
            mCurrentState.ExecuteHandler(oHandler);
        }

        // Prospect routine
        public override TsmProspect GetProspect(int PortId, int Command)
        {
            // Accepts every pair that its children accept. Native 176 and 189 are both Stop
            // commands, but 176 is listed by Busy and 189 by Active.
            switch(PortId)
            {
                case 163: // Port
                    switch(Command)
                    {
                        case 14: // CbPaused
                            return TsmProspect.OK;
                        case 16: // CbSlowed
                            return TsmProspect.OK;
                        case 17: // CbStopped
                            return TsmProspect.OK;
                        case 18: // CbOutSync
                            return TsmProspect.OK;
                    }
                    break;
                case TsmClass.NativePortId:
                    switch(Command)
                    {
                        case 189: // Stop
                            return TsmProspect.OK;
                        case 182: // Test
                            return TsmProspect.OK;
                        case 176: // Stop
                            return TsmProspect.OK;
                        case 179: // DoTest
                            return TsmProspect.OK;
                        case 180: // DoPause
                            return TsmProspect.OK;
                        case 186: // Start
                            return TsmProspect.OK;
                    }
                    break;
            }
            return TsmProspect.NOK;
        }



        // Handler management
        public override bool ExecuteTransition(TsmHandler oHandler)
        {
            // bDelegated is never set in this method; every handled index only moves
            // mCurrentState. An unknown index throws TsmException.
            bool bDelegated = false;

            switch(oHandler.Index)
            {
                case 185:    // ( HowlersClientPsm >> Initial ) => ( HowlersClientPsm >> Idle )
                    Tra_0165_0185(oHandler);
                    break;

                case 187:    // ( HowlersClientPsm >> JuncState ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0187(oHandler);
                    break;

                case 189:    // ( HowlersClientPsm >> Active ) => ( HowlersClientPsm >> Stopping ) # Stop();
                    Tra_0165_0189(oHandler);
                    break;

                case 176:    // ( HowlersClientPsm >> Active >> Busy ) => ( HowlersClientPsm >> JuncState ) # Slow();
                    Tra_0169_0176(oHandler);
                    break;

                case 186:    // ( HowlersClientPsm >> Idle ) => ( HowlersClientPsm >> Active >> Starting )
                    Tra_0165_0186(oHandler);
                    break;

                // Example for callback command 17 while Stopping is current: Index 188 is set;
                // Stopping returns true; this case makes Idle current; Idle enters through
                // Tra_0165_0188 and NativeEntry receives -186.
                case 188:    // ( HowlersClientPsm >> Stopping ) => ( HowlersClientPsm >> Idle ) : CbStopped
                    Tra_0165_0188(oHandler);
                    break;

                default:
                    throw new TsmException("Unknown Index " + oHandler.Index);
            }
            return bDelegated;
        }
    }

    // State machine 'HowlersClientPsm'
    public class Fsm_0162_0164 : TsmFsm
    {
        // Region declarations
        private Reg_0164_0165 oReg_0164_0165;

        // Constructor
        public Fsm_0162_0164(TsmBase oParent)
        {
            TsmName = "HowlersClientPsm";
            TsmParent = oParent;
            // The machine has a single region, and with mNrTransitions 0 it has no transitions of
            // its own, so all behaviour comes from Reg_0164_0165.
            oReg_0164_0165 = new Reg_0164_0165(this);
            mRegions.Add(oReg_0164_0165);
            mNrTransitions = 0;
        }

        // At entry procedure
        public override void AtEntry(TsmHandler oHandler)
        {
            // Only marks the visit; the machine itself reports no native ids.
            bVisit = true;
        }
    }
    // Protocol class 'HowlersClient'
    public class Cla_0161_0162 : TsmProtocolClass
    {
        // State machine declarations
        private readonly Fsm_0162_0164 oFsm_0162_0164;

        /// <summary>
        /// Required port used by the work functions. It is null until SetRequiredInterface is
        /// called with "Port", so that call must come before any transition that calls a work
        /// function.
        /// </summary>
        private TsmIPort_IHowlers Port;

        /// <summary>
        /// Provided callback port handed out by GetProvidedInterface. TsmInitialise gives it PortId
        /// 163, the port number the states test for.
        /// </summary>
        private TsmIPort_ICbHowlers TsmPI__Port;

        /// <summary>
        /// Messager shared by the provided port: TsmInitialise attaches it to the port, and
        /// TsmConnect sets its target and queue.
        /// </summary>
        private TsmPCPort mPCMessager;

        // Constructor
        public Cla_0161_0162(TsmBase oParent, string sInstanceName)
        {
            TsmName = sInstanceName;
            TsmParent = oParent;
            // oFsms holds exactly this one machine; the callback port is built with this instance
            // as its owner.
            oFsm_0162_0164 = new Fsm_0162_0164(this);
            TsmPI__Port = new TsmIPort_ICbHowlers(this);

            mPCMessager = new TsmPCPort();
            oFsms = new TsmFsm[1];
            oFsms[0] = oFsm_0162_0164;
        }

        // Get a provided interface
        public override TsmInterfacePort GetProvidedInterface(string sPortName)
        {
            switch(sPortName)
            {
                // "Port" is the only name this class provides; any other name throws a
                // TsmException naming the port.
                case "Port":
                    return TsmPI__Port;
                
            }
            throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > HowlersProtocol > HowlersClient )");
        }

        // Set a required interface
        public override void SetRequiredInterface(string sPortName, TsmInterfacePort oProvidedInterface)
        {
            switch(sPortName)
            {
                case "Port":
                    // The cast throws InvalidCastException unless the given port is a
                    // TsmIPort_IHowlers. Source is then pointed back at this instance.
                    Port = (TsmIPort_IHowlers)oProvidedInterface;
                    Port.Source = this;
                    break;
                
                default:
                    throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Protocols > HowlersProtocol > HowlersClient )");
            }
        }

        // Execute trigger
        public override void ExecuteTrigger(TsmTrigger oTrigger)
        {
            // Used for situation recording
            SnapCall = oTrigger.Snap();

            // Each trigger gets a new handler, and its Action, Index and bTaken carry the result
            // through every level for that one trigger.
            TsmHandler oHandler = new TsmHandler(this, oTrigger);
            oFsm_0162_0164.ExecuteTriggerFsm(oHandler);
            // Used for situation recording
            SnapCall = "";
            // Clears the recorded state snapshot along with the call text once the trigger is
            // done.
            SnapState = null;
        }


        // Work function 'Function_1012'
        public void Function_1012(TsmHandler oHandler)
        {
            // Called by Reg_0164_0165 for index 189, before Stopping is entered.
            Port.Stop();
        }

        // Work function 'Function_1013'
        public void Function_1013(TsmHandler oHandler)
        {
            Port.GetInfo();
        }

        // Work function 'Function_1014'
        public void Function_1014(TsmHandler oHandler)
        {
            // Called by Reg_0164_0165 for index 176, before the junction becomes current.
            Port.Slow();
        }

        // Work function 'Function_1015'
        public void Function_1015(TsmHandler oHandler)
        {
            // Called by Reg_0168_0169 for index 179, before Test is entered.
            Port.Test();
        }

        // Work function 'Function_1016'
        public void Function_1016(TsmHandler oHandler)
        {
            // Called by Reg_0168_0169 for index 180, before Pausing is entered.
            Port.Pause();
        }

        // Work function 'Function_1017'
        public void Function_1017(TsmHandler oHandler)
        {
            // Called by Reg_0164_0165 for index 186, before Active is entered.
            Port.Start();
        }

        // Init PC Ports routine
        public override void TsmInitialise(object oObject)
        {
            // 163 is the PortId that the prospect and trigger switches test for; changing it here
            // requires changing every case 163.
            TsmPI__Port.PortId = 163;
            TsmPI__Port.Messager = mPCMessager;
        }

        // Connect routine
        public override void TsmConnect(object oObject)
        {
            // Initialise the ports
            mPCMessager.Target = this;
            // oObject must be a TsmIntQueue, or the cast throws InvalidCastException.
            mPCMessager.IntQueue = (TsmIntQueue)oObject;
        }

        // Prepare the statemachine for initial execution
        public override void TsmPrepare(object oObject)
        {
            // A handler with no trigger and Action ENTER enters the machine: Reg_0164_0165.Initial
            // starts from the initial state, and index 185 leads from it to Idle.
            TsmHandler oHandler = new TsmHandler(this);
            oHandler.Action = TsmHandlerAction.ENTER;
            oFsm_0162_0164.ExecuteHandler(oHandler);
        }
    }
    // ProtoComponent 'ExecEnv2'
    public class Com_0003_0001 : TsmPComponent
    {
        // Class instantiations
        Cla_0161_0162 InsHowlersClient;

        // Constructor
        public Com_0003_0001(TsmBase oParent, string sInstanceName)
        {
            TsmName = sInstanceName;
            TsmParent = oParent;
            // Builds the single client instance, with IsMock set to true.
            InsHowlersClient = new Cla_0161_0162(this, "InsHowlersClient");
            InsHowlersClient.IsMock = true;

            // mClasses holds exactly this one class instance.
            mNrClasses = 1;
            mClasses = new TsmClass[mNrClasses];
            mClasses[0] = InsHowlersClient;
        }

        // Get a provided interface
        public override TsmInterfacePort GetProvidedInterface(string sPortName)
        {
            switch(sPortName)
            {
                // The outer name rp_howlers maps onto the client's "Port" in this direction and in
                // SetRequiredInterface.
                case "rp_howlers":
                    return InsHowlersClient.GetProvidedInterface("Port");
                
            }
            throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Ui )");
        }

        // Set a required interface
        public override void SetRequiredInterface(
            string sPortName, TsmInterfacePort oProvidedInterface)
        {
            switch(sPortName)
            {
                case "rp_howlers":
                    // Passes the port on unchanged, so the client's own cast and its Source
                    // assignment apply here too.
                    InsHowlersClient.SetRequiredInterface("Port", oProvidedInterface);
                    break;
                
                default:
                    throw new TsmException("No port '" + sPortName + "' @ ( Xmi > Data > Architecture > ExecEnv2 > Ui )");
            }
        }
    }
}
