/*
 * Leaf state Stopping of the SlaveClientPsm region. The region enters it on transition 144, after
 * Function_1008 has called Stop on the required port. It waits for command 10 on port 132, which
 * Port___CbStopped handles, and requests transition 145 back to Lea_0134_0136, which the region
 * performs. Any other trigger is answered NOK. The state has no native list, so it overrides no
 * AtExit.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State2 of region Region
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0134_0139 : TsmLeaf
    {
        // Constructor
        public Lea_0134_0139( TsmBase oParent )
        {
            TsmName = "Stopping";
            TsmParent = oParent;
            // One outgoing transition, 145, kept at position 0.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmTransition( 145, "( SlaveClientPsm >> Stopping ) => ( SlaveClientPsm >> Idle ) : CbStopped" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            // A leaf has no substates, so entry ends with OK.
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Input Port Methods
        public void Tra_0134_0144( TsmHandler oHandler ) // from Lea_0134_0138 to self
        {
            // Called when the region passes index 144 on to this state after making it current. It
            // only enters.
            AtEntry( oHandler );
            Initial( oHandler );
        }

        /// <summary>
        /// Only requests the move. Region method Tra_0134_0145 makes Lea_0134_0136 current, and
        /// bTaken marks the trigger as consumed.
        /// </summary>
        public void Port___CbStopped( TsmHandler oHandler ) // cross transition 145: State2 to State3
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 145;
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
        }

        /// <summary>
        /// Accepts only (132, 10) and must agree with ExecuteTrigger. For example, (132, 9) is NOK
        /// here even though Starting accepts it.
        /// </summary>
        public override TsmProspect GetProspect( int PortId, int Command )
        {
            switch( PortId )
            {
                case 132:
                    {
                        switch( Command )
                        {
                            case 10:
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
            // Any port other than 132, or any command other than 10, leaves Action NOK.
            switch( oHandler.Trigger.PortId )
            {
                case 132:
                    {
                        switch( oHandler.Trigger.Command )
                        {
                            case 10:
                                {
                                    Port___CbStopped( oHandler );
            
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

            // Index 144 is entry and returns false. Index 145 is delegated to the region and
            // returns true. Anything else throws.
            switch( oHandler.Index )
            {
                case 144:
                    Tra_0134_0144( oHandler ); // from Lea_0134_0138 to self
                
                    break;
    
                case 145:
                    {
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                default:
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
