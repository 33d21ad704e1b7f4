using System;

namespace Enterprise.Ui.Mmc.Presentation.View
{
	[CLSCompliant(true)]
	//Can be used as a bit flag, for example when specifying actions excluded from editing
	[Flags]
	public enum EditableListButtons
	{
		/// <summary>
		/// Single bits, so All = 0x0F and any subset can be excluded.
		/// </summary>
		Add = 0x01,
		Remove = 0x02,
		Export = 0x04,
		Import = 0x08,
		All = Add | Remove | Export | Import
	} //EditableListButtons 
}
