/*
 * Holds the center list; a new instance starts with 200 null slots.
 */
namespace WestBengalDistrictWiseVaccineFinder
{
    public class Centers
    {
        public Center[] centers = new Center[200];
    }
}
