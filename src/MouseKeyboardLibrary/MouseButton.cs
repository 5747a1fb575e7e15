using System;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
	/// <summary>
	/// Wrapper for System.Windows.Forms.MouseButtons, 
	/// since MouseButtons is not marked Serializable
	/// </summary>
	public enum MouseButton
	{
        //
        // 摘要:
        //     左
        Left = 2,
        //
        // 摘要:
        //     中
        Middle = 32,
        //
        // 摘要:
        //     右
        Right = 8,
    }
}
