/*
 * Leaf state Starting inside Active of HowlersServerPsm. While it is entered, it registers native
 * command 209 with TsmSupervisor. Firing that native records it with TsmRecorder and requests
 * transition 209 to Active >> Busy. ExecuteTransition exits, which drops the native registration,
 * before delegating 209 upward. The state is entered through index 213 and reacts to no external
 * port command, only to the native port.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State0 of region busyOrSlow
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0197_0198 : TsmLeaf
    {
        /// <summary>
        /// The single native is 209, the same number used as the native command and as the
        /// transition index below.
        /// </summary>
        private int[] aNatives = new int[] {
            209 // { CbStarted(); }
        };
        // Constructor
        public Lea_0197_0198( TsmBase oParent )
        {
            TsmName = "Starting";
            TsmParent = oParent;
            // One outgoing transition, 209, kept at position 0.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmTransition( 209, "( HowlersServerPsm >> Active >> Starting ) => ( HowlersServerPsm >> Active >> Busy )" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            oHandler.Action = TsmHandlerAction.OK;
        }

        /// <summary>
        /// Called for index 213. It enters, which registers the native, and Initial yields OK.
        /// </summary>
        public void Tra_0193_0213( TsmHandler oHandler ) // to self
        {
            AtEntry( oHandler );
            Initial( oHandler );
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
            // Registers this state's native list against the owning class; AtExit removes it with
            // the same arguments.
            TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        public override void AtExit( TsmHandler oHandler )
        {
            TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        /// <summary>
        /// Only native command 209 returns OK. A trigger on any other port, such as 132, is NOK.
        /// </summary>
        public override TsmProspect GetProspect( int PortId, int Command )
        {
            switch( PortId )
            {
                case TsmClass.NativePortId:
                    {
                        switch( Command )
                        {
                            case 209:
                                return TsmProspect.OK;

                            default:
                                break;
                        }

                        break;
                    }

                default:
                    break;
            }

            return TsmProspect.NOK;
        }

        public override void ExecuteTrigger( TsmHandler oHandler )
        {
            switch( oHandler.Trigger.PortId )
            {
                case TsmClass.NativePortId:
                    {
                        switch( oHandler.Trigger.Command )
                        {
                            case 209:
                                {
                                    // The native transition is recorded before the handler is set
                                    // to request transition 209.
                                    TsmRecorder.AddNative( "( HowlersServerPsm >> Active >> Starting ) => ( HowlersServerPsm >> Active >> Busy ) # CbStarted();" );
                                    oHandler.Action = TsmHandlerAction.TRANSITION;
                                    oHandler.Index = 209;
                                    oHandler.bTaken = true;
                                    mTransitions[0].bVisit = true;
            
                                    break;
                                }

                            default:
                                oHandler.Action = TsmHandlerAction.NOK;
                                
                                break;
                        }
                    
                        break;
                    }

                default:
                    oHandler.Action = TsmHandlerAction.NOK;
                    
                    break;
            }
        }

        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            // Index 209 exits and returns true so the enclosing element moves to Busy. Index 213
            // enters locally and returns false.
            switch( oHandler.Index )
            {
                case 209:
                    {
                        AtExit( oHandler );
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                case 213:
                    Tra_0193_0213( oHandler ); // to self
                
                    break;
    
                default:
                    // Any index other than 209 or 213 throws.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
