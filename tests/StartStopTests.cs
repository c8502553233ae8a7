using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace WestBengalDistrictWiseVaccineFinder.Tests
{
    /// <summary>
    /// Runs Form1 against the CoWIN stand-in on the port that App.config names.
    /// </summary>
    public class StartStopTests : IDisposable
    {
        readonly string dataFile = Path.GetTempFileName();
        readonly HttpListener api;
        Form1 form;

        public StartStopTests()
        {
            // The dates are built from today in the dd-MM-yyyy form, because the stub's ParseExact
            // throws on any other form. Both today and today plus two days fall inside the 7-day
            // window the stub keeps from the requested date.
            string today = DateTime.Today.ToString("dd-MM-yyyy");
            string later = DateTime.Today.AddDays(2).ToString("dd-MM-yyyy");
            // District 725 gets three centers: an open 18+ one, a full 18+ one and an open 45+
            // one. District 721 gets one open 18+ center.
            File.WriteAllText(dataFile, @"[
                {""district_id"":725,""name"":""Open Kolkata"",""address"":""A"",""block_name"":""B"",""pincode"":700001,""sessions"":[
                    {""date"":""" + today + @""",""min_age_limit"":18,""available_capacity"":4,""available_capacity_dose1"":4,""available_capacity_dose2"":0}]},
                {""district_id"":725,""name"":""Full Kolkata"",""address"":""A"",""block_name"":""B"",""pincode"":700002,""sessions"":[
                    {""date"":""" + later + @""",""min_age_limit"":18,""available_capacity"":0,""available_capacity_dose1"":0,""available_capacity_dose2"":0}]},
                {""district_id"":725,""name"":""Senior Kolkata"",""address"":""A"",""block_name"":""B"",""pincode"":700003,""sessions"":[
                    {""date"":""" + today + @""",""min_age_limit"":45,""available_capacity"":9,""available_capacity_dose1"":9,""available_capacity_dose2"":0}]},
                {""district_id"":721,""name"":""Howrah Hall"",""address"":""C"",""block_name"":""D"",""pincode"":711101,""sessions"":[
                    {""date"":""" + today + @""",""min_age_limit"":18,""available_capacity"":2,""available_capacity_dose1"":2,""available_capacity_dose2"":0}]}]");
            api = CowinApi.Program.Start("http://localhost:8091/", dataFile);
        }

        public void Dispose()
        {
            // Closing the listener makes the stub's blocked GetContext throw, which ends its
            // background thread. The data file is deleted only after that.
            api.Close();
            File.Delete(dataFile);
        }

        void OnFormThread(Action test)
        {
            UiThread.Run(() =>
            {
                using (form = new Form1())
                {
                    form.Show();
                    test();
                }
            });
        }

        /// <summary>
        /// The string indexer searches only the form's direct children and gives null for an
        /// unknown name. A missing control therefore surfaces later as a NullReferenceException.
        /// </summary>
        T Control<T>(string name) where T : Control => (T)form.Controls[name];

        string Left => Control<TextBox>("txtResponse").Text;
        string Right => Control<TextBox>("txtAvailable").Text;

        /// <summary>
        /// timer1 is private, so it is read by reflection. If the field is renamed, GetField
        /// returns null and this getter throws.
        /// </summary>
        Timer Timer => (Timer)typeof(Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Application.DoEvents runs the form's async continuations, which are posted to this same
        /// thread. Without it, a wait here would never see the boxes change. The wait gives up
        /// after 20 seconds, and the final assert checks once more.
        /// </summary>
        void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "boxes did not change: " + Left);
        }

        void Start(string district, string age, string minutes)
        {
            Control<ComboBox>("dropDownDistrict").Text = district;
            Control<ComboBox>("dropDownAge").Text = age;
            Control<ComboBox>("DropDownMinutes").Text = minutes;
            Control<Button>("btnStart").PerformClick();
            // The form is not ready until both boxes show "Updated at:".
            WaitFor(() => Left.StartsWith("Updated at:") && Right.StartsWith("Updated at:"));
        }

        [Fact]
        public void Start_ListsDistrictCentersForAgeAndOpenOnes()
        {
            OnFormThread(() =>
            {
                // With age 18 the left box lists every Kolkata center that has an 18+ session,
                // whether full or not. Senior Kolkata (45+) and Howrah Hall (another district) are
                // left out. The right box keeps only Open Kolkata, since Full Kolkata has zero
                // capacity.
                Start("Kolkata", "18", "5 minutes");
                Assert.Contains("Open Kolkata", Left);
                Assert.Contains("Full Kolkata", Left);
                Assert.DoesNotContain("Senior Kolkata", Left);
                Assert.DoesNotContain("Howrah Hall", Left);
                Assert.Contains("Open Kolkata", Right);
                Assert.DoesNotContain("Full Kolkata", Right);
                Assert.DoesNotContain("Howrah Hall", Right);
            });
        }

        [Fact]
        public void Refresh_FetchesTheDistrictNowSelected()
        {
            OnFormThread(() =>
            {
                Start("Kolkata", "18", "1 minute");
                Assert.True(Timer.Enabled);
                // "1 minute" gives an interval of 60 × 1000 = 60000 ms.
                Assert.Equal(60 * 1000, Timer.Interval);
                Control<ComboBox>("dropDownDistrict").Text = "Howrah";
                // The tick handler is called directly rather than waiting a minute. Howrah then
                // appearing in both boxes shows that each tick reads the district selected at that
                // moment.
                typeof(Form1).GetMethod("timer1_TickAsync", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Timer, EventArgs.Empty });
                WaitFor(() => Left.Contains("Howrah Hall") && Right.Contains("Howrah Hall"));
                Assert.DoesNotContain("Open Kolkata", Left);
            });
        }

        [Fact]
        public void Stop_ClearsBoxesAndStopsTimer()
        {
            OnFormThread(() =>
            {
                // The age "All" is accepted, and stopping must empty both boxes and disable the
                // timer.
                Start("Kolkata", "All", "30 seconds");
                Control<Button>("btnStop").PerformClick();
                Assert.Equal("", Left);
                Assert.Equal("", Right);
                Assert.False(Timer.Enabled);
            });
        }

        [Fact]
        public void GetCenters_RefusedDateGivesNoCenter()
        {
            OnFormThread(() =>
            {
                // The stub answers 400 to a date not in dd-MM-yyyy form.
                var task = form.GetCentersAsync("2026/12/13", "725");
                // The result is read only once IsCompleted is true. Blocking on Result earlier
                // would stall this thread, and the task's continuation needs this same thread to
                // run.
                WaitFor(() => task.IsCompleted);
                // The test passes when centers is empty or holds only nulls. Assert.All throws if
                // centers itself is null.
                Assert.All(task.Result.centers, Assert.Null);
            });
        }
    }
}
