/*
 * Holds the user's reading options as one serializable object and lets a property grid show them
 * with custom names. Settings names PropertyDisplayConverter as its TypeConverter. That
 * converter's GetProperties wraps each reflected property descriptor in a
 * PropertyDisplayPropertyDescriptor. PropertyDisplayNameAttribute only stores the text placed on a
 * property, which that wrapper can read. Category, Description and Browsable attributes control
 * what the grid groups, explains or hides. The constructor sets the defaults, and every option it
 * skips starts at false, zero or null.
 */
using System;
using System.ComponentModel;

namespace valrodexBouyomiChan
{
    /// <summary>
    /// Allowed only on properties; the string passed in is stored unchanged and handed back by
    /// PropertyDisplayName.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class PropertyDisplayNameAttribute : Attribute
    {
        string displayName;
        public PropertyDisplayNameAttribute(string name)
        {
            displayName = name;
        }
        public string PropertyDisplayName
        {
            get
            {
                return displayName;
            }
        }
    }

    /// <summary>
    /// Property grids ask a type's converter for its property list only when GetPropertiesSupported
    /// returns true, which it always does here.
    /// </summary>
    public class PropertyDisplayConverter : TypeConverter
    {
        public PropertyDisplayConverter()
        {
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object instance, Attribute[] filters)
        {
            // Passing null gives an empty collection that is not read-only, so Add below can still
            // grow it.
            PropertyDescriptorCollection properties = new PropertyDescriptorCollection(null);
            // The third argument true asks for the plain reflected properties and ignores any
            // custom type descriptor. The caller's filters are applied, so a grid filtering on
            // BrowsableAttribute drops the Browsable(false) options here.
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(instance, filters, true))
            {
                // Each descriptor is wrapped one for one, so the count and order match the
                // reflected list.
                properties.Add(new PropertyDisplayPropertyDescriptor(property));
            }
            return properties;
        }

        /// <summary>
        /// Returning true makes a property grid build its rows from GetProperties above.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    /// <summary>
    /// A property without a Category attribute falls into the grid's default group. The numeric
    /// prefixes in the Category strings make the alphabetical category sort run 02, 03, 04 and so
    /// on.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PropertyDisplayConverter))]
    public class Settings
    {
        //読み上げ対象
        public bool ReadComment { get; set; }           //コメント
        public bool ReadUneiComment { get; set; }       //運営コメント
        public bool ReadUneiCommand { get; set; }       //運営コマンド

        public bool ReadBSPCommand { get; set; }       //運営コマンド2

        //荒らし対策
        public bool RemoveHTML { get; set; }            //HTML文字削除
        public bool IgnoreSrash { get; set; }           //スラッシュで始まるコメントは無視 
        public bool IgnoreSharp { get; set; }           //#以降は無視
        public bool IgnoreMultLine { get; set; }        //複数行を無視する 

        public bool ReadNgWord { get; set; }            //NGワードを登録する
        public bool ReadNgUser { get; set; }            //NGﾕｰｻﾞｰを設定する
        public bool ReadNgCommand { get; set; }         //NGコマンドを登録する

        public BouyomiInterface bouyomiInterface { get; set; }
        public string bouyomiIP { get; set; }
        public int bouyomiPort { get; set; }

        [Category("02 荒らし対策")]
        [Description("Trueで文字数制限が有効になります")]
        [PropertyDisplayName("01 文字数制限")]
        public bool UseLengthControl { get; set; }

        /// <summary>
        /// Paired with UseLengthControl; nothing here checks that the number is positive.
        /// </summary>
        [Category("02 荒らし対策")]
        [PropertyDisplayName("02 文字数制限が有効なときこの文字数以上は読まない")]
        public int MaxLength { get; set; }        //一定以上の文字数を超え

        [Category("02 荒らし対策")]
        [Description("Trueで数字制限が有効になります")]
        [PropertyDisplayName("03 数字制限")]
        public bool UseNumberLengthControl { get; set; }

        [Category("02 荒らし対策")]
        [PropertyDisplayName("04 数字制限が有効なときこの文字数以上は読まない")]
        public int NumberLengthLimit { get; set; }      //一定以上の数を読まない

        [Category("02 荒らし対策")]
        [Description("Trueで繰り返し制限が有効になります")]
        [PropertyDisplayName("05 繰り返し制限")]
        public bool UseRepetitionControl { get; set; }
        
        [Category("02 荒らし対策")]
        [PropertyDisplayName("06 繰り返し制限文字数")]        
        public int RepetitionWordLength { get; set; }

        /// <summary>
        /// Paired with RepetitionWordLength. The constructor sets these to 2 and 3 while
        /// UseRepetitionControl starts false, so the limits sit unused until that flag is turned
        /// on.
        /// </summary>
        [Category("02 荒らし対策")]
        [PropertyDisplayName("07 繰り返し制限回数")]        
        public int RepetitionCount { get; set; }  //「草」を繰り返したら3回まで

        [Category("02 荒らし対策")]
        [Description("Trueでクルーズ中は棒読みを自動offにします")]
        [PropertyDisplayName("10 クルーズが来ている間は棒読みしない")]
        public bool NoUseCruise { get; set; }

        [Category("02 荒らし対策")]
        [Description("Trueでクルーズ中は教育をoffにします")]
        [PropertyDisplayName("11 クルーズが来ている間は教育/忘却を無効")]
        public bool NoUseCruiseStudy { get; set; }

        public bool NoUse184Study { get; set; }//生主の場合,184の場合ひらがな分けをしないフラグ
        public bool NoRead184Command { get; set; }//184のコメはコマンドかそうでないかに関わらず読まないフラグ


        //読み上げ設定
        [Category("03 読み上げ設定")]
        [Description("Trueで読み上げを開始したときに、音声で通知します")]
        [PropertyDisplayName("01 読み上げ開始時に音声で通知する")]
        public bool SoundNotify { get; set; }

        [Category("03 読み上げ設定")]
        [Description("Trueでやります！アンコちゃんを起動したときに棒読みちゃんが起動されていれば読み上げを開始します。")]
        [PropertyDisplayName("03 起動時に開始する")]
        public bool AutoStart { get; set; } //やります

        [Category("03 読み上げ設定")]
        [Description("Trueで放送開始、切り替えたときに主の場合は棒読みちゃんが起動されていれば読み上げを開始します。")]
        [PropertyDisplayName("05 放送主の場合は自動的に読み上げONにする")]
        public bool AutoStartOwner { get; set; }

        [Category("03 読み上げ設定")]
        [Description("読み上げするパターンを指定します。$nicknameがコテハン、$msgが読み上げるメッセージ　コテハンを読ませたくない時はテンプレートを修正してください。")]
        [PropertyDisplayName("02 読み上げテンプレート")]
        public string readTemplate { get; set; }

        [Category("03 読み上げ設定")]
        [Description("Trueにすると、名前の「さん」を削除しません")]
        [PropertyDisplayName("04 「さん」を削除しない")]
        public bool NodelSan { get; set; }

        [Category("03 読み上げ設定")]
        [Description("先頭にこれら文字がある場合は名前の読み上げをしない")]
        [PropertyDisplayName("06 名前読み上げ拒否")]
        public string NoReadName { get; set; }

                
        //音声ガイダンス
        [Category("04 音声ガイダンス")]
        [Description("コメントの読み上げはしないが、アラート等で音声ガイドは使用したい場合はTrueを指定してください。")]
        [PropertyDisplayName("01 起動時に開始する")]
        public bool AutoStart2 { get; set; }


        //棒読みちゃん警告
        [Category("05 棒読みちゃん警告")]
        [Description("Trueにすると、棒読みちゃんが起動していない場合警告を出します、falseにすると警告を出さずにOS付属の音声合成を使用します")]
        [PropertyDisplayName("01 有効にする")]
        public bool UseSapi { get; set; }

        //SAPI設定
        [Browsable(false)]
        public string sapiVoice { get; set; }

        /// <summary>
        /// The 0-100 range in Description is text only; the setter stores any int, so the clamping
        /// has to happen where the value is applied.
        /// </summary>
        [Browsable(false)]
        [Description("0-100")]
        public int sapiVolume { get; set; }

        /// <summary>
        /// Likewise unchecked; the -10 to 10 range is only documented.
        /// </summary>
        [Browsable(false)]
        [Description("-10  10")]
        public int sapiRate { get; set; }

        [Browsable(false)]
        public int sapiMaxQue { get; set; }

        [Browsable(false)]
        public bool CanUsesapi { get; set; } //SAPIが使用できるか？一部OSの場合使えないので棒読みを使用し音声ガイダンスはなし
        
        [Browsable(false)]
        public string MSVoice { get; set; }

        [Category("06 SAPI")]
        [Description("Trueにすると、日本語以外のエンジンも表示します")]
        [PropertyDisplayName("01 日本語以外も有効")]
        public bool UseBilingal { get; set; }


        //主用
        public string readTemplateNoName { get; set; }   //コテハンを読まないテンプレ

        public string bouyomiPath { get; set; }         //棒読みさんのパス

        /// <summary>
        /// The initializer -1 is always replaced by 2 in the constructor, so a newly built Settings
        /// never holds -1.
        /// </summary>
        int _NGShareLevel = -1;

        /// <summary>
        /// A plain pass-through with no range check; values outside 0-3 are stored as given.
        /// </summary>
        public int NGShareLevel //NG共有レベルは変更しないといけない。
        {
            //(none = 0 , listner = 1 , people = 2 , any = 3 
            get
            {
                return _NGShareLevel;
            }
            set
            {
                _NGShareLevel = value;
            }
        }

        //翻訳関係
        public string translateTo { get; set; }         //翻訳先

        //マイユーザID使用関係
        public bool UsetranslateMyID { get; set; }     //マイユーザIDを使用するか?

        public string clientid { get; set; }            //clientIDを保存
        public string clientsecret { get; set; }        //clientsecretを保存

        public bool AutoTranslate { get; set; }        //上記の３つと一括で使用する 

        public bool talkText { get; set; }              //翻訳後の文章を読む
        public int voiceVol { get; set; }               //サウンドの音量

        public bool NotAllow184 { get; set; }           //184を読み上げるか?

        public bool NotAllowBSP { get; set; }           //BSPのコマンドは読み上げるか?

        public bool NotAllowUNEI { get; set; }          //UNEI(運営)のコマンドを読ませるか?

        //棒読みちゃん
        public bool ExcluedAutoNameed { get; set; }     //自動なまえを読まない
        public bool ExcluedProfileNameed { get; set; }  //プロフィールの名称を読まない

        public bool AutoSpeed { get; set; }             //朗読速度自動調整(訂正:棒読みちゃん自動速度調整なので１回20文字以下の場合は棒読みちゃんが自動調整しない挙動のため　約１２～１３秒の読み切り時間を目安になるように調整するようにした）

        public int master_bouyomi_Voice { get; set; }    //音声の指定場所

        public bool IgnoreNum { get; set; }

        //コンストラクタ　要フォーム未起動
        public Settings()
        {
            // Options not listed here keep their type defaults. In particular readTemplate,
            // readTemplateNoName, bouyomiPath, translateTo, sapiVoice and MSVoice stay null, so
            // any reader of them must allow for null.
            ReadComment = true;
            ReadUneiComment = true;
            ReadUneiCommand = false;
            MaxLength = 60;
            RemoveHTML = true;
            IgnoreSrash = true;
            IgnoreMultLine = true;
            IgnoreNum = true;
            NumberLengthLimit = 5;
            UseLengthControl = true;
            UseNumberLengthControl = true;
            UseRepetitionControl = false;
            RepetitionWordLength = 2;
            RepetitionCount = 3;
            SoundNotify = false;
            AutoStart = true;
            AutoStart2 = true;
            sapiVolume = 100;
            // The default reader target is the local loopback address on port 50001.
            bouyomiIP = "127.0.0.1";
            bouyomiPort = 50001;
            NGShareLevel = 2;
            ExcluedAutoNameed = true;
            ExcluedProfileNameed = false;
            AutoSpeed = true;
            master_bouyomi_Voice = 0;
        }
    }

}
