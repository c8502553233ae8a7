/*
 * A center as read from the appointment API's JSON, with its location fields and sessions.
 */
namespace WestBengalDistrictWiseVaccineFinder
{
    public class Center
    {
        public string name;
        public string address;
        public string block_name;
        public int pincode;
        public Session[] sessions;
    }
}
