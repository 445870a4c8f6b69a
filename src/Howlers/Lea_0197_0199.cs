/*
 * Leaf state OutSync inside HowlersServerPsm, with no outgoing transitions. Its only recognised
 * transition index is 205, and handling it simply enters the state.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State2 of region busyOrSlow
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0197_0199 : TsmLeaf
    {
        // Constructor
        public Lea_0197_0199( TsmBase oParent )
        {
            TsmName = "OutSync";
            TsmParent = oParent;
            // No transitions are declared, so mTransitions is not allocated here.
            mNrTransitions = 0;
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            oHandler.Action = TsmHandlerAction.OK;
        }

        /// <summary>
        /// Entry for index 205: AtEntry marks the visit and Initial ends with OK.
        /// </summary>
        public void Tra_0197_0205( TsmHandler oHandler ) // to self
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

            // Only 205 is handled, and it is never delegated, so this method returns false or
            // throws.
            switch( oHandler.Index )
            {
                case 205:
                    Tra_0197_0205( oHandler ); // to self
                
                    break;
    
                default:
                    // Any index other than 205 throws TsmException.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
