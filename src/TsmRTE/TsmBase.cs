/*
 * Builds a display name by walking up the TsmParent chain: each level adds a ">" separator and
 * then its own name, and a child of a TsmSubFsm gets its name wrapped in braces.
 */
using System;

namespace TsmRTE {
// ************************************************************************
// TsmBase
// ************************************************************************
public class TsmBase {
public TsmBase TsmParent = null;
public String TsmName = "";

public virtual String TotalName () {
	String	sp = "";

	if ( null != TsmParent ) {	// Top-object(s) end the recursion
		sp = TsmParent.TotalName();

		// Assumes the parent's name is non-empty. A parent with an empty name ends in ">", so no
		// space is added here; with grandparent "A", this gives "A >> b".
		string s	= sp.Substring( sp.Length - 1, 1 );

		if ( s != ">" ) {
			sp	+= " ";
		}
		sp	+= ">";

		if ( !string.IsNullOrEmpty( TsmName ) ) {	// Separator only when non-empty
			sp	+= " ";
		}
	}
	if ( TsmParent is TsmSubFsm ) {	// Extra Subfsm indication
		return sp + "{" + TsmName + "}";
	}
	return sp + TsmName;
}

public virtual String FullName () {
	return "( " + TotalName() + " )";
}
} // TsmBase
// ************************************************************************
}
