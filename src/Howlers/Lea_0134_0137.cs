/*
 * Leaf state Starting of the SlaveClientPsm region. The region enters it on transition 143, right
 * after Function_1007 has called Start on the required port. Here it waits for command 9 on port
 * 132, which Port___CbStarted handles. That command requests transition 142 to Busy, and
 * ExecuteTransition then delegates the move to the region. GetProspect and ExecuteTrigger accept
 * the same single (port, command) pair. Every other trigger is answered NOK and leaves the state
 * unchanged.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State1 of region Region
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0134_0137 : TsmLeaf
    {
        // Constructor
        public Lea_0134_0137( TsmBase oParent )
        {
            TsmName = "Starting";
            TsmParent = oParent;
            // One outgoing transition, 142, kept at position 0 of mTransitions.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmTransition( 142, "( SlaveClientPsm >> Starting ) => ( SlaveClientPsm >> Busy ) : CbStarted" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            // A leaf has nothing further to enter, so Initial ends entry with OK.
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Input Port Methods
        public void Tra_0134_0143( TsmHandler oHandler ) // from Lea_0134_0136 to self
        {
            AtEntry( oHandler );
            Initial( oHandler );
        }

        /// <summary>
        /// Only sets up the move. The region's Tra_0134_0142 switches to Busy later, and bTaken
        /// marks the trigger as consumed.
        /// </summary>
        public void Port___CbStarted( TsmHandler oHandler ) // cross transition 142: State1 to State2
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 142;
            oHandler.bTaken = true;
            mTransitions[0].bVisit = true;
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
        }

        /// <summary>
        /// Answers whether a trigger would be accepted without running it, and must agree with
        /// ExecuteTrigger. For example, (132, 9) gives OK, while (132, 8) and (132, 10) give NOK.
        /// </summary>
        public override TsmProspect GetProspect( int PortId, int Command )
        {
            switch( PortId )
            {
                case 132:
                    {
                        switch( Command )
                        {
                            case 9:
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
            // Mirrors GetProspect. Any unmatched port or command sets NOK and leaves bTaken
            // untouched.
            switch( oHandler.Trigger.PortId )
            {
                case 132:
                    {
                        switch( oHandler.Trigger.Command )
                        {
                            case 9:
                                {
                                    Port___CbStarted( oHandler );
            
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
        /// Index 143 is handled locally as entry and returns false. Index 142 returns true so the
        /// region performs the move. Unlike Busy, this state calls no AtExit, since it has no
        /// native registrations.
        /// </summary>
        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            switch( oHandler.Index )
            {
                case 143:
                    Tra_0134_0143( oHandler ); // from Lea_0134_0136 to self
                
                    break;
    
                case 142:
                    {
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                default:
                    // Any index other than 143 or 142 throws.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
