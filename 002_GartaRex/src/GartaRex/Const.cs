/*
 * Holds the program's shared static settings: base addresses, endpoint format strings whose {n}
 * placeholders callers fill, regex pattern strings, fixed messages and lookup arrays. Static
 * initializers run top to bottom. showroomliveUrl is taken from the app setting of that name, or
 * else built from liveNico, and it is set before the endpoint strings that concatenate onto it.
 * Moving it below them would leave them built on an empty prefix.
 */
namespace GartaRex
{
	/// <summary>
	/// Const の概要の説明です。
	/// </summary>
	public class Const
	{
		public Const()
		{

		}
		public static string nsenMenu = "vocaloid|toho|nicoindies|sing|play|pv|hotaru|allgenre";
		/// <summary>
		/// Two parallel rows: row 0 holds the keys and row 1 the display label at the same index,
		/// so nsens[1][i] labels nsens[0][i].
		/// </summary>
		public static string[][] nsens = new[]{
			new []{"vocaloid","toho","nicoindies","sing","play","pv","hotaru","allgenre"},
			new []{"VOCALOID","東方","ニコニコインディーズ","歌ってみた","演奏してみた","PV","蛍の光","オールジャンル"}};
		/// <summary>
		/// ホームページドメイン
		/// </summary>
		public static string liveNico = "www.showroom-live.com";

		/// <summary>
		/// ホームページドメイン(httpsを含む)
		/// </summary>
		public static string showroomliveUrl = System.Configuration.ConfigurationManager.AppSettings["showroomliveUrl"] ?? @"https://"+liveNico+"/";

		/// <summary>
		/// 画像URL
		/// </summary>
		public static string showroomImageUrl = @"https://image.showroom-cdn.com/";

		/// <summary>
		/// 動画ドメイン
		/// </summary>
		public static string watchnicoVideoUrl = @"http://watch."+liveNico;

        /// <summary>
		/// getpostkeyURL2.php
		/// </summary>
		public static string getPostkeyUrl2 = showroomliveUrl + @"/api/getpostkey?uselc=1&lang%5Fflag=1&locale%5Fflag=1&seat%5Fflag=1&thread={0}&block%5Fno={1}";

		/// <summary>
		/// Takes the thread in {0} and the block number in {1}, the same order as getPostkeyUrl2.
		/// Unlike that string, it writes the underscores literally instead of as %5F and sends
		/// locale_flag=null.
		/// </summary>
		public static string getPostkeyUrl25 = showroomliveUrl + @"/api/getpostkey?thread={0}&block_no={1}&uselc=1&lang_flag=1&locale_flag=null&seat_flag=1";
		/// <summary>
		/// getpostkey.php
		/// </summary>
		public static string getPostkeyUrl = showroomliveUrl + @"/api/getpostkey?thread={0}&block%5Fno={1}";

		/// <summary>
		/// getwaybackkey.php
		/// </summary>
		public static string getwaybackkeyUrl = watchnicoVideoUrl + @"/api/getwaybackkey?thread={0}";

		/// <summary>
		/// getplayerstatus.php
		/// </summary>
		public static string getplayerstatusUrl = @"https://www.showroom-live.com/{0}";

		/// <summary>
		/// getplayerstatus.php?nsen/xxx
		/// </summary>
		public static string getplayerstatusNsenUrl = showroomliveUrl + @"/api/getplayerstatus/nsen/{0}";

		/// <summary>
		/// getpublishstatus.php
		/// </summary>
		public static string getpublishstatusUrl = showroomliveUrl + @"/api/getpublishstatus?v={0}&version=2";

		/// <summary>
		/// editstream.php
		/// </summary>
		public static string editstreamUrl = showroomliveUrl + @"/editstream";

		/// <summary>
		/// waitinfo.php
		/// </summary>
		public static string waitinfoUrl = showroomliveUrl + @"/api/waitinfo/lv{0}";

		/// <summary>
		/// configurestream.php
		/// </summary>
		public static string configurestreamUrl = watchnicoVideoUrl + @"/api/configurestream/lv{0}?{1}&token={2}";

		/// <summary>
		/// tagrev.php
		/// </summary>
		public static string tagrevUrl = showroomliveUrl + @"/api/tagrev/{0}";

		/// <summary>
		/// livetags.php
		/// </summary>
		public static string livetagsUrl = showroomliveUrl + @"/livetags/{0}";
		/// <summary>
		/// heartbeat.php(ハートビート)
		/// </summary>
		public static string heartbeatUrl = showroomliveUrl + @"/api/heartbeat?v={0}";

		/// <summary>
		/// debugモードのチケット
		/// </summary>
		public static string debugModeTicket = @"abcdefg1245";

		/// <summary>
		/// NGリスト取得
		/// </summary>
		public static string NGListGetURL = showroomliveUrl + @"/api/configurengword?mode=get&video={0}";

		/// <summary>
		/// usepoint.php
		/// </summary>
		public static string usepointUrl = watchnicoVideoUrl + @"/api/usepoint?v={0}&code={1}&item={2}&token={3}&num={4}";

		/// <summary>
		/// 運営コミュニティだよ
		/// </summary>
		public static string communityUrl = "http://com.nicovideo.jp/community";

		/// <summary>
		/// Group 1 captures the total count, and groups 2 and 3 the first and last item shown; the
		/// captured text keeps thousands separators, e.g. "1,234".
		/// </summary>
		public static string community_memberpage = @"<strong>([\d,]+)</strong>件中 <strong>([\d,]+) ～ ([\d,]+)</strong>件目";
		/// <summary>
		/// Longer names such as yellow2 sit before their prefix yellow because alternation takes
		/// the first branch that matches; listing yellow first would match only the prefix of
		/// "yellow2".
		/// </summary>
		public static string niconicoColor = @"(yellow2|yellow|white2|white|truered|red2|red|purple2|purple|pink2|pink|passionorange|orange2|orange|nobleviolet|niconicowhite|marineblue|madyellow|green2|green|elementalgreen|cyan2|cyan|blue2|blue|black2|black)";

		/// <summary>
		/// Control characters 0x00 to 0x1F except tab, line feed and carriage return, which are the
		/// ones XML 1.0 does not allow in text.
		/// </summary>
		public static string xmlNgChars = @"(\x00|\x01|\x02|\x03|\x04|\x05|\x06|\x07|\x08|\x0b|\x0c|\x0e|\x0f|\x10|\x11|\x12|\x13|\x14|\x15|\x16|\x17|\x18|\x19|\x1a|\x1b|\x1c|\x1d|\x1e|\x1f)";
		/// <summary>
		/// Anchored at both ends: the whole string must be one to three characters taken from ASCII
		/// digits, full-width digits or the listed kanji numerals, so "１２" matches and "1000" does
		/// not.
		/// </summary>
		public static string srpointcomment = @"^[0-9０-９一二三四五六七八九十壱弐参拾百]{1,3}$";
		public static string TimeOutErr = "ただいま混雑しています。しばらくたってからもう一度接続を試みてください";
		public static string err_networkdown = "ネットワークがダウンしています";

		public static string pattern_url = @"((https|http)://[-_.!~*'()a-zA-Z0-9;/?:@&=+$,%#]+)";

		public static string pattern_nicoContentId = @"((lv|co|ch)\d+)";
		public static string TESTCommunity = "co9999999";
		public static string provider_type_showroom = "showroom";
		public static string provider_type_official = "official";
		public static string provider_type_channel = "channel";
		public static string provider_type_community = "community";

		public static string[] bouyomi_voice_list = new string[] { "女性１", "女性２", "男性１", "男性２", "中性", "ロボット", "機械１", "機械２", "拡張１", "拡張２", "拡張３", "拡張４", "拡張５", "AquesTalk2-1", "AquesTalk2-2" };

	}
}
