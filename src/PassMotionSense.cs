/*
 * Wraps one settable integer, set by the constructor, so that the inherited ToJson can serialize
 * it.
 */
namespace MaterialButton
{
    public class PassMotionSense: APassable
    {
        public PassMotionSense(int motionSense)
        {
            this.MotionSense = motionSense;
        }

        public int MotionSense { get; set; }
    }
}
