/*
 * Leaf state Slow inside Active of HowlersServerPsm, with no outgoing transitions. It is reached
 * from the junction Jun_0193_0195, which delegates transition 214 upward. This state then handles
 * index 214 by entering itself.
 */
using System;

using TsmRTE;
using System.Diagnostics.CodeAnalysis;

namespace Howlers
{
    /// <summary>
    /// State State1 of region busyOrSlow
    /// </summary>
    [SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1504:ReviewMisleadingFieldNames" )]
    [SuppressMessage( "Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance" )]
    [SuppressMessage( "Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1502:ElementMustNotBeOverlyComplex", Justification = "ToDo: Omg..." )]
    public class Lea_0197_0200 : TsmLeaf
    {
        // Constructor
        public Lea_0197_0200( TsmBase oParent )
        {
            TsmName = "Slow";
            TsmParent = oParent;
            mNrTransitions = 0;
        }

        /// <summary>
        /// Entry for transition 214 from the junction. Initial ends with OK, so entry stops here.
        /// </summary>
        public void Tra_0193_0214( TsmHandler oHandler ) // from Jun_0193_0195 to self
        {
            AtEntry( oHandler );
            Initial( oHandler );
        }

        // Functions
        public override void Initial( TsmHandler oHandler )
        {
            oHandler.Action = TsmHandlerAction.OK;
        }

        // Selection Functions
        public override void AtEntry( TsmHandler oHandler ) // Abstract from TsmBase
        {
            bVisit = true;
        }

        public override bool ExecuteTransition( TsmHandler oHandler )
        {
            bool bDelegated = false;

            // Only 214 is handled, locally and without delegation.
            switch( oHandler.Index )
            {
                case 214:
                    Tra_0193_0214( oHandler ); // from Jun_0193_0195 to self
                
                    break;
    
                default:
                    // Any index other than 214 throws TsmException.
                    throw new TsmException( "Unknown Index " + oHandler.Index );
            }

            return bDelegated;
        }
    }
}
