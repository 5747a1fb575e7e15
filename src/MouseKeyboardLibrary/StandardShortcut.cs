using System;

namespace MouseKeyboardLibrary
{
	//Enum of standard shortcut commands
	public enum StandardShortcut
	{
		/// <summary>
		/// Members take implicit values 0 through 8 in this order, so reordering them changes the
		/// stored values.
		/// </summary>
		Copy,
		Cut,
		Paste,
		SelectAll,
		Save,
		Open,
		New,
		Close,
		Print
	}
}
