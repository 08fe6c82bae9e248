/*
 * Holds a single device Address, which is 1 after construction.
 */
namespace MaterialButton
{
#pragma warning disable 
    class ADevice
    {
        public ADevice()
        {
            Address = 1;
        }

        public int Address { get; set; }
    }
#pragma warning restore 
}
