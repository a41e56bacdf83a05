/*
 * Dumps every byte of a fixed image file to the console as a decimal number, one per line,
 * counting down the file length.
 */
using System;
using System.IO;

namespace ConsoleApplication1
{
    class ReadImag
    {
        public static void ReadImgInfo()
        {
            FileStream fs = new FileStream("d:\\1.jpg", FileMode.Open,FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            int length=(int)fs.Length;
            while (length > 0)
            {
                Console.WriteLine(br.ReadByte().ToString());
                length--;
            }
        }
    }
}
