/*
 * Leaf state Busy of the SlaveClientPsm region, entered from Starting on transition 142. AtEntry
 * registers aNatives with TsmSupervisor for the owning class, and AtExit removes them. While that
 * registration is active, native command 144 requests transition 144 to Stopping.
 * ExecuteTransition exits Busy before delegating 144, and the region then calls Function_1008 to
 * stop the port. Command 8 on port 132 is a self-transition, 141, handled entirely here by exiting
 * and re-entering, which also renews the native registration.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State0 of region Region
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0134_0138 : TsmLeaf
    {
        /// <summary>
        /// One entry, passed unchanged to NativeEntry and NativeExit. The native command matched in
        /// GetProspect and ExecuteTrigger is 144.
        /// </summary>
        private int[] aNatives = new int[] {
            -144 // { Stop(); }
        };
        // Constructor
        public Lea_0134_0138( TsmBase oParent )
        {
            TsmName = "Busy";
            TsmParent = oParent;
            // Position 0 holds transition 144 and position 1 holds 141; the bVisit writes below
            // use these positions.
            mNrTransitions = 2;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmTransition( 144, "( SlaveClientPsm >> Busy ) => ( SlaveClientPsm >> Stopping )" );
            mTransitions[1] = new TsmTransition( 141, "( SlaveClientPsm >> Busy ) => ( SlaveClientPsm >> Busy ) : CbOutSync" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            oHandler.Action = TsmHandlerAction.OK;
        }

        /// <summary>
        /// The self-transition performs exit and then entry, so the native registration is removed
        /// and made again. It sets Action INITIAL rather than calling Initial itself.
        /// </summary>
        public void Tra_0134_0141( TsmHandler oHandler ) // from Lea_0134_0138 to Lea_0134_0138
        {
            AtExit( oHandler );
            AtEntry( oHandler );
            oHandler.bTaken = true;
            oHandler.Action = TsmHandlerAction.INITIAL;
        }

        // Input Port Methods
        public void Port___CbOutSync( TsmHandler oHandler ) // transition 141: State0 to State0
        {
            // Self-transition 141 is requested here and carried out by Tra_0134_0141 when
            // ExecuteTransition receives index 141.
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 141;
            oHandler.bTaken = true;
            mTransitions[1].bVisit = true;
        }

        /// <summary>
        /// Called when the region has switched to Busy on transition 142. It enters, which
        /// registers the natives, and Initial yields OK.
        /// </summary>
        public void Tra_0134_0142( TsmHandler oHandler ) // from Lea_0134_0137 to self
        {
            AtEntry( oHandler );
            Initial( oHandler );
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
            // Registers this state's native list against the owning class. AtExit undoes it with
            // the same owner and list.
            TsmSupervisor.NativeEntry( oHandler.Owner, aNatives );
        }

        /// <summary>
        /// Called before the cross transition 144 and inside the self-transition 141.
        /// </summary>
        public override void AtExit( TsmHandler oHandler )
        {
            TsmSupervisor.NativeExit( oHandler.Owner, aNatives );
        }

        /// <summary>
        /// Accepted triggers are native command 144 and command 8 on port 132; everything else is
        /// NOK. This must stay equal to the cases in ExecuteTrigger.
        /// </summary>
        public override TsmProspect GetProspect( int PortId, int Command )
        {
            switch( PortId )
            {
                case TsmClass.NativePortId:
                    {
                        switch( Command )
                        {
                            case 144:
                                return TsmProspect.OK;

                            default:
                                break;
                        }

                        break;
                    }

                case 132:
                    {
                        switch( Command )
                        {
                            case 8:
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
                            case 144:
                                {
                                    // The native transition is recorded before the handler is set
                                    // up to request transition 144.
                                    TsmRecorder.AddNative( "( SlaveClientPsm >> Busy ) => ( SlaveClientPsm >> Stopping ) # Stop();" );
                                    oHandler.Action = TsmHandlerAction.TRANSITION;
                                    oHandler.Index = 144;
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

                case 132:
                    {
                        switch( oHandler.Trigger.Command )
                        {
                            case 8:
                                {
                                    Port___CbOutSync( oHandler );
            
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

        /// <summary>
        /// Index 144 exits and delegates to the region. Index 141 is the local self-transition.
        /// Index 142 is entry from Starting. Only 144 returns true.
        /// </summary>
        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            switch( oHandler.Index )
            {
                case 144:
                    {
                        // Exiting first removes the native registration before the region moves to
                        // Stopping and calls Function_1008.
                        AtExit( oHandler );
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                case 141:
                    Tra_0134_0141( oHandler ); // from Lea_0134_0138 to Lea_0134_0138
                
                    break;
    
                case 142:
                    Tra_0134_0142( oHandler ); // from Lea_0134_0137 to self
                
                    break;
    
                default:
                    // Any other index throws TsmException.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
