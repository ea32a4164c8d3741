/*
 * Identifies input settings: action groups, actions numbered in order with a trailing count
 * member, and extended key codes that place mouse buttons and wheel steps at or above 256.
 */
namespace Launcher
{
    public enum ControllableActionGroup
    {
        kBattle,
        kBattery
    }

    public enum ControllableAction
    {
        kMoveLeft,
        kMoveFront,
        kMoveRight,
        kMoveBack,
        kAttack,
        kSuperAttack,
        kSkillA,
        kSkillB,
        kSkillY,
        kChangeSkill,
        kChangeSkillA1,
        kChangeSkillA2,
        kChangeSkillA3,
        kChangeSkillB1,
        kChangeSkillB2,
        kChangeSkillB3,
        kChangeSkillY1,
        kChangeSkillY2,
        kChangeSkillY3,
        kGuardShot,
        kSpAction,
        kCameraZoomIn,
        kCameraZoomOut,
        kCameraReset,
        kGameMenu,
        kMapMenu,
        kVoiceMacro,
        kVoiceMacroTop,
        kVoiceMacroLeft,
        kVoiceMacroRight,
        kVoiceMacroBottom,
        kBatteryShot,
        kBatteryReload,
        kBatteryChange,
        kSkillChangeMouse,
        /// <summary>
        /// As the last member its value, 35, equals the number of actions; new actions belong
        /// before it to keep that true.
        /// </summary>
        kNumberOfAction
    }

    public enum ExtendKeys
    {
        kNone,
        /// <summary>
        /// kEndOfKeys, kMouseLButton and kStartOfExtendKeys all equal 256, so turning 256 back into
        /// a name cannot tell them apart.
        /// </summary>
        kEndOfKeys = 256,
        kMouseLButton = 256,
        kStartOfExtendKeys = 256,
        kMouseRButton = 512,
        kMouseMButton = 1024,
        kMouseX1Button = 1280,
        kMouseX2Button = 1536,
        kMouseWheelUp = 1792,
        kMouseWheelDown = 1793
    }
}
