/*
 * Ties one controllable action to a Windows Forms button and its bound key, and tracks whether
 * that binding is waiting, active or being edited. A binding is held either as a standard Keys
 * value or as an ExtendKeys value. SetVirtualKey splits one int code between the two, and
 * GetVirtualKey joins them back. Update then repaints the button from the stored key and state, so
 * callers set those first and call Update afterwards.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// キーコンフィグ情報
    /// </summary>
    public class KeyConfInfo
    {
        /// <summary>
        /// 状態
        /// </summary>
        public enum Status
        {
            kWait,
            kActive,
            kEditting,
        }

        /// <summary>
        /// アクション
        /// </summary>
        private ControllableAction action_;

        /// <summary>
        /// 背景色
        /// </summary>
        private Color buttonBackColor_;
        
        /// <summary>
        /// ボタン
        /// </summary>
        private Button button_;
        
        /// <summary>
        /// キー
        /// </summary>
        private Keys key_;
        
        /// <summary>
        /// 拡張キー
        /// </summary>
        private ExtendKeys extendKey_;
        
        /// <summary>
        /// 状態
        /// </summary>
        private Status state_;

        /// <summary>
        /// ControllableActionGroup
        /// </summary>
        private ControllableActionGroup group_;

        public KeyConfInfo(ControllableAction action, Button button, ControllableActionGroup group)
        {
            action_ = action;
            // The button's original back color is kept so Update can restore it after the red
            // highlight; black is used when there is no button.
            buttonBackColor_ = (button != null)? button.BackColor : Color.Black;
            button_ = button;
            key_ = Keys.None;
            extendKey_ = ExtendKeys.kNone;
            state_ = Status.kWait;
            group_ = group;
            
            return;
        }

        /// <summary>
        /// Returns false and changes nothing when there is no button. Otherwise the text is blank
        /// while editing, else the key's name, else the extended key's name, else blank. A
        /// dictionary entry is preferred, falling back to User32Dll conversion or the enum name.
        /// </summary>
        public bool Update(Dictionary<Keys, string> keyDictionary, Dictionary<ExtendKeys, string> extendKeyDictionary)
        {
            if (button_ == null)
                return false;
            
            if (Status.kEditting == state_)
            {
                button_.Text = "";
            }
            else if (Keys.None != key_)
            {
                if (keyDictionary != null && keyDictionary.ContainsKey(key_))
                    button_.Text = keyDictionary[key_];
                    else
                    button_.Text = User32Dll.ToUnicodeFromKeys(key_, false, false);
            }
            else if (ExtendKeys.kNone != extendKey_)
            {
                if (extendKeyDictionary != null && extendKeyDictionary.ContainsKey(extendKey_))
                    button_.Text = extendKeyDictionary[extendKey_];
                else
                    button_.Text = extendKey_.ToString();
            }
            else
            {
                button_.Text = "";
            }
            
            // Only the active state paints red; waiting and editing both restore the saved color.
            if (Status.kActive == state_)
                button_.BackColor = Color.Red;
            else
                button_.BackColor = buttonBackColor_;
            
            return true;
        }

        public ControllableAction GetAction()
        { return action_; }
        public ControllableActionGroup GetGroup()
        { return group_; }
        public void SetKey(Keys key)
        { key_ = key; }
        public Keys GetKey()
        { return key_; }
        public void SetExtendKey(ExtendKeys extendKey)
        { extendKey_ = extendKey; }
        public ExtendKeys GetExtendKey()
        { return extendKey_; }
        public void SetVirtualKey(int vk)
        {
            // Codes from 0 up to just below kEndOfKeys become Keys and clear the extended key. Any
            // other code, including a negative one such as -1, is cast to ExtendKeys with
            // Keys.None.
            if (0 <= vk && vk < (int)ExtendKeys.kEndOfKeys)
            {
                SetKey((Keys)vk);
                SetExtendKey(ExtendKeys.kNone);
            }
            else
            {
                SetKey(Keys.None);
                SetExtendKey((ExtendKeys)vk);
            }
        }
        public int GetVirtualKey()
        { return (Keys.None == key_)? (int)extendKey_ : (int)key_; }
        public void SetState(Status state)
        { state_ = state; }
        public Status GetState()
        { return state_; }
        
    }   //  End of class KeyConfInfo.

}   //  End of namespace Launcher.
