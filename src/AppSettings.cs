/*
 * The settings the dialog edits, with the defaults that its Reset button shows.
 */
namespace Obsalin
{
    /// <summary>
    /// The class does not check that each Min is at most its Max. The defaults keep every pair in
    /// order, for example list 25 to 35, next page 18 to 29 and detail 10 to 25, shown in seconds
    /// beside the dialog's boxes.
    /// </summary>
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string FilterUrls { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; }
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }
        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }
        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        public AppSettings()
        {
            // The default is the first of the two entries in the dialog's PhoneFormat list, so a
            // fresh object matches the first item.
            PhoneFormat = "+36 30 123 4567";
            // The filters start as empty strings rather than null, so a fresh object never hands
            // null to string code.
            FilterPhoneInitial = "";
            FilterUrls = "";
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 25;
            IntervalListMax = 35;
            IntervalNextPageMin = 18;
            IntervalNextPageMax = 29;
            IntervalDetailMin = 10;
            IntervalDetailMax = 25;
        }
    }
}
