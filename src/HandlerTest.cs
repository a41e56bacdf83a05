/*
 * Runs one method on a pool thread while another runs on the caller's thread. Test starts
 * PrintNowTime through BeginInvoke and then at once runs DoSomeThing, so their lines interleave;
 * CallBackImp completes the asynchronous call when printing ends.
 */
using System;
using System.Threading;
using System.Runtime.Remoting.Messaging;

namespace ConsoleApplication1
{
    /// <summary>
    /// Desc: 线程中调用方法
    /// </summary>
    public class HandlerTest
    {
        delegate void DoDelegate();

        public static void Test()
        {
            DoDelegate DD = new DoDelegate(PrintNowTime);
            //开始打印时间
            DD.BeginInvoke(CallBackImp,null);

            DoSomeThing();

        }

        /// <summary>
        /// Recovers the delegate from the AsyncResult to call EndInvoke, which completes the call
        /// and rethrows any exception PrintNowTime raised.
        /// </summary>
        private static void CallBackImp(IAsyncResult ir)
        { 
            AsyncResult AR = ir as AsyncResult;
            DoDelegate ODD = AR.AsyncDelegate as DoDelegate;
            ODD.EndInvoke(ir);
        }

        public static void DoSomeThing()
        {
            Console.WriteLine("i'm doing something,it will take some time, please do some next things...");
            Console.WriteLine("begining..." + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Thread.Sleep(10000);
            Console.WriteLine("i'm done.." + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
        }

        private static void PrintNowTime()
        {
            // Eleven prints one second apart take about 11 s, against the 10 s sleep in
            // DoSomeThing.
            for (int i = 0; i < 11;i++)
            {
                Console.WriteLine("i'm printing the system time " + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
                Thread.Sleep(1000);
            }
        }
    }
}
