/*
 * Serializes a one-item list of Info through JsonHelper and prints the JSON text; Info is a plain
 * holder of two string properties, each backed by its own field.
 */
using System;
using System.Collections.Generic;
using TrainBookingLib;

namespace ConsoleApplication1
{
    class Test
    {
        public static void TestJson()
        {
            List<Info> list = new List<Info>();
            list.Add(new Info{ ID="100",Name="a1"});
            string str = JsonHelper.GetJsonSerializar<List<Info>>(list);
            Console.WriteLine(str);
        }
    }
    public class Info
    { 
        string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _id;

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

    }
}
