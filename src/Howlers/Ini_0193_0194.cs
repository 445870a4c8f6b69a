/*
 * Initial pseudostate of a HowlersServerPsm region, as its transition text shows. It has one
 * outgoing transition, 212, leading to Idle. Initial does not move anything itself: it writes a
 * TRANSITION request with index 212 into the handler. When that index comes back through
 * ExecuteTransition, it is reported as delegated so the enclosing element performs the move.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// Initial state Initial of region Region
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Ini_0193_0194 : TsmPseudo
    {
        // Constructor
        public Ini_0193_0194( TsmBase oParent )
        {
            TsmName = "InitialState";
            TsmParent = oParent;
            // One transition. Index 212 must match in the constructor, in Initial and in
            // ExecuteTransition.
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            mTransitions[0] = new TsmTransition( 212, "( HowlersServerPsm >> InitialState ) => ( HowlersServerPsm >> Idle )" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            // The handler leaves with Action TRANSITION and Index 212, so the caller continues
            // with that transition instead of stopping here.
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 212;
            // Records that transition 212 was used, just as bVisit records a visit to a state.
            mTransitions[0].bVisit = true;
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
        }

        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            switch( oHandler.Index )
            {
                case 212:
                    {
                        // Returning true hands the move to the caller, because the target lies
                        // outside this pseudostate.
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                default:
                    // Any index other than 212 is rejected. For example, index 213 throws with the
                    // message "Unknown Index 213".
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
