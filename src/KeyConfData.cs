using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;

namespace Launcher
{
    /// <summary>
    /// キーコンフィグデータ
    /// Each DataMember name is the stored key, so renaming one loses that binding in saved
    /// settings.
    /// </summary>
    [DataContract]
    public class KeyConfData
    {
        /// <summary>
        /// 左移動
        /// </summary>
        [DataMember(Name = "MoveLeft")]
        public int moveLeft_;

        /// <summary>
        /// 前移動
        /// </summary>
        [DataMember(Name = "MoveFront")]
        public int moveFront_;

        /// <summary>
        /// 右移動
        /// </summary>
        [DataMember(Name = "MoveRight")]
        public int moveRight_;

        /// <summary>
        /// 後移動
        /// </summary>
        [DataMember(Name = "MoveBack")]
        public int moveBack_;

        /// <summary>
        /// 攻撃
        /// </summary>
        [DataMember(Name = "Action")]
        public int attack_;

        /// <summary>
        /// 必殺
        /// </summary>
        [DataMember(Name = "SuperAction")]
        public int superAttack_;

        /// <summary>
        /// A技
        /// </summary>
        [DataMember(Name = "SkillA")]
        public int skillA_;

        /// <summary>
        /// B技
        /// </summary>
        [DataMember(Name = "SkillB")]
        public int skillB_;

        /// <summary>
        /// Y技
        /// </summary>
        [DataMember(Name = "SkillY")]
        public int skillY_;

        /// <summary>
        /// 装備変更
        /// </summary>
        [DataMember(Name = "ChangeSkill")]
        public int changeSkill_;

        /// <summary>
        /// A技更新1
        /// </summary>
        [DataMember(Name = "ChangeSkillA1")]
        public int changeSkillA1_;

        /// <summary>
        /// A技更新2
        /// </summary>
        [DataMember(Name = "ChangeSkillA2")]
        public int changeSkillA2_;

        /// <summary>
        /// A技更新3
        /// </summary>
        [DataMember(Name = "ChangeSkillA3")]
        public int changeSkillA3_;

        /// <summary>
        /// B技更新1
        /// </summary>
        [DataMember(Name = "ChangeSkillB1")]
        public int changeSkillB1_;

        /// <summary>
        /// B技更新2
        /// </summary>
        [DataMember(Name = "ChangeSkillB2")]
        public int changeSkillB2_;

        /// <summary>
        /// B技更新3
        /// </summary>
        [DataMember(Name = "ChangeSkillB3")]
        public int changeSkillB3_;

        /// <summary>
        /// Y技更新1
        /// </summary>
        [DataMember(Name = "ChangeSkillY1")]
        public int changeSkillY1_;

        /// <summary>
        /// Y技更新2
        /// </summary>
        [DataMember(Name = "ChangeSkillY2")]
        public int changeSkillY2_;

        /// <summary>
        /// Y技更新3
        /// </summary>
        [DataMember(Name = "ChangeSkillY3")]
        public int changeSkillY3_;

        /// <summary>
        /// ガードバックショット
        /// </summary>
        [DataMember(Name = "GuardShot")]
        public int guardShot_;

        /// <summary>
        /// 特殊アクション
        /// </summary>
        [DataMember(Name = "SpAction")]
        public int spAction_;

        /// <summary>
        /// カメラリセット
        /// </summary>
        [DataMember(Name = "CameraReset")]
        public int cameraReset_;

        /// <summary>
        /// ゲームメニュー
        /// </summary>
        [DataMember(Name = "GameMenu")]
        public int gameMenu_;
        
        /// <summary>
        /// マップメニュー
        /// </summary>
        [DataMember(Name = "MapMenu")]
        public int mapMenu_;
        
        /// <summary>
        /// ゆの実装ボイス
        /// </summary>
        [DataMember(Name = "VoiceMacro")]
        public int voiceMacro_;

        /// <summary>
        /// ゆの実装ボイス　上ボイス
        /// </summary>
        [DataMember(Name = "VoiceMacroTop")]
        public int voiceMacroTop_;

        /// <summary>
        /// ゆの実装ボイス　左ボイス
        /// </summary>
        [DataMember(Name = "VoiceMacroLeft")]
        public int voiceMacroLeft_;

        /// <summary>
        /// ゆの実装ボイス　右ボイス
        /// </summary>
        [DataMember(Name = "VoiceMacroRight")]
        public int voiceMacroRight_;

        /// <summary>
        /// ゆの実装ボイス　下ボイス
        /// </summary>
        [DataMember(Name = "VoiceMacroBottom")]
        public int voiceMacroBottom_;

        /// <summary>
        /// Suggestion 0002292 バッテリー制バトル実装
        /// バッテリー発射
        /// </summary>
        [DataMember(Name = "BatteryShot")]
        public int batteryShot_;

        /// <summary>
        /// Suggestion 0002292 バッテリー制バトル実装
        /// バッテリー再装填
        /// </summary>
        [DataMember(Name = "BatteryReload")]
        public int batteryReload_;

        /// <summary>
        /// Suggestion 0002292 バッテリー制バトル実装
        /// バッテリー交換
        /// </summary>
        [DataMember(Name = "BatteryChange")]
        public int batteryChange_;

        /// <summary>
        /// Suggestion 0000271 マウスの装備変更キーをキーコンフィグに追加
        /// スキル変更(マウス)
        /// </summary>
        [DataMember(Name = "SkillChangeMouse")]
        public int skillChangeMouse_;

        public KeyConfData()
        {
            SetDefaultKeyMap();

            return;
        }

        /// <summary>
        /// The serializer does not run the constructor. Filling in defaults before the members are
        /// read lets any binding missing from the stored data keep its default instead of 0, which
        /// HasUnassignedKey would report as unbound.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingAttribute(StreamingContext sc)
        {
            SetDefaultKeyMap();

            return;
        }

        /// <summary>
        /// Every field is overwritten, so this also serves as a full reset. The language argument
        /// does not affect the result; the layout follows the current UI culture.
        /// </summary>
        public void SetDefaultKeyMap(int language = 0)
        {
            // Any culture other than the exact French culture name, including an empty one, gets
            // the W/A/S/D layout.
            if(string.IsNullOrEmpty(Thread.CurrentThread.CurrentUICulture.Name) || Properties.Resources.kCultureZoneFrench != Thread.CurrentThread.CurrentUICulture.Name)
            {
                moveFront_ = 'W';
                moveBack_ = 'S';
                moveLeft_ = 'A';
                moveRight_ = 'D';
            }
            else
            {
                // The French layout moves front and left to the keys at the same physical
                // positions; back and right are the same in both branches.
                moveFront_ = 'Z';
                moveBack_ = 'S';
                moveLeft_ = 'Q';
                moveRight_ = 'D';
            }            
            // Values of 256 and above are mouse buttons rather than keyboard codes, so they end up
            // in ExtendKeys through KeyConfInfo.SetVirtualKey.
            attack_ = (int)ExtendKeys.kMouseLButton;          //クリックL
            superAttack_ = 'F';
            skillA_ = '3';
            skillB_ = '2';
            skillY_ = '1';
            changeSkill_ = (int)Keys.LShiftKey;
            changeSkillA1_ = (int)Keys.NumPad1;
            changeSkillA2_ = (int)Keys.NumPad2;
            changeSkillA3_ = (int)Keys.NumPad3;
            changeSkillB1_ = (int)Keys.NumPad4;
            changeSkillB2_ = (int)Keys.NumPad5;
            changeSkillB3_ = (int)Keys.NumPad6;
            changeSkillY1_ = (int)Keys.NumPad7;
            changeSkillY2_ = (int)Keys.NumPad8;
            changeSkillY3_ = (int)Keys.NumPad9;
            guardShot_ = (int)ExtendKeys.kMouseRButton;       //クリックR
            spAction_ = 'E';
            cameraReset_ = (int)ExtendKeys.kMouseMButton;    //クリックホイール
            gameMenu_ = (int)Keys.Escape;
            mapMenu_ = 'M';
            voiceMacro_ = 'V';
            voiceMacroTop_ = (int)Keys.F1;
            voiceMacroLeft_ = (int)Keys.F2;
            voiceMacroRight_ = (int)Keys.F3;
            voiceMacroBottom_ = (int)Keys.F4;
            // By default this shares the left-click binding with attack_, so duplicate bindings
            // are permitted by this class.
            batteryShot_ = attack_; // クリックL
            batteryReload_ = 'R';
            batteryChange_ = 'C';
            skillChangeMouse_ = (int)Keys.Space;

            return;
        }

        public bool HasUnassignedKey()
        {
            // Reflection scans every public int field, so any public int added to this class
            // counts as a binding for this check, and a private one does not.
            foreach (var field in GetType().GetFields())
            {
                if (typeof(int) == field.FieldType)
                {
                    // A value of 0 counts as unbound. A single zero field is enough to return
                    // true.
                    if (0 == (int)field.GetValue(this))
                        return true;
                }
            }

            // Reached only when every binding field is non-zero; duplicate bindings are not
            // detected here.
            return false;
        }

    }   //  End of class KeyConfData.

}   //  End of namespace Launcher.
