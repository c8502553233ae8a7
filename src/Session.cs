/*
 * One dated session of a center: minimum age, plus remaining capacity in total and per dose.
 */
namespace WestBengalDistrictWiseVaccineFinder
{
    public class Session
    {
        public string date;
        public int min_age_limit;
        public int available_capacity;
        public int available_capacity_dose1;
        public int available_capacity_dose2;
    }
}
