using System.Windows.Forms;
using System.Runtime.InteropServices;
using System;

namespace Drarorix.Toolkit
{

    /// <summary>
    /// Wraps the user32 hotkey calls. A registration is identified by the window handle and id
    /// together, so unregistering needs the same pair.
    /// </summary>
    public class HotKey
    {    
        #region API declarations
        [DllImport("user32.dll")]
        private static extern int RegisterHotKey(IntPtr hwnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll")]
        private static extern int UnregisterHotKey(IntPtr hwnd, int id);
        #endregion
        /// <summary>
        /// Registers a system-wide hotkey on the user's machine 
        /// </summary>
        /// <param name="handle">The Handle to the window that will receive the HotKey messages</param>
        /// <param name="id">The internal id number in properties to identify this hotkey.  (must be greater than 0)</param>
        /// <param name="hotkey">The Keys enum of the character that will combine with the modifier key to trigger the hotkey</param>
        /// <param name="modifiers">The modifiers property that should be used in combination with the hotkey character.</param>
        /// <returns>True if registration is successful, otherwise false.</returns>
        public bool RegisterGlobalHotKey(IntPtr handle, int id, Keys hotkey, Drarorix.Toolkit.ShortcutModifierKeys modifiers)
        {
            // Non-positive ids return false without calling the API. The key goes through
            // Convert.ToInt16, so hotkey must be a plain key code; Keys values carrying modifier
            // bits exceed Int16 and throw OverflowException.
            if(id <= 0)
            {
                // ID's of 0 and below are not accepted here.
                return false;
            }

            // Register
            return Convert.ToBoolean(RegisterHotKey(handle, id, (int)modifiers, Convert.ToInt16(hotkey)));
        }
        /// <summary>
        /// Unregisters the hotkey inside the properties property by id
        /// </summary>
        /// <param name="handle">The handle to the listening window that will be receiving the hotkey messages</param>
        /// <param name="id">The ID that was assigned in RegisterGlobalHotKey</param>
        public void UnregisterGlobalHotKey(IntPtr handle, int id)
        {
            // Unregister and ignore return value;
            UnregisterHotKey(handle, id);
        }
    }
}
