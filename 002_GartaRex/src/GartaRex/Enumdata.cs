/*
 * Declares the enumerations the program shares for browser choice, connection state, version, chat
 * attribute values, room levels, image layout, filtering kinds and progress position. Some members
 * carry an EnumString attribute that holds a display label separate from the member name.
 */
namespace GartaRex
{
    // ブラウザーの選択
    public enum BrowserSelect
    {
        /// <summary>
        /// Every member in this file has an explicit number, so a stored or cast integer maps back
        /// to the same member even if members are reordered.
        /// </summary>
        Default = 0,    //Default
        userSelected = 1,    //ユーザーの指定ブラウザー
        Plugin = 2,    //中卯プラグイン
        NotUse = 3     //使わない
    }

    // 現在の接続状態
    public enum ConnectState
    {
        NoConnect = 0,  //未接続
        Connected = 1,  //番組に接続済
        waitThread = 2,    //スレッド待ち
        active = 3,//受信中
        waitResult = 4,    //放送終了待ち
    }

    // のイズバージョンの有り無し
    public enum NicoVersion
    {
        /// <summary>
        /// No member of this enum is zero, so default(NicoVersion) and an uninitialised field hold
        /// 0, which matches no named member.
        /// </summary>
        [EnumString("原宿")]
        Old = 1,    //旧 or 原宿
        [EnumString("GINZA")]
        Current = 2     //現在の仕様
    }
    // チャットコメントのアトリビュート値
    public enum Chat_premium
    {
        /// <summary>
        /// The numbers have gaps (0-3, 6-9, 18, 24, 25), so casting a raw attribute number yields a
        /// named member only for those values. Display text should come from EnumString rather than
        /// the member name; for example, system carries the label "gift".
        /// </summary>
        [EnumString("未使用")]
        ippan = 0, //一般
        [EnumString("コメント")]
        premium = 1, //プレミアム（コメントアート）
        [EnumString("gift")]
        system = 2, //運営
        [EnumString("point")]
        caster = 3, //放送主
        [EnumString("未使用")]
        ippan_bsp = 6, //一般バス
        [EnumString("入室")]
        premium_bsp = 7, //プレミアムバス
        [EnumString("iphone一般")]
        mobile_iphone = 8, //携帯から
        [EnumString("iphoneプレミアム")]
        mobile_iphonep = 9, //携帯から多い
        [EnumString("配信者用")]
        liver = 18, //配信者から
        [EnumString("ipad一般")]
        mobile_ipod = 24, //pc
        [EnumString("ipadプレミアム")]
        mobile_ipodp = 25, //pc
        [EnumString("内部表示用（簡易)")]
        valrodex_messagae = -10, //のんこ用メッセージ
        [EnumString("内部表示用(詳細)")]
        user_define = -20 //のんこの内部表示用
    }

    /// <summary>
    /// Room levels are ordered: Arena is 1 and StandingA to StandingI run 2 to 10, so each letter's
    /// value is 2 plus its alphabet index. For example, StandingC is 2 + 2 = 4.
    /// </summary>
    public enum roomLevel
    {
        [EnumString("なし")]
        NotAvailable = 0,
        [EnumString("アリーナ")]
        Arena = 1,
        [EnumString("立ち見Ａ")]
        StandingA = 2,
        [EnumString("立ち見Ｂ")]
        StandingB = 3,
        [EnumString("立ち見Ｃ")]
        StandingC = 4,
        [EnumString("立ち見Ｄ")]
        StandingD = 5,
        [EnumString("立ち見Ｅ")]
        StandingE = 6,
        [EnumString("立ち見Ｆ")]
        StandingF = 7,
        [EnumString("立ち見Ｇ")]
        StandingG = 8,
        [EnumString("立ち見Ｈ")]
        StandingH = 9,
        [EnumString("立ち見Ｉ")]
        StandingI = 10
    }

    // 画像の配置
    public enum CustImageLayout
    {
        Left = 0,
        Right = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5,
        Top = 6,
        Bottom = 7,
        Tile = 8,
        Center = 9,
        Stretch = 10,
        Zoom = 11,
        NoControl = 12
    }

    // フィルタリングの種類
    public enum Filteringtype
    {
        /// <summary>
        /// The non-zero values are powers of two, so kinds can be OR-ed into one value; for
        /// example, Id | Word is 5. The enum has no Flags attribute, so ToString on such a
        /// combination prints "5" rather than member names.
        /// </summary>
        None = 0,
        Id = 1,
        Command = 2,
        Word = 4,
        Unei = 8
    }

    // 進捗表示の位置
    public enum ProgressPosition
    {
        /// <summary>
        /// None is 5, after the four corners and middleCenter, not 0 as in Filteringtype.
        /// </summary>
        topLeft = 0,
        topRight = 1,
        bottomLeft = 2,
        bottomRight = 3,
        middleCenter = 4,
        None = 5
    }
}
