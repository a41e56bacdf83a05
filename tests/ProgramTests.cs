/*
 * Runs the program assembly in-process with one job name as its argument, captures everything
 * written to the console and checks each job's printed lines; the JsonHelper test calls the
 * library directly instead. Run swaps Console.Out for a buffer and always puts the old writer
 * back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using TrainBookingLib;
using TrainBookingLib.entities;
using Xunit;

namespace ConsoleApplication1.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// waitMilliseconds keeps capture active after the entry point returns, so output written
        /// later by other threads still lands in the buffer.
        /// </summary>
        static string Run(string job, int waitMilliseconds = 0)
        {
            // Invariant culture makes printed dates and numbers match the invariant strings the
            // tests compare against.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // A null job passes an empty argument array rather than an array holding null.
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(Info).Assembly.Location,
                    job == null ? new string[0] : new[] { job });
                Thread.Sleep(waitMilliseconds);
            }
            finally
            {
                // Restored in finally so a failing job does not leave later tests writing into
                // this buffer.
                Console.SetOut(console);
            }
            return output.ToString();
        }

        static string[] Lines(string job)
        {
            // Empty entries are removed, so blank lines never shift the indices the tests use.
            return Run(job).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void NoOrUnknownJobPrintsBlankLine()
        {
            Assert.Equal(Environment.NewLine, Run(null));
            Assert.Equal(Environment.NewLine, Run("NoSuchJob"));
        }

        [Fact]
        public void StringTestPrintsCapacityAndLength()
        {
            string[] lines = Lines("StringTest");
            Assert.Equal(new[] { "5", "13" }, lines.Take(2));
            // The third value is only checked to be at least the second line's 13.
            Assert.True(int.Parse(lines[2]) >= 13);
        }

        [Fact]
        public void TimeTestPrintsMilliseconds()
        {
            Assert.Equal(new[] { "69000" }, Lines("TimeTest"));
        }

        [Fact]
        public void DemoAndGetTimeSpanPrintTicksAndShiftedDate()
        {
            string shifted = new DateTime(2014, 3, 9, 8, 0, 0).ToString(CultureInfo.InvariantCulture);
            string[] demo = Lines("Demo");
            Assert.Equal("635299200000000000", demo[0]);
            Assert.Equal("735300.00:00:00", demo[1]);
            Assert.Equal(shifted, demo[3]);
            Assert.Equal(shifted, Lines("GetTimeSpan")[1]);
        }

        [Fact]
        public void ParseUnixPrintsLocalTime()
        {
            TimeSpan offset = TimeZone.CurrentTimeZone.GetUtcOffset(new DateTime(1970, 1, 1));
            Assert.Equal(new[] { new DateTime(2007, 4, 16, 1, 15, 20).Add(offset).ToString(CultureInfo.InvariantCulture) }, Lines("ParseUnix"));
        }

        [Fact]
        public void HandlerTestPrintsTimeWhileDoingSomething()
        {
            // The 2000 ms wait gives the job time to print both messages before capture ends.
            string output = Run("HandlerTest", 2000);
            int printing = output.IndexOf("i'm printing the system time");
            // Both markers must appear with the time message first; if the done message is
            // missing, IndexOf returns -1 and the check fails.
            Assert.True(printing >= 0 && printing < output.IndexOf("i'm done.."));
        }

        [Fact]
        public void ReadImgInfoPrintsEachByte()
        {
            // The job reads this fixed path, so the file is made here and deleted in finally even
            // when the assertion fails.
            File.WriteAllBytes("d:\\1.jpg", new byte[] { 1, 2, 255 });
            try
            {
                Assert.Equal(new[] { "1", "2", "255" }, Lines("ReadImgInfo"));
            }
            finally
            {
                File.Delete("d:\\1.jpg");
            }
        }

        [Fact]
        public void TestJsonPrintsList()
        {
            Assert.Equal(new[] { "[{\"ID\":\"100\",\"Name\":\"a1\"}]" }, Lines("TestJson"));
        }

        [Fact]
        public void Test1ParsesSaveReply()
        {
            // An empty string means the job printed nothing at all, not even a newline.
            Assert.Equal("", Run("Test1"));
        }

        [Fact]
        public void JsonHelperReadsReplyAndReadsBackWhatItWrites()
        {
            // The nested Object value is parsed as well, but only message and success are checked.
            SaveMsg msg = JsonHelper.ParseFromJson<SaveMsg>("{\"message\":\"saved\",\"Object\":{\"PK\":\"1\"},\"success\":true}");
            Assert.Equal("saved", msg.message);
            Assert.True(msg.success);
            // Serializing a list and parsing it back must keep both order and values.
            List<Info> list = JsonHelper.ParseFromJson<List<Info>>(JsonHelper.GetJsonSerializar(
                new List<Info> { new Info { ID = "1", Name = "a" }, new Info { ID = "2", Name = "b" } }));
            Assert.Equal(new[] { "1 a", "2 b" }, list.Select(i => i.ID + " " + i.Name));
        }
    }
}
