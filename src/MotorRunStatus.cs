/*
 * Integer result codes for a motor run, zero meaning executed.
 */
namespace MideTix.ADH815.Utility
{
    public enum MotorRunStatus : int
    {
        Executed=0,
        MotorIndexInvalid=1,
        OtherMotorIsRun=2,
        OtherMotorResultNotRemoved=3
    }
}
