/*
 * A plain holder of public fields with no logic: status and error code, identifiers, text,
 * counters and sizes as ints, and tags as a string array; nothing checks or derives any value.
 */
namespace GartaRex
{
	public class MovieInfo
	{
		public string status;
		public string errcode;

		public string video_id;
		public string id;
		public string title;
		public string description;

		public string thumbnail_url;
		public string first_retrieve;
		public string length;

		public string movie_type;
		public int size_high;
		public int size_low;

		public int view_counter;
		public int comment_num;
		public int mylist_counter;

		public string last_res_body;
		public string watch_url;
		public string thumb_type;

		public string embeddable;
		public string[] tags;

		public string user_id;
	}
}
