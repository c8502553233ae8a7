// Stand-in for the CoWIN public appointment API, which can't be reached from here. It serves
// GET /api/v2/appointment/sessions/public/calendarByDistrict from a JSON data file: an array of
// centers in the API's shape, each with its district_id.
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace CowinApi
{
    public static class Program
    {
        static void Main(string[] args)
        {
            HttpListener listener = Start(args.Length > 0 ? args[0] : "http://localhost:8080/", args.Length > 1 ? args[1] : "centers.json");
            Console.WriteLine("Listening on " + listener.Prefixes.First());
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on the prefix and answers each request on a background thread,
        /// reading the data file anew every time.
        /// </summary>
        public static HttpListener Start(string prefix, string dataFile)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    Answer(context, dataFile);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context, string dataFile)
        {
            int status = 200;
            string body;
            DateTime from;
            if (!context.Request.Url.AbsolutePath.EndsWith("/api/v2/appointment/sessions/public/calendarByDistrict"))
            {
                status = 404;
                body = "{\"error\":\"Not found\"}";
            }
            else if (!DateTime.TryParseExact(context.Request.QueryString["date"], "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out from))
            {
                status = 400;
                body = "{\"errorCode\":\"APPOIN0018\",\"error\":\"Invalid date\"}";
            }
            else
            {
                JArray centers = new JArray();
                foreach (JObject center in JArray.Parse(File.ReadAllText(dataFile)))
                {
                    if ((string)center["district_id"] != context.Request.QueryString["district_id"])
                        continue;
                    JArray sessions = new JArray(center["sessions"].Where(session =>
                    {
                        DateTime date = DateTime.ParseExact((string)session["date"], "dd-MM-yyyy", CultureInfo.InvariantCulture);
                        return date >= from && date < from.AddDays(7);
                    }));
                    if (sessions.Count == 0)
                        continue;
                    center["sessions"] = sessions;
                    centers.Add(center);
                }
                body = new JObject(new JProperty("centers", centers)).ToString();
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
