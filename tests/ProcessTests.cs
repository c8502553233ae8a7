/*
 * Unit-tests Form1's date picker setup, its district lookup and its two text builders. The text
 * builders run on a fixed JSON reply rather than on the network. Every test goes through
 * UiThread.Run, so each form is made on the one shared UI thread. Data() deserializes the JSON
 * anew on each call, so whatever one builder call does to the objects cannot carry into the next.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using Xunit;

namespace WestBengalDistrictWiseVaccineFinder.Tests
{
    public class ProcessTests
    {
        /// <summary>
        /// The leading null entry makes each builder call fail if it throws on a null center. Young
        /// Center has a closed 18+ session and a 45+ session with 3 dose-one slots. Old Center has
        /// only a closed 45+ session. Dose Two Center has 5 dose-two slots although its
        /// available_capacity is 0.
        /// </summary>
        const string Json = @"{""centers"":[null,
            {""name"":""Young Center"",""address"":""A"",""block_name"":""B"",""pincode"":700001,""sessions"":[
                {""date"":""01-01-2027"",""min_age_limit"":18,""available_capacity"":0,""available_capacity_dose1"":0,""available_capacity_dose2"":0},
                {""date"":""02-01-2027"",""min_age_limit"":45,""available_capacity"":0,""available_capacity_dose1"":3,""available_capacity_dose2"":0}]},
            {""name"":""Old Center"",""address"":""C"",""block_name"":""D"",""pincode"":700002,""sessions"":[
                {""date"":""03-01-2027"",""min_age_limit"":45,""available_capacity"":0,""available_capacity_dose1"":0,""available_capacity_dose2"":0}]},
            {""name"":""Dose Two Center"",""address"":""E"",""block_name"":""F"",""pincode"":700003,""sessions"":[
                {""date"":""04-01-2027"",""min_age_limit"":45,""available_capacity"":0,""available_capacity_dose1"":0,""available_capacity_dose2"":5}]}]}";

        static Centers Data() => JsonConvert.DeserializeObject<Centers>(Json);

        [Fact]
        public void Launch_SetsDatePickerToToday()
        {
            // The picker must open on today and must not allow an earlier day.
            UiThread.Run(() =>
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    DateTimePicker picker = (DateTimePicker)form.Controls["dropDownDate"];
                    Assert.Equal(DateTime.Today, picker.Value);
                    Assert.Equal(DateTime.Today, picker.MinDate);
                }
            });
        }

        [Fact]
        public void GetDistrictId_ListedAndUnlisted()
        {
            UiThread.Run(() =>
            {
                Form1 form = new Form1();
                Assert.Equal("725", form.GetDistrictId("Kolkata"));
                // A name not in the district list falls back to "783" rather than failing.
                Assert.Equal("783", form.GetDistrictId("Not a district"));
            });
        }

        [Fact]
        public void ProcessData_FiltersCentersByAgeAndPrintsAllTheirSessions()
        {
            UiThread.Run(() =>
            {
                Form1 form = new Form1();
                string all = form.ProcessData(Data(), 0);
                Assert.Contains("Young Center", all);
                Assert.Contains("Old Center", all);
                Assert.Contains("Dose Two Center", all);

                // With age 18, Young Center matches through its 18+ session, yet its 45+ session
                // dated 02-01-2027 is still printed. A matching center therefore prints all its
                // sessions. Old Center, with no 18+ session, drops out.
                string young = form.ProcessData(Data(), 18);
                Assert.Contains("Center:Young Center", young);
                Assert.Contains("Pin: 700001", young);
                Assert.Contains("Date: 02-01-2027", young);
                Assert.DoesNotContain("Old Center", young);

                string old = form.ProcessData(Data(), 45);
                Assert.Contains("Young Center", old);
                Assert.Contains("Old Center", old);
            });
        }

        [Fact]
        public void ProcessDataIfAvailable_ListsOnlyOpenSessions()
        {
            UiThread.Run(() =>
            {
                Form1 form = new Form1();
                // Young Center's 01-01 session has no capacity and is hidden, while its 02-01
                // session is shown. Old Center has nothing open. Dose Two Center shows up, so a
                // session counts as open on its dose-two capacity even when available_capacity is
                // 0.
                string open = form.ProcessDataIfAvailable(Data(), 0);
                Assert.Contains("Young Center", open);
                Assert.Contains("Date: 02-01-2027", open);
                Assert.DoesNotContain("Date: 01-01-2027", open);
                Assert.DoesNotContain("Old Center", open);
                Assert.Contains("Available Capacity Dose 2: 5", open);

                // Young Center's only open session is 45+, so the age filter here applies per open
                // session: age 18 drops the center and age 45 keeps it.
                Assert.DoesNotContain("Young Center", form.ProcessDataIfAvailable(Data(), 18));
                Assert.Contains("Young Center", form.ProcessDataIfAvailable(Data(), 45));
            });
        }
    }
}
