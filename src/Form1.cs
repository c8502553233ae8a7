/*
 * Polls the public vaccination session calendar for one district and shows the result in two text
 * boxes. Start reads the age, start date and refresh choice, arms the timer and fetches once. Each
 * timer tick fetches again with the date and age stored at Start, but re-reads the district from
 * the dropdown. Each response is formatted twice: once listing centers with an age-matching
 * session, and once listing only centers where a matching session has open capacity. Stop disables
 * the timer and clears both boxes.
 */
using Newtonsoft.Json;
using System;
using System.Configuration;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WestBengalDistrictWiseVaccineFinder
{
    public partial class Form1 : Form
    {
        public DateTime DateSelected { get; set; }
        public int Age { get; set; }
        /// <summary>
        /// One static client serves the first fetch and every timer tick.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so a typed or misspelled district falls to the
        /// default and queries the same id as COOCHBEHAR.
        /// </summary>
        public string GetDistrictId(string districtName)
        {
            switch (districtName)
            {
                case "Alipurduar District": return "710";
                case "Bankura": return "711";
                case "Basirhat HD (North 24 Parganas)": return "712";
                case "Birbhum": return "713";
                case "Bishnupur HD (Bankura)": return "714";
                case "COOCHBEHAR": return "783";
                case "Dakshin Dinajpur": return "716";
                case "Darjeeling": return "717";
                case "Diamond Harbor HD (S 24 Parganas)": return "718";
                case "East Bardhaman": return "719";
                case "Hoogly": return "720";
                case "Howrah": return "721";
                case "Jalpaiguri": return "722";
                case "Jhargram": return "723";
                case "Kalimpong": return "724";
                case "Kolkata": return "725";
                case "Malda": return "726";
                case "Murshidabad": return "727";
                case "Nadia": return "728";
                case "Nandigram HD (East Medinipore)": return "729";
                case "North 24 Parganas": return "730";
                case "Paschim Medinipore": return "731";
                case "Purba Medinipore": return "732";
                case "Purulia": return "733";
                case "Rampurhat HD (Birbhum)": return "734";
                case "South 24 Parganas": return "735";
                case "Uttar Dinajpur": return "736";
                case "West Bardhaman": return "737";
                default: return "783";
                    

            }
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            // Past days are blocked first; the value is then set to today, which lies inside the
            // new range.
            dropDownDate.MinDate= DateTime.Today;
            dropDownDate.Value = DateTime.Today;
             
        }
        /// <summary>
        /// A non-OK status returns a new Centers whose 200 null slots make both formatters return
        /// an empty string.
        /// </summary>
        public async Task<Centers> GetCentersAsync(string date, string district_Id)
        {
            // The path is appended directly to the configured base URL, so that setting must end
            // where this path can follow.
            HttpResponseMessage response = await client.GetAsync(ConfigurationManager.AppSettings["CowinApiUrl"] + "appointment/sessions/public/calendarByDistrict?district_id=" + district_Id + "&date=" + date);

            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                string result = await client.GetStringAsync(ConfigurationManager.AppSettings["CowinApiUrl"] + "appointment/sessions/public/calendarByDistrict?district_id=" + district_Id + "&date=" + date);
                return JsonConvert.DeserializeObject<Centers>(result);

            }
            else
            {
                return new Centers();
            }
        }
        /// <summary>
        /// Age 0 matches every session, 18 matches sessions with limit 18, and any other value
        /// matches limit 45. Once one session matches, display stays true for the rest of that
        /// center, and every session of the center is printed whatever its age limit.
        /// </summary>
        public string ProcessData(Centers centersData, int age = 0)
        {
            string data = "";
            foreach (Center center in centersData.centers)
            {
                // Skips empty slots, such as all 200 in the Centers returned for a non-OK
                // response.
                if (center == null)
                    continue;
                bool display = false;
                string centerData = "";
                centerData += System.Environment.NewLine;
                centerData += "Center:" + center.name + System.Environment.NewLine;
                centerData += "Address: " + center.address + System.Environment.NewLine;
                centerData += "Block Name: " + center.block_name + System.Environment.NewLine;
                centerData += "Pin: " + center.pincode + System.Environment.NewLine;
                centerData += "Date-Wise availibility:" + System.Environment.NewLine;
                foreach (Session session in center.sessions)
                {
                    if (age == 0)
                    {
                        display = true;
                    }
                    else if (age == 18)
                    {
                        if (session.min_age_limit == 18)
                            display = true;
                    }
                    else
                    {
                        if (session.min_age_limit == 45)
                            display = true;
                    }
                    centerData += "Date: " + session.date + System.Environment.NewLine;
                    centerData += "Minimum Age:" + session.min_age_limit.ToString() + System.Environment.NewLine;
                    centerData += "Available Capacity: " + session.available_capacity.ToString() + System.Environment.NewLine;
                    centerData += "Available Capacity Dose 1: " + session.available_capacity_dose1.ToString() + System.Environment.NewLine;
                    centerData += "Available Capacity Dose 2: " + session.available_capacity_dose2.ToString() + System.Environment.NewLine;

                }
                // The center text is built in full first and dropped here if no session matched,
                // so no orphan header lines reach the output.
                if (display)
                {
                    data += centerData;
                }
            }
            return data;
        }
        /// <summary>
        /// A center is listed only if a session that matches the age has open capacity; every open
        /// session of that center is printed.
        /// </summary>
        public string ProcessDataIfAvailable(Centers centersData,int age = 0)
        {
            string data = "";
            foreach (Center center in centersData.centers)
            {
                if (center == null)
                    continue;
                bool displayAvailable = false;
                bool display = false;
                string centerData = "";
                centerData += System.Environment.NewLine;
                centerData += "Center:" + center.name + System.Environment.NewLine;
                centerData += "Address: " + center.address + System.Environment.NewLine;
                centerData += "Block Name: " + center.block_name + System.Environment.NewLine;
                centerData += "Pin: " + center.pincode + System.Environment.NewLine;
                centerData += "Date-Wise availibility:" + System.Environment.NewLine;
                foreach (Session session in center.sessions)
                {
                    // Reset for every session, so only the current session's own age limit decides
                    // whether its open capacity counts.
                    display = false;
                    if (age == 0)
                    {
                        display = true;
                    }
                    else if (age == 18)
                    {
                        if(session.min_age_limit == 18)
                            display = true;
                    }
                    else
                    {
                        if (session.min_age_limit == 45)
                            display = true;
                    }
                    // A session with any positive count is printed even when its age does not
                    // match; only a matching one sets displayAvailable. Example with age 18: a
                    // center whose 45 session has 10 open and whose 18 session has 0 open is not
                    // listed; if the 18 session had 3 open, both sessions would be printed.
                    if (session.available_capacity > 0 || session.available_capacity_dose1 > 0 || session.available_capacity_dose2 > 0)
                    {
                        if (display)
                            displayAvailable = true;
                        centerData += "Date: " + session.date + System.Environment.NewLine;
                        centerData += "Minimum Age:" + session.min_age_limit.ToString() + System.Environment.NewLine;
                        centerData += "Available Capacity: " + session.available_capacity.ToString() + System.Environment.NewLine;
                        centerData += "Available Capacity Dose 1: " + session.available_capacity_dose1.ToString() + System.Environment.NewLine;
                        centerData += "Available Capacity Dose 2: " + session.available_capacity_dose2.ToString() + System.Environment.NewLine;
                    }
                }
                if (displayAvailable)
                {
                    data += centerData;
                }
            }
            return data;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // No further ticks fire, though a fetch already awaiting will still finish and refill
            // the boxes.
            timer1.Enabled = false;
            txtResponse.Text = "";
            txtAvailable.Text = "";
        }
        private async void btnStart_ClickAsync(object sender, EventArgs e)
        {
            try
            {
                

                // Any text other than All or 18 selects 45, matching the else branch in both
                // formatters.
                if (dropDownAge.Text == "All")
                {
                    Age = 0;
                }
                else if (dropDownAge.Text == "18")
                {
                    Age = 18;
                }
                else
                {
                    Age = 45;
                }
                // Parsed from the picker's display text and kept in the property, so ticks reuse
                // this start date until Start is pressed again.
                DateSelected = DateTime.Parse(dropDownDate.Text);
                // Starts at 1 and is multiplied into milliseconds; for example, 5 minutes gives
                // 1*5*60*1000 = 300000. Any unlisted or typed text falls to 15 minutes, 900000.
                int numberOfMilliSeconds = 1;
                string mins = DropDownMinutes.Text;
                if (mins == "30 seconds")
                {
                    numberOfMilliSeconds = numberOfMilliSeconds * 30 * 1000;
                }
                else if (mins == "1 minute")
                {
                    numberOfMilliSeconds = numberOfMilliSeconds * 60 * 1000;
                }
                else if (mins == "5 minutes")
                {
                    numberOfMilliSeconds = numberOfMilliSeconds * 5 * 60 * 1000;
                }
                else if (mins == "10 minutes")
                {
                    numberOfMilliSeconds = numberOfMilliSeconds * 10 * 60 * 1000;
                }
                else
                {
                    numberOfMilliSeconds = numberOfMilliSeconds * 15 * 60 * 1000;
                }
                timer1.Interval = numberOfMilliSeconds;
                // The timer is armed before the first fetch, so ticks continue even if this fetch
                // throws. Pressing Start again reassigns the interval and the stored age and date.
                timer1.Enabled = true;
                string district_Id = GetDistrictId(dropDownDistrict.Text);
                // Day, month and four-digit year joined by hyphens; the tick handler uses the same
                // format.
                string date = DateSelected.ToString("dd-MM-yyyy");
                Centers centers = await GetCentersAsync(date, district_Id);
                // Both boxes are filled from the same response, so their timestamps and data
                // agree.
                txtResponse.Text = "Updated at: "+ DateTime.Now.ToShortTimeString()+ System.Environment.NewLine + ProcessData(centers, Age);
                txtAvailable.Text = "Updated at: " + DateTime.Now.ToShortTimeString() + System.Environment.NewLine + ProcessDataIfAvailable(centers, Age);
            }
            catch (Exception ex)
            {
                // Only the left box shows the error; the right box keeps its previous content.
                txtResponse.Text = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread, like the Windows Forms timer, so it can write the text boxes
        /// directly. It repeats Start's fetch using the stored DateSelected and Age, while the
        /// district comes from the dropdown's current text.
        /// </summary>
        private async void timer1_TickAsync(object sender, EventArgs e)
        {
            try
            {
                string district_Id = GetDistrictId(dropDownDistrict.Text);
                string date = DateSelected.ToString("dd-MM-yyyy");
                Centers centers = await GetCentersAsync(date, district_Id);
                txtResponse.Text = "Updated at: " + DateTime.Now.ToShortTimeString() + System.Environment.NewLine + ProcessData(centers, Age);
                txtAvailable.Text = "Updated at: " + DateTime.Now.ToShortTimeString() + System.Environment.NewLine + ProcessDataIfAvailable(centers, Age);
            }
            catch (Exception ex)
            {
                txtResponse.Text = ex.Message;
            }
        }
    }
}
