/*
 * Dispatches to one of several small experiments chosen by the first command-line argument. The
 * local methods print StringBuilder sizes and results of date and time arithmetic; the other names
 * call into the other classes here.
 */
using System;
using System.Linq;
using System.Text;

namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            // No arguments select the empty string, which, like any unknown name, falls to default
            // and prints a blank line; matching is exact and case-sensitive.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "StringTest": StringTest(); break;
                case "TimeTest": TimeTest(); break;
                case "Demo": Demo(); break;
                case "ParseUnix": ParseUnix(); break;
                case "GetTimeSpan": GetTimeSpan(); break;
                case "Test1": Class1.Test1(); break;
                case "TestJson": Test.TestJson(); break;
                case "ReadImgInfo": ReadImag.ReadImgInfo(); break;
                case "HandlerTest": HandlerTest.Test(); break;
                default:
                    Console.WriteLine();
                    break;
            }
        }

        static void StringTest()
        {
            StringBuilder strBuilder = new StringBuilder(5);
            Console.WriteLine(strBuilder.Capacity);
            // Ten characters already exceed the starting capacity of 5, so the builder grows;
            // after the second append Length is 13.
            strBuilder.Append("1234567890");
            strBuilder.Append("ABC");
            Console.WriteLine(strBuilder.Length);
            Console.WriteLine(strBuilder.Capacity);
        }

        static void TimeTest()
        {
            string time1 = "2014/3/12 12:57:19";
            string time2 = "2014/3/12 12:56:10";
            DateTime dt1 = DateTime.Parse(time1);
            DateTime dt2 = DateTime.Parse(time2);
            // The two times differ by 69 seconds, so TotalMilliseconds prints 69000, and adding
            // that back to dt2 gives dt1.
            TimeSpan ts = dt1 - dt2;
            Console.WriteLine(ts.TotalMilliseconds);
            DateTime time3 = dt2.AddMilliseconds(ts.TotalMilliseconds);
        }

        static void Demo()
        {
            var end = DateTime.Parse("2014-03-09");
            Console.WriteLine(end.Ticks);
            // Treats the ticks counted since year 1 as a span, so ToString shows a day count, not
            // a date.
            TimeSpan ts = new TimeSpan(end.Ticks);
            Console.WriteLine(ts.ToString());


            double seconds =
            (end - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            Console.WriteLine((end - DateTime.Now).TotalSeconds);

            DateTime dt;
            // Neither side of the subtraction is zone-converted, so adding 8 hours makes dt come
            // out 8 hours after the parsed midnight.
            dt = new DateTime(1970, 1, 1, 0, 0, 0).AddHours(8).AddSeconds(seconds);

            Console.WriteLine(dt.ToString());
        }

        static void ParseUnix()
        {
            string unixTimeStampString = "1176686120";
            DateTime dtstart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending seven zeros multiplies the seconds by 10,000,000, turning them into 100-ns
            // ticks for TimeSpan; 1176686120 becomes 11766861200000000.
            long lTime = long.Parse(unixTimeStampString + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);

            Console.WriteLine(dtstart.Add(toNow).ToString());
        }

        static void GetTimeSpan()
        {
            var end = DateTime.Parse("2014-03-09");

            double seconds =
            (end - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
            Console.WriteLine((end - DateTime.Now).TotalSeconds);

            DateTime dt;
            dt = new DateTime(1970, 1, 1, 0, 0, 0).AddHours(8).AddSeconds(seconds);

            Console.WriteLine(dt.ToString());
        }
    }
}
