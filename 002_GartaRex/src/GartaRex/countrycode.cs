/*
 * Plain record holding a country code, two names and a flag path.
 */
namespace GartaRex {
    public class countrycode
    {
        public string code;
        public string name_japanes;
        public string name;
        public string flagpath;
    }
}
