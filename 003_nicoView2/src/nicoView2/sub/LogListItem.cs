/*
 * Pairs a display name with a start and end time, both turned into ints by
 * GartaRex.Utility.DateTimeToUnixTime when the item is built; ToString returns only the name, so a
 * list shows just that.
 */
namespace nicoView2.sub
{
    public class LogListItem
    {
        //logselectの表示名
        public string DisplayName { get; set; }
        public int startDate { get; set; }
        public int endDate { get; set; }

        public LogListItem(string title, System.DateTime startdate, System.DateTime enddate)
        {
            DisplayName = title;
            startDate = GartaRex.Utility.DateTimeToUnixTime(startdate);
            endDate = GartaRex.Utility.DateTimeToUnixTime(enddate);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
