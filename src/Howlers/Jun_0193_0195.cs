/*
 * Junction pseudostate of HowlersServerPsm that never rests. Arrival through transition 207 enters
 * it and at once requests its single outgoing transition, 214, to Active >> Slow. When 214 comes
 * back through ExecuteTransition, it is delegated to the enclosing element, which passes it on to
 * Lea_0197_0200.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// JunctionPseudo JuncState
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Jun_0193_0195 : TsmPseudo
    {
        // Constructor
        public Jun_0193_0195( TsmBase oParent )
        {
            TsmName = "JuncState";
            TsmParent = oParent;
            mNrTransitions = 1;
            mTransitions = new TsmTransition[mNrTransitions];
            // The single outgoing transition. Lea_0197_0200 handles index 214 on its side by
            // entering itself.
            mTransitions[0] = new TsmTransition( 214, "( HowlersServerPsm >> JuncState ) => ( HowlersServerPsm >> Active >> Slow )" );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            oHandler.Action = TsmHandlerAction.TRANSITION;
            oHandler.Index = 214;
            mTransitions[0].bVisit = true;
        }

        /// <summary>
        /// Entry followed at once by Initial means the handler leaves with TRANSITION 214 rather
        /// than OK, so control passes straight through the junction.
        /// </summary>
        public void Tra_0197_0207( TsmHandler oHandler ) // to self
        {
            AtEntry( oHandler );
            Initial( oHandler );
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
                case 214:
                    {
                        bDelegated = true; // Cross state transition
                        break;
                    }
    
                case 207:
                    // This case keeps bDelegated false, but the handler already carries the
                    // follow-up transition 214 that Initial set.
                    Tra_0197_0207( oHandler ); // to self
                
                    break;
    
                default:
                    // Only 207 and 214 are known here; any other index throws TsmException.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
