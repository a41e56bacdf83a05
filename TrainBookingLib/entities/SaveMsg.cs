/*
 * Holds a save reply; property names match its JSON keys exactly.
 */
namespace TrainBookingLib.entities
{
    public class SaveMsg
    {
        public string message { get; set; }

        public object Object { get; set; }

        public bool success { get; set; }
    }
}
